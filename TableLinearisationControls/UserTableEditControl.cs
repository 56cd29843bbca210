/*
 * Shows a header with the two axis labels over a scrolling column of TableDataPair rows. Setting
 * Points rebuilds the rows from a copy of the array and reapplies the end locks. Each row's edit
 * reaches row_ValueChanged. It parses both texts, updates the working copy, sets the validity and
 * change flags in the event args and raises ValueChanged with them.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TableLinearisationControls
{
    public delegate void TableEditorEventHandler(TableEditorEventArgs e);

    /// <summary>
    /// Editable list of X/Y points, one TableDataPair row per point. An edited text that parses as a
    /// number replaces the coordinate; one that does not is flagged invalid and not taken. Changed
    /// means differing from the points last set.
    /// </summary>
    public class UserTableEditControl : UserControl
    {
        readonly Label labelX = new Label { Location = new System.Drawing.Point(39, 3), Size = new Size(61, 17) };
        readonly Label labelY = new Label { Location = new System.Drawing.Point(106, 3), Size = new Size(61, 17) };
        readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        /// <summary>
        /// loaded is the array last given to Points and serves as the reference for the change
        /// test; points is its clone, which edits update and the getter returns.
        /// </summary>
        CommonsLib.Point[] loaded = new CommonsLib.Point[0], points = new CommonsLib.Point[0];
        /// <summary>
        /// Kept so that SetLocks can reapply the end locks whenever Points rebuilds the rows.
        /// </summary>
        bool firstX, lastX, firstY, lastY;

        public UserTableEditControl()
        {
            Panel header = new Panel { Dock = DockStyle.Top, Height = 20 };
            header.Controls.Add(labelX);
            header.Controls.Add(labelY);
            Controls.Add(panel);
            Controls.Add(header);
        }

        public event TableEditorEventHandler ValueChanged;

        public string LabelX
        {
            get { return labelX.Text; }
            set { labelX.Text = value; }
        }

        public string LabelY
        {
            get { return labelY.Text; }
            set { labelY.Text = value; }
        }

        /// <summary>
        /// Formats of the values shown; they apply from the next Points set.
        /// </summary>
        public string XValueFloatFormat { get; set; }
        public string YValueFloatFormat { get; set; }

        public CommonsLib.Point[] Points
        {
            get { return points; }
            set
            {
                loaded = value;
                points = (CommonsLib.Point[])value.Clone();
                while (panel.Controls.Count > 0) panel.Controls[0].Dispose();
                // Disposing a control removes it from its parent, so the panel is empty here;
                // Index ties each new row to its element in points.
                for (int i = 0; i < points.Length; i++)
                {
                    TableDataPair row = new TableDataPair { Index = i };
                    row.SetXY(points[i].X.ToString(XValueFloatFormat), points[i].Y.ToString(YValueFloatFormat));
                    row.ValueChanged += row_ValueChanged;
                    panel.Controls.Add(row);
                }
                SetLocks();
            }
        }

        public int FocusedPointIndex
        {
            get
            {
                foreach (TableDataPair row in panel.Controls)
                    if (row.Focused) return row.Index;
                return -1;
            }
        }

        /// <summary>
        /// Each setter relocks the current rows at once, so the locks may be set before or after
        /// Points.
        /// </summary>
        public bool FirstPointXFixed { set { firstX = value; SetLocks(); } }
        public bool LastPointXFixed { set { lastX = value; SetLocks(); } }
        public bool FirstPointYFixed { set { firstY = value; SetLocks(); } }
        public bool LastPointYFixed { set { lastY = value; SetLocks(); } }

        void SetLocks()
        {
            foreach (TableDataPair row in panel.Controls)
            {
                // With a single point, the row is both first and last, so either end's lock
                // applies to it. Example: with 3 points and only firstX set, row 0 gets a fixed X
                // and rows 1 and 2 stay free.
                bool first = row.Index == 0, last = row.Index == points.Length - 1;
                row.FixedPointX = first && firstX || last && lastX;
                row.FixedPointY = first && firstY || last && lastY;
            }
        }

        void row_ValueChanged(TableEditorEventArgs e)
        {
            float x, y;
            // Parsed in the current culture; a text that fails keeps the last valid coordinate,
            // and the change test compares that. Example: X is loaded as 1.5 and 2 is typed, so X
            // becomes 2 and is changed; typing a then marks X invalid, X stays 2 and is still
            // changed.
            e.IsXNotValid = !float.TryParse(e.XValue, out x);
            e.IsYNotValid = !float.TryParse(e.YValue, out y);
            if (!e.IsXNotValid) points[e.Index].X = x;
            if (!e.IsYNotValid) points[e.Index].Y = y;
            e.IsXChanged = points[e.Index].X != loaded[e.Index].X;
            e.IsYChanged = points[e.Index].Y != loaded[e.Index].Y;
            // The flags are written into e before it is passed on, so ValueChanged listeners
            // receive them.
            if (ValueChanged != null) ValueChanged(e);
        }
    }
}
