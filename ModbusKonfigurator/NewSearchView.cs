/*
 * Search dialog that scans across chosen baud rates and parities rather than an address range,
 * reporting progress through IProgressCallback.
 */
using System;
using Progress;

namespace ModbusKonfigurator
{
    public interface NewSearchView : IProgressCallback
    {
        #region Events

        event EventHandler StartSearch;

        #endregion

        bool   OkButtonEnabled   { get; set; }

        bool   ScanButtonEnabled { get; set; }

        String[] BaudRates { set; }

        String[] Parities { set; }

        /// <summary>
        /// The checked lists are readable so the presenter learns which options were ticked; the
        /// full option lists are set-only.
        /// </summary>
        String[] CheckedBaudRates { get; set; }

        String[] CheckedParities { get; set; }

        void AddDevice(string name);

        void ClearDeviceList();
    }
}
