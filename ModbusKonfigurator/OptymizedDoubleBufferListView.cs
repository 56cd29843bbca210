using System.Windows.Forms;

namespace ModbusKonfigurator
{
    class OptymizedDoubleBufferListView : ListView
    {
        /// <summary>
        /// Optimized double buffering reduces flicker when many rows are redrawn.
        /// </summary>
        public OptymizedDoubleBufferListView()
            : base()
        {
            //This should set the optimized double buffering mode
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
    }
}
