/*
 * Extends the WinForms text box with write-only IsChanged and IsNotValid flags, whose setters
 * repaint the background at once. It also adds its own TextChanged event, raised right after the
 * base one, and a Properties object that forwards MaxLength to the box and does nothing on
 * BeginInit or EndInit.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace CommonControls
{
    /// <summary>
    /// A text box whose changed or invalid state shows in the given colours; invalid wins.
    /// </summary>
    public class TextBox : System.Windows.Forms.TextBox
    {
        bool isChanged, isNotValid;

        public TextBox()
        {
            Properties = new TextBoxProperties(this);
        }

        public Color IsChangedColor { get; set; }
        public Color IsNotValidColor { get; set; }
        public TextBoxProperties Properties { get; private set; }

        public bool IsChanged
        {
            set { isChanged = value; SetColor(); }
        }

        public bool IsNotValid
        {
            set { isNotValid = value; SetColor(); }
        }

        /// <summary>
        /// Declared with new, so it hides the base event; code holding a base-typed reference still
        /// gets the base TextChanged, which OnTextChanged raises first.
        /// </summary>
        public new event EventHandler<TextEventArgs> TextChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (TextChanged != null) TextChanged(this, new TextEventArgs());
        }

        void SetColor()
        {
            // Clearing both flags resets the box to its default colour instead of keeping the last
            // one.
            if (isNotValid) BackColor = IsNotValidColor;
            else if (isChanged) BackColor = IsChangedColor;
            else ResetBackColor();
        }
    }

    public class TextBoxProperties : ISupportInitialize
    {
        readonly TextBox owner;

        public TextBoxProperties(TextBox owner)
        {
            this.owner = owner;
        }

        public int MaxLength
        {
            get { return owner.MaxLength; }
            set { owner.MaxLength = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextEventArgs : EventArgs { }
}
