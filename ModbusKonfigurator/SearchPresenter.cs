/*
 * Runs a device search as a sequence of command transactions on a background thread and lets the
 * user pick one of the devices found. Search stores the transactions, clears the previous results
 * and starts Run. Run executes each transaction in turn, lists each successful reply in the view
 * with its modem settings, and reports errors through message boxes that offer abort, retry or
 * ignore. DeviceSelected records the user's choice and updates the OK button, and Apply then
 * publishes the chosen device and the full result list to Globals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using CommandTransactionLib;
using ModbusCommandsLib;
using ModbusKonfigurator.Search;
using Progress;

namespace ModbusKonfigurator
{
    public class SearchPresenter : ISearchPresenter
    {
        private readonly SearchView _view;
        /// <summary>
        /// Starts as a copy of the previously found devices, and its indexes match the view's
        /// device list.
        /// </summary>
        private readonly IList<DeviceWithModem> devicesWithModems = new List<DeviceWithModem>(Globals.DevicesWithModems);
        private IList _commands;
        private int maxReplyAfterNoResponseError = 3;
        /// <summary>
        /// -1 means no device is selected; any other value is an index into devicesWithModems.
        /// </summary>
        private int selectedDeviceIndex = -1;

        /// <summary>
        /// The commands argument is not kept; the transactions to run arrive later through Search.
        /// </summary>
        public SearchPresenter(SearchView view, IList commands)
        {
            _view = view;
            _view.SetText(SearchRes.RecentlyFoundDevices);
        }

        public void Search(IList transactions)
        {
            _commands = transactions;
            // Clearing both the list and the view keeps their indexes aligned, since the selection
            // is reported as a view index.
            devicesWithModems.Clear();
            _view.ClearDeviceList();
            // The culture is applied to the thread before it starts, so that text produced during
            // the search uses the application's UI culture.
            System.Threading.Thread t = new System.Threading.Thread(Run);
            Program.SetCurrentUICulture(t);
            t.Start();
        }

        public void Apply()
        {
            // If no device is selected or the index is out of range, Globals is left unchanged.
            if(selectedDeviceIndex >= 0 && selectedDeviceIndex < devicesWithModems.Count)
            {
                Globals.Device = devicesWithModems[selectedDeviceIndex].Device;

                // A new collection is built from the list, so Globals is not handed this
                // presenter's list itself.
                Globals.DevicesWithModems = new Collection<DeviceWithModem>(devicesWithModems);

                Globals.SelectedDeviceIndex = selectedDeviceIndex;
            }
        }

        public void Cancel()
        {
        }

        private void UpdateView()
        {
            _view.OkButtonEnabled = selectedDeviceIndex != -1;
        }

        delegate DialogResult MessageBoxInvoker(SearchView owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);

        public void Run()
        {
            try
            {
                int noReplyErrorCount = 0;
                _view.ScanButtonEnabled = false;
                _view.Begin(0, _commands.Count);

                IEnumerator enumerator = _commands.GetEnumerator();
                bool hasNext = enumerator.MoveNext();

                // The enumerator advances only at the end of the loop body, so each continue runs
                // the same transaction again.
                while (hasNext)
                {
                    if(_view.IsAborting)
                        break;

                    CommandTransaction transaction = enumerator.Current as CommandTransaction;
                    _view.SetText(transaction.Description);

                    try
                    {
                        transaction.Execute();

                        if(transaction.Status is NoResponseStatus)
                        {
                            // With the limit of 3, a silent device is tried up to three times:
                            // counts 1 and 2 retry, and at count 3 the loop falls through and
                            // moves to the next transaction.
                            if(++noReplyErrorCount < maxReplyAfterNoResponseError)
                                continue;
                        }
                        else if(transaction.Status.IsError && !(transaction.Status is ModbusCommandStatus))
                        {                         
                            // The message box is shown through Invoke so that it runs on the
                            // view's thread. Abort ends the search, Retry repeats the transaction
                            // and Ignore moves on. An error status that is a ModbusCommandStatus
                            // skips this prompt and takes the branch that lists a found device.
                            DialogResult result = (DialogResult)_view.Invoke(new MessageBoxInvoker(MessageBox.Show), new object[] { _view,
                                                                 transaction.Status.ToString(), SearchRes.Error,
                                                                 MessageBoxButtons.AbortRetryIgnore,
                                                                 MessageBoxIcon.Warning });

                            if (result == DialogResult.Abort)
                                return;
                            else if (result == DialogResult.Retry)
                                continue;
                        }
                        else
                        {
                            devicesWithModems.Add(new DeviceWithModem{Device = transaction.Device, Modem = transaction.Modem});
                            PC28ModbusDevice device = transaction.Device as PC28ModbusDevice;
                            IModem modem = transaction.Modem;
                            // For example, baud rate 9600, a parity whose text is Even, and stop
                            // bits of 1 give " - 9600/E/1", appended to the device's text.
                            string param = String.Format(" - {0}/{1}/{2}", modem.BaudRate, modem.Parity.ToString().Substring(0, 1), (int)modem.StopBits);
                            _view.AddDevice(device + param);
                        }
                    }
                    catch (Exception ex)
                    {
                        DialogResult result = (DialogResult)_view.Invoke(new MessageBoxInvoker(MessageBox.Show), new object[] { _view,
                                             ex.Message, SearchRes.ExceptionIn + ex.Source,
                                                                 MessageBoxButtons.AbortRetryIgnore,
                                                                 MessageBoxIcon.Error });

                        if (result == DialogResult.Abort)
                            return;
                        else if (result == DialogResult.Retry)
                            continue;
                    }

                    _view.Increment(1);
                    // The count is reset after each transaction that finishes or is skipped, so
                    // each transaction gets its own no-response attempts.
                    noReplyErrorCount = 0;
                    hasNext = enumerator.MoveNext();
                }
            }
            catch (Exception ex)
            {
                _view.Invoke(new MessageBoxInvoker(MessageBox.Show), new object[] { _view,
                                     ex.Message, SearchRes.ExceptionIn + ex.Source,
                                                                         MessageBoxButtons.OK,
                                                                         MessageBoxIcon.Error });
            }
            finally
            {
                // Runs even after Abort or an exception, so the OK and scan buttons are restored
                // however the search ends.
                UpdateView();
                _view.ScanButtonEnabled = true;
            }
        }

        /// <summary>
        /// Receives an index from the view's list; passing -1 disables OK.
        /// </summary>
        public void DeviceSelected(int index)
        {
            selectedDeviceIndex = index;
            UpdateView();
        }
    }
}
