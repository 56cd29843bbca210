using System;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using CommonsLib;


namespace TableLinearisationControls
{
    /// <summary>
    /// Reads and writes calibration points as text, one "X;Y" pair per line, and reports problems
    /// in a message box rather than by throwing. Values are written and read with a decimal comma,
    /// whatever the current culture.
    /// </summary>
    public class DataStorage
    {
        private static readonly NumberFormatInfo decimalComma = new NumberFormatInfo { NumberDecimalSeparator = "," };

        public CommonsLib.Point[] ImportPoints(string fileName)
        {
            List<CommonsLib.Point> listPoints = new List<CommonsLib.Point>();
            try
            {
                using (StreamReader sr = new StreamReader(fileName))
                {
                    int lineNumber = 0;
                    // The decimal part takes a comma, as the file is written: "1,5" and "-2" match.
                    // X and Y may be separated by semicolons or whitespace.
                    Regex regex = new Regex(@"^\s*(?<X>-?\d+\,?\d*)[;\s]+(?<Y>-?\d+\,?\d*)\s*$");
                    while (sr.Peek() >= 0)
                    {
                        lineNumber++;
                        string line = sr.ReadLine();
                        Match match = regex.Match(line);
                        if (match.Success)
                        {
                            string xvalue = match.Result("${X}");
                            string yvalue = match.Result("${Y}");
                            float tempX = float.Parse(xvalue, NumberStyles.Float, decimalComma);
                            float tempY = float.Parse(yvalue, NumberStyles.Float, decimalComma);
                            listPoints.Add(new CommonsLib.Point(tempX, tempY));
                        }
                        else
                        {
                            // Reading stops at the first malformed line, and the points read
                            // before it are still returned. For example, a bad line 3 returns two
                            // points.
                            MessageBox.Show(String.Format("Error in line {0}", lineNumber), "Import", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return listPoints.ToArray();
                        }

                    }
                }
            }
            catch (IOException)
            {
                // Any IOException, including a missing file, shows this message and then returns
                // whatever was read before the failure.
                MessageBox.Show("Access denied !" + "\n" + "File " + fileName + " is used by another program", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


            return listPoints.ToArray();


        }

        /// <summary>
        /// Nothing is written if the dialog is cancelled.
        /// </summary>
        public void ExportPoints(CommonsLib.Point[] points)
        {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                StreamWriter sw = new StreamWriter(fileDialog.FileName);
                for (int i = 0; i < points.Length; i++)
                {
                    sw.WriteLine(points[i].X.ToString(decimalComma) + ";" + points[i].Y.ToString(decimalComma));
                }
                sw.Close();
            }
        }
    }
}
