/*
 * Event data for one edited table row: its index, its X and Y text, flags for which coordinate
 * changed and flags for which coordinate is invalid.
 */
using System;

namespace TableLinearisationControls
{
    public class TableEditorEventArgs : EventArgs
    {
        private int index;
        private string xvalue;
        private string yvalue;
        private bool isXChanged;
        private bool isYChanged;

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        public string XValue
        {
            get { return xvalue; }
            set { xvalue = value; }
        }

        public string YValue
        {
            get { return yvalue; }
            set { yvalue = value; }
        }

        public bool IsXChanged
        {
            get { return isXChanged; }
            set { isXChanged = value; }
        }

        public bool IsYChanged
        {
            get { return isYChanged; }
            set { isYChanged = value; }
        }

        /// <summary>
        /// Both validity flags are auto-properties and stay false unless set, like the change flags
        /// above.
        /// </summary>
        public bool IsXNotValid
        {
            get;
            set;
        }
        public bool IsYNotValid
        {
            get;
            set;
        }
    }
}
