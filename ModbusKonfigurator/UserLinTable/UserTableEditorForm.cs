/*
 * Combines a table editor, a plot view and a button panel into one form, re-exposing the
 * children's events and settings as its own so callers never reach into the child controls. Point
 * data flows two ways into the plot: assigning Points updates table and plot together, and each
 * edit in the table triggers ValueChanged, which redraws the plot from the editor's current
 * points. The designer assigns no plot model, so InitModel must run before Points is set or a
 * value is edited, because both paths use plotView.Model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using CommonsLib;
using OxyPlot;
using TableLinearisationControls;
using Point = CommonsLib.Point;


namespace ModbusKonfigurator.UserLinTable
{
    public partial class UserTableEditorForm : Form
    {
        public UserTableEditorForm()
        {
            InitializeComponent();
            // Subscribed in the constructor, before any caller can add handlers through
            // PointChanged on the same event, so the plot is redrawn before those handlers run.
            userTableEditControl.ValueChanged += new TableLinearisationControls.TableEditorEventHandler(userTableEditControl_ValueChanged);
            // Set after InitializeComponent so the resource strings replace the designer's "X [%]"
            // and "Y [%]" labels.
            userTableEditControl.LabelX = Resource.XLabel;
            userTableEditControl.LabelY = Resource.YLabel;
        }

        private void userTableEditControl_ValueChanged(TableEditorEventArgs e)
        {
            plotView.Model.PlotSetPoints(userTableEditControl.Points);

        }


        /// <summary>
        /// Add and remove go straight to the button control, so handlers are stored there and
        /// receive whatever sender that control raises.
        /// </summary>
        public event EventHandler ButtonReadClicked
        {
            add { userTableEditButtonsControl.ButtonReadFromDeviceClicked += value; }
            remove { userTableEditButtonsControl.ButtonReadFromDeviceClicked -= value; }
        }


        public event EventHandler ButtonWriteClicked
        {
            add { userTableEditButtonsControl.ButtonWriteToDeviceClicked += value; }
            remove { userTableEditButtonsControl.ButtonWriteToDeviceClicked -= value; }
        }

        public event EventHandler SortClicked
        {
            add { userTableEditButtonsControl.ButtonSortClicked += value; }
            remove { userTableEditButtonsControl.ButtonSortClicked -= value; }
        }

        public event EventHandler AddNewClicked
        {
            add { userTableEditButtonsControl.ButtonNewClicked += value; }
            remove { userTableEditButtonsControl.ButtonNewClicked -= value; }
        }

        public event TableEditorEventHandler PointChanged
        {
            add { userTableEditControl.ValueChanged += value; }
            remove { userTableEditControl.ValueChanged -= value; }
        }

        /// <summary>
        /// The getter reads the editor's array, while the setter passes the same array to both
        /// editor and plot so they show the same points.
        /// </summary>
        public Point[] Points
        {
            get { return userTableEditControl.Points; }
            set
            {
                userTableEditControl.Points = value;
                plotView.Model.PlotSetPoints(value);
            }
        }

        public int SelectedPointIndex
        {
            get { return userTableEditControl.FocusedPointIndex; }

        }

        /// <summary>
        /// Write-only; the format is stored on the editor, which applies it to displayed X values.
        /// </summary>
        public string XValueFormat
        {
            set { userTableEditControl.XValueFloatFormat = value; }
        }
        public string YValueFormat
        {
            set { userTableEditControl.YValueFloatFormat = value; }
        }



        public void InitModel(PlotModel model)
        {
            plotView.Model = model;
        }

        public event EventHandler OpenClicked
        {
            add { userTableEditButtonsControl.ButtonOpenClicked += value; }
            remove { userTableEditButtonsControl.ButtonOpenClicked -= value; }
        }

        public event EventHandler SaveClicked
        {
            add { userTableEditButtonsControl.ButtonSaveClicked += value; }
            remove { userTableEditButtonsControl.ButtonSaveClicked -= value; }

        }

        /// <summary>
        /// Write-only flags forwarded to the editor, which decides how a fixed first or last
        /// coordinate is enforced.
        /// </summary>
        public bool FixedFirstPointX
        {
            set { userTableEditControl.FirstPointXFixed = value; }
        }

        public bool FixedLastPointX
        {
            set { userTableEditControl.LastPointXFixed = value; }
        }

        public bool FixedFirstPointY
        {
            set { userTableEditControl.FirstPointYFixed = value; }
        }

        public bool FixedLastPointY
        {
            set { userTableEditControl.LastPointYFixed = value; }
        }

    }
}
