// Stand-in for OxyPlot's WinForms PlotView (the package is not served here): it holds the model
// and the cursors the callers set, and draws nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace OxyPlot.WindowsForms
{
    public class PlotView : Control, ISupportInitialize
    {
        public PlotModel Model { get; set; }
        public Cursor PanCursor { get; set; }
        public Cursor ZoomHorizontalCursor { get; set; }
        public Cursor ZoomRectangleCursor { get; set; }
        public Cursor ZoomVerticalCursor { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
