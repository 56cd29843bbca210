using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OxyPlot.Axes;

namespace TableLinearisationControls
{
    public partial class UserTableChartControl : UserControl
    {
        /// <summary>
        /// Coordinates that are never plotted. List.Contains uses float.Equals, which treats NaN as
        /// equal to NaN, so NaN is matched here even though NaN == NaN is false.
        /// </summary>
        private List<float> deniedValues = new List<float>();              

        public UserTableChartControl()
        {
            InitializeComponent();

            deniedValues.Add(float.NegativeInfinity);
            deniedValues.Add(float.PositiveInfinity);
            deniedValues.Add(float.NaN);
        }

        /// <summary>
        ///Sets the AxisTitle of X-Axis.
        /// </summary>
        public string AxisXTitle
        {
            set 
            {
                this.plotView.GetXAxis().Title = value;
            }
        }

        /// <summary>
        /// Sets the AxisTitle of Y-Axis.
        /// </summary>
        public string AxisYTitle
        {
            set
            {
                this.plotView.GetYAxis().Title = value;
            }
        }

        public CommonsLib.Point[] Points
        {
            set
            {
                // A null array throws inside the loop after Clear, so the chart is redrawn empty.
                try
                {
                    this.plotView.Model.PlotSetPoints(value);
                }
                catch (NullReferenceException)
                {
                    this.RefreshChart();
                }
            }
        }

        /// <summary>
        /// Appends to the end of the series with the same filtering as Points. Nothing is redrawn
        /// until RefreshChart.
        /// </summary>
        public void Insert(CommonsLib.Point point)
        {

            if (!this.deniedValues.Contains(point.X) && !this.deniedValues.Contains(point.Y))
            {
                this.plotView.GetFirstSerie().Points.Add(point.ToDataPoint());
            }
        }

        /// <summary>
        /// Clear all entries in graph
        /// </summary>
        public void Clear()
        {
            this.plotView.GetFirstSerie().Points.Clear();
        }

        /// <summary>
        /// Updates graph: its data and axis ranges, then the drawing.
        /// </summary>
        public void RefreshChart()
        {
            this.plotView.Model.InvalidatePlot(true);
        }

        public void RemoveAt(int index)
        {
            var serie = this.plotView.GetFirstSerie();
            // On an empty series this does nothing. Otherwise index must be below Count.
            if (serie.Points.Count > 0)
            {
                serie.Points.RemoveAt(index);
            } 
        }

        public int Count
        {
            get 
            {
                return this.plotView.GetFirstSerie().Points.Count;
            }
        }
    }
}
