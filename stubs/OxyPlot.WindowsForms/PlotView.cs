// Stand-in for OxyPlot's WinForms PlotView (the package is not served here): it holds the model
// and the cursors the callers set and, as a plot view does, updates the model when the plot is
// invalidated (its data and axis ranges when asked); it draws nothing.
using System.ComponentModel;
using System.Windows.Forms;

namespace OxyPlot.WindowsForms
{
    public class PlotView : Control, ISupportInitialize, IPlotView
    {
        private PlotModel model;

        public PlotModel Model
        {
            get { return model; }
            set
            {
                ((IPlotModel)model)?.AttachPlotView(null);
                model = value;
                ((IPlotModel)model)?.AttachPlotView(this);
            }
        }

        public Cursor PanCursor { get; set; }
        public Cursor ZoomHorizontalCursor { get; set; }
        public Cursor ZoomRectangleCursor { get; set; }
        public Cursor ZoomVerticalCursor { get; set; }
        public void BeginInit() { }
        public void EndInit() { }

        public PlotModel ActualModel => model;
        Model IView.ActualModel => model;
        IController IView.ActualController => null;
        public OxyRect ClientArea => new OxyRect(0, 0, Width, Height);
        public void InvalidatePlot(bool updateData = true) => ((IPlotModel)model)?.Update(updateData);
        public void HideTracker() { }
        public void ShowTracker(TrackerHitResult trackerHitResult) { }
        public void SetClipboardText(string text) { }
        public void SetCursorType(CursorType cursorType) { }
        public void HideZoomRectangle() { }
        public void ShowZoomRectangle(OxyRect rectangle) { }
    }
}
