/*
 * Extension helpers that link CommonsLib points with an OxyPlot PlotView or PlotModel. They fetch
 * the first series and the bottom and left axes by casting, convert a point to a DataPoint, and
 * refill the first series with the points.
 */
using System;
using System.Linq;
using OxyPlot.Series;
using OxyPlot.WindowsForms;
using OxyPlot.Axes;

namespace TableLinearisationControls
{
    public static class Extension
    {
        public static LineSeries GetFirstSerie(this PlotView view)
        {
            // The cast throws InvalidCastException if the first series is not a LineSeries, and an
            // empty series list throws on the index.
            return (LineSeries)view.Model.Series[0];
        }

        public static OxyPlot.DataPoint ToDataPoint(this CommonsLib.Point point)
        {
            double x = Convert.ToDouble(point.X);
            double y = Convert.ToDouble(point.Y);
            return new OxyPlot.DataPoint(x, y);
        }

        public static LinearAxis GetXAxis(this PlotView view)
        {
            // Single throws unless exactly one axis sits at the bottom, and the cast then requires
            // that axis to be a LinearAxis.
            return (LinearAxis)view.Model.Axes.Single(p => p.Position == AxisPosition.Bottom);
        }

        public static LinearAxis GetYAxis(this PlotView view)
        {
            return (LinearAxis)view.Model.Axes.Single(p => p.Position == AxisPosition.Left);
        }

        /// <summary>
        /// Replaces the points of the first series, leaving out infinite and NaN coordinates, and
        /// redraws with the new data. A null array throws NullReferenceException after the series
        /// was cleared.
        /// </summary>
        public static void PlotSetPoints(this OxyPlot.PlotModel model, CommonsLib.Point[] points)
        {
            LineSeries serie = (LineSeries)model.Series[0];
            serie.Points.Clear();
            foreach (CommonsLib.Point point in points)
            {
                if (!float.IsNaN(point.X) && !float.IsInfinity(point.X) && !float.IsNaN(point.Y) && !float.IsInfinity(point.Y))
                {
                    serie.Points.Add(point.ToDataPoint());
                }
            }
            // Passing true makes OxyPlot reread the series data before it redraws.
            model.InvalidatePlot(true);
        }

    }
}
