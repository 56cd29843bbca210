using System;
using System.Linq;
using OxyPlot.Series;
using OxyPlot.WindowsForms;
using OxyPlot.Axes;

namespace TableLinearisationControls
{
    public static class Extension
    {
        /// <summary>
        /// Assumes the first series of the model is a LineSeries; any other type throws
        /// InvalidCastException.
        /// </summary>
        public static LineSeries GetFirstSerie(this PlotView view)
        {
            return (LineSeries)view.Model.Series[0];
        }

        public static OxyPlot.DataPoint ConverttoOxyPlote(this CommonsLib.Point point)
        {
            double x = Convert.ToDouble(point.X);
            double y = Convert.ToDouble(point.Y);
            return new OxyPlot.DataPoint(x, y);
        }

        public static LinearAxis GetXAxi(this PlotView view)
        {
            // Single throws unless exactly one axis sits at the bottom (and at the left for the Y
            // axis).
            return (LinearAxis)view.Model.Axes.Single(p => p.Position == AxisPosition.Bottom);
        }

        public static LinearAxis GetYAxi(this PlotView view)
        {
            return (LinearAxis)view.Model.Axes.Single(p => p.Position == AxisPosition.Left);
        }

    }
}
