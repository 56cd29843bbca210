/*
 * Connects the table editor form to the device's point table. It sets up the chart, wires the
 * form's buttons and shows a copy of Device.Table. Read and Write each build one HART transaction
 * per container, seven in all, and pass them to the progress dialog callback; after OK the form is
 * refreshed from the device table. Open, Save, Sort and Add New change only the points in the form
 * until Write sends them.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using HartUniversalCommandsLib;
using ModbusCommandsLib;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using TableLinearisationControls;
using Point = CommonsLib.Point;

namespace ModbusKonfigurator.UserLinTable
{
    /// <summary>
    /// Edits the device's 21-point table (containers 0-6 of 3 points); the chart follows through
    /// the form's own ValueChanged handler and Points setter.
    /// </summary>
    public class Presenter
    {
        readonly UserTableEditorForm view;
        readonly Func<IList, DialogResult> openProgressDialog;

        /// <summary>
        /// Looked up on every use, so a change of Globals.Device is followed; the cast yields null
        /// for any other device type.
        /// </summary>
        PC28ModbusDevice Device => Globals.Device as PC28ModbusDevice;

        public Presenter(UserTableEditorForm view, Func<IList, DialogResult> openProgressDialog)
        {
            this.view = view;
            this.openProgressDialog = openProgressDialog;
            var model = new PlotModel();
            model.Series.Add(new LineSeries { MarkerType = MarkerType.Circle });
            model.Axes.Add(new LinearAxis { Position = AxisPosition.Bottom, Title = Resource.XLabel });
            model.Axes.Add(new LinearAxis { Position = AxisPosition.Left, Title = Resource.YLabel });
            view.InitModel(model);
            view.XValueFormat = view.YValueFormat = "0.000";
            // Any point may move: Sort reorders the whole table.
            view.FixedFirstPointX = view.FixedLastPointX = view.FixedFirstPointY = view.FixedLastPointY = false;
            view.ButtonReadClicked += (s, e) => Read();
            view.ButtonWriteClicked += (s, e) => Write();
            // A new array with as many entries as the device table, each left at its default
            // value.
            view.AddNewClicked += (s, e) => view.Points = new Point[Device.Table.Length];
            view.OpenClicked += (s, e) => Open();
            view.SaveClicked += (s, e) => new DataStorage().ExportPoints(view.Points);
            // OrderBy is stable, so points with equal X keep their order.
            view.SortClicked += (s, e) => view.Points = view.Points.OrderBy(p => p.X).ToArray();
            // The form gets its own array, so sorting or replacing points there does not reorder
            // Device.Table.
            view.Points = (Point[])Device.Table.Clone();
        }

        void Read()
        {
            IList commands = new ArrayList();
            // c is the container number from 0 to 6, and each command 136 reads one container of
            // three points.
            for (int c = 0; c < 7; c++)
                commands.Add(new HartLongCommandTransaction(Globals.HartModem, Device, new PC28ModbusDevice.HartCommand136(Device, c)));
            Transfer(commands);
        }

        /// <summary>
        /// Points past the edited ones are written as (0, 0), those beyond the 21st are left out.
        /// </summary>
        void Write()
        {
            var p = new Point[Device.Table.Length];
            Array.Copy(view.Points, p, Math.Min(p.Length, view.Points.Length));
            IList commands = new ArrayList();
            // i steps by three with c: container 4, for example, gets p[12], p[13] and p[14]. The
            // loop needs at least 21 points in the table.
            for (int c = 0, i = 0; c < 7; c++, i += 3)
                commands.Add(new HartLongCommandTransaction(Globals.HartModem, Device, new PC28ModbusDevice.HartCommand135(Device, c,
                    p[i].X, p[i].Y, p[i + 1].X, p[i + 1].Y, p[i + 2].X, p[i + 2].Y)));
            Transfer(commands);
        }

        // Both replies carry the container's points, so the table then shows what the device holds.
        void Transfer(IList commands)
        {
            // Only on OK is the form refreshed; otherwise the edited points stay shown.
            if (openProgressDialog(commands) == DialogResult.OK)
                view.Points = (Point[])Device.Table.Clone();
        }

        void Open()
        {
            // The file dialog is disposed after use, and the points stay as they were if the user
            // cancels.
            using (var dlg = new OpenFileDialog { Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*" })
                if (dlg.ShowDialog(view) == DialogResult.OK)
                    view.Points = new DataStorage().ImportPoints(dlg.FileName);
        }
    }
}
