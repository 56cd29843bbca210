using System;
using System.Drawing;
using System.Windows.Forms;

namespace TableLinearisationControls
{
    public partial class TableDataPair : UserControl
    {
        /// <summary>
        /// Zero-based position in the table; shown to the user as one-based.
        /// </summary>
        int index;

        public TableDataPair()
        {
            InitializeComponent();
        }

        public event TableEditorEventHandler ValueChanged;

        /// <summary>
        /// Gets or sets index of item in table
        /// </summary>
        public int Index
        {
            get { return index; }
            set 
            {
                index = value;

                // One-based numbering: Index 0 shows "1" and tags the boxes "[1] " followed by the
                // X or Y resource text.
                label.Text = (value + 1).ToString();
                textBoxX.Tag = "[" + (value + 1).ToString() + "] " + Properties.Resources.XValue;
                textBoxY.Tag = "[" + (value + 1).ToString() + "] " + Properties.Resources.YValue;
            }
        }

        /// <summary>
        /// Gets or sets label font
        /// </summary>
        public Font LabelFont
        {
            get { return label.Font; }
            set { label.Font = value; }
        }

        /// <summary>
        /// Gets or sets value of x-parameter
        /// </summary>
        public string XValue
        {
            get { return textBoxX.Text; }
            set { textBoxX.Text = value; }
        }

        /// <summary>
        /// Gets or sets value of y-parameter
        /// </summary>
        public string YValue
        {
            get { return textBoxY.Text; }
            set { textBoxY.Text = value; }
        }

        /// <summary>
        /// Gets value if one of the x or y-parameter has the focus
        /// </summary>
        public override bool Focused
        {
            get
            {
                return textBoxX.Focused || textBoxY.Focused;
            }
        }

        /// <summary>
        /// Locks x-parameter againts changing its value
        /// </summary>
        public bool FixedPointX
        {
            set { textBoxX.Enabled = !value; }
        }

        /// <summary>
        /// Locks y-parameter againts changing its value
        /// </summary>
        public bool FixedPointY
        {
            set { textBoxY.Enabled = !value; }
        }
        
        #region private methods

        /// <summary>
        /// Raises ValueChanged with both texts whenever either box changes, and lets the handler
        /// decide the highlighting. The event arguments are never read, so SetXY can pass null.
        /// </summary>
        private void textBoxXY_TextChanged(object sender, CommonControls.TextEventArgs e)
        {
            TableEditorEventArgs args = new TableEditorEventArgs();
            args.Index = this.index;
            args.XValue = textBoxX.Text;
            args.YValue = textBoxY.Text;
            if (this.ValueChanged != null)
            {
                // All handlers share one args object, so the flags applied below are the ones the
                // last handler left.
                ValueChanged(args);
                textBoxX.IsChanged = args.IsXChanged;
                textBoxX.IsNotValid = args.IsXNotValid;
                textBoxY.IsChanged = args.IsYChanged;
                textBoxY.IsNotValid = args.IsYNotValid;
            }
            else
            {
                // With no handler attached, both boxes lose their changed and invalid
                // highlighting.
                textBoxX.IsChanged = false;
                textBoxX.IsNotValid = false;
                textBoxY.IsChanged = false;
                textBoxY.IsNotValid = false;
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Sets the values of x and y-parameter
        /// </summary>
        /// <param name="x">string value of x-parameter</param>
        /// <param name="y">string value of y-parameter</param>
        public void SetXY(string x, string y)
        {
            // Handlers are detached so that setting two texts does not raise ValueChanged twice,
            // the first time pairing the new X with the old Y.
            textBoxX.TextChanged -= textBoxXY_TextChanged;
            textBoxY.TextChanged -= textBoxXY_TextChanged;

            textBoxX.Text = x;
            textBoxY.Text = y;

            // A single explicit call reports the complete pair and refreshes the highlighting.
            textBoxXY_TextChanged(this, null);

            textBoxX.TextChanged += textBoxXY_TextChanged;
            textBoxY.TextChanged += textBoxXY_TextChanged;
        }

        #endregion
    }
}
