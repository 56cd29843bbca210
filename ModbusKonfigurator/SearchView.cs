/*
 * Search dialog that scans a numeric address range; FromAddress and ToAddress are readable so the
 * presenter can read the bounds when StartSearch fires.
 */
using System;
using Progress;

namespace ModbusKonfigurator
{
    public interface SearchView : IProgressCallback
    {
        #region Events

        event EventHandler StartSearch;
        
        #endregion
        
        bool   OkButtonEnabled   { get; set; }

        bool   ScanButtonEnabled { get; set; }

        int    FromAddress       { get; set; }

        int    ToAddress         { get; set; }

        void AddDevice(string name);

        void ClearDeviceList();
    }
}
