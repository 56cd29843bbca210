/*
 * Starts the WinForms application, applying the language from settings as UI culture before the
 * main view loads.
 */
using ModbusKonfigurator.Properties;
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace ModbusKonfigurator
{
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			SetCurrentUICulture();
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			WindowViewLoader loader = new WindowViewLoader();
			loader.LoadMainView();
			Application.Run(loader.LastLoadedView);
		}

		/// <summary>
		/// Defaults to the calling thread; an empty setting or any failure, such as an unknown
		/// culture name, leaves the culture unchanged.
		/// </summary>
		internal static void SetCurrentUICulture(Thread thread = null)
		{
			try
			{
				if (thread == null)
					thread = Thread.CurrentThread;
				if (!string.IsNullOrEmpty(Settings.Default.Language))
					thread.CurrentUICulture = CultureInfo.CreateSpecificCulture(Settings.Default.Language);
			}
			catch 
			{
			}
		}
	}
}
