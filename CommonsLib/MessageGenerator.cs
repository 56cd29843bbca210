/*
 * Shows exceptions to the user in Windows Forms message boxes and writes them to debug output.
 * Both DisplayErrorMessage overloads walk the InnerException chain from the outermost exception
 * inward, joining the messages with a localized separator line. One captions the box with the
 * outer exception's source; the other uses a fixed localized caption and an owner window.
 * LogExceptionMessage walks the same chain by recursion, writing one debug line per exception.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Windows.Forms;
using CommonsLib.Properties;

namespace CommonsLib
{
    public class MessageGenerator
    {
        public static DialogResult DisplayErrorMessage(Exception exception)
        {
            // The caption is built before the loop, because the loop reassigns the parameter and
            // would lose the outer exception's Source.
            StringBuilder sourceBuilder = new StringBuilder();
            sourceBuilder.Append(Resource.ExceptionIn);
            sourceBuilder.Append(exception.Source);

            StringBuilder sb = new StringBuilder();
            // The do-while reads Message before any null check, so the exception argument must not
            // be null.
            do
            {
                sb.AppendLine(exception.Message);
                // For a two-level chain the text becomes the outer message, a blank line, the
                // separator line and then the inner message.
                exception = exception.InnerException;
                if (exception != null)
                {
                    sb.AppendLine();
                    sb.AppendFormat(Resource.InnerException);
                    sb.AppendLine();
                }
            } while (exception != null);

            return MessageBox.Show(sb.ToString(), sourceBuilder.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static DialogResult DisplayErrorMessage(IWin32Window owner, Exception exception)
        {
            // Unlike the overload above, this caption does not include the exception source.
            string caption = Resource.Exception;

            StringBuilder sb = new StringBuilder();
            do
            {
                sb.AppendLine(exception.Message);
                exception = exception.InnerException;
                if (exception != null)
                {
                    sb.AppendLine();
                    sb.AppendFormat(Resource.InnerException);
                    sb.AppendLine();
                }
            } while (exception != null);

            // Passing the owner makes the box modal to that window.
            return MessageBox.Show(owner,
                                    sb.ToString(),
                                    caption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1);
        }

        public static DialogResult DisplayMessage(
                        IWin32Window owner, string message, string caption,
                        MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return System.Windows.Forms.MessageBox.Show(owner,
                         message, caption, buttons, icon);
        }

        public static DialogResult DisplayMessage(
                        string message, string caption,
                        MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return System.Windows.Forms.MessageBox.Show(
                         message, caption, buttons, icon);
        }

        public static void LogExceptionMessage(Exception e, string category)
        {
            // The category is shown before the text in each debug line, and the call has effect
            // only in builds with DEBUG defined.
            Debug.WriteLine(string.Format(Resource.ExceptionIn + " {0} {1}", e.Source, e.Message), category);
            if (e.InnerException != null)
            {
                // Debug.Write adds no line break, so "Inner" prefixes the debug line for the inner
                // exception.
                Debug.Write("Inner");
                LogExceptionMessage(e.InnerException, category);
            }
        }
    }
}
