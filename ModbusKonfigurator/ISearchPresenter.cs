/*
 * Actions a search dialog forwards to its presenter; Search takes the list of transactions to run.
 */
using System.Collections;

namespace ModbusKonfigurator
{
    public interface ISearchPresenter
    {
        void Apply();

        void Cancel();

        void DeviceSelected(int index);

        void Run();

        void Search(IList transactions);
    }
}
