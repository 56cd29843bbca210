using System.IO;
using System.Reflection;
using CommandTransactionLib;
using HartUniversalCommandsLib;

namespace ModbusKonfigurator
{
	/// <summary>
	/// Virtual shop for extension. If DLL extension is not present, instantiate equal class.
	/// </summary>
	internal class ExtensionProxy
	{
		private static readonly uint KEY = 123;
		private static Assembly assembly;
		/// <summary>
		/// Created during type initialization. Its constructor sets assembly, so the extension is
		/// looked for once per process.
		/// </summary>
		private static ExtensionProxy instance = new ExtensionProxy();

		public static bool HasExtraProvileges()
		{
			if (assembly != null)
			{
				var registrationType = assembly.GetType("MPT3Configurator.Registration");
				var registrationInstance = registrationType.GetField("TheInstance").GetValue(null);
				// Passes KEY to the extension and returns its answer. Without an extension this is
				// always false.
				return (bool)registrationType.GetMethod("RegisteredAtLevel").Invoke(registrationInstance, new object[] { KEY });
			}
			return false;
		}

		/// <summary>
		/// Returns command from extension if available. Otherwise return null class.
		/// </summary>
		/// <param name="name">class name</param>
		/// <param name="modem">communication medium</param>
		/// <param name="device">target device</param>
		/// <param name="deviceId">target device unique address</param>
		/// <returns>ICommand that do somehting usefull. otherwise do nothing</returns>
		public static ICommand GetExtensionCommandTransaction(string name, IModem modem, IDevice device, int deviceId)
		{
			var command = GetExtensionCommand(name, device, deviceId);
			if (command != null)
				return new HartLongCommandTransaction(modem, device, command);
			// Callers get a command either way. NullCommand does nothing, and its status is always
			// Ok.
			return new NullCommand();
		}

        public static HartCommand GetExtensionCommand(string name, IDevice device, int deviceId)
        {
            // Returns null when there is no extension or it lacks the named type. The type must
            // accept (IDevice, int) constructor arguments.
            if (assembly != null && assembly.GetType(name) != null)
            {
                return (HartCommand)assembly.CreateInstance(name, true, BindingFlags.CreateInstance, null, new object[] { device, deviceId }, null, null);
            }
            return null;
        }

        private ExtensionProxy()
		{
			LoadAssembly();
		}

		private void LoadAssembly()
		{
			// Only this file name beside the executable is tried. If it is absent, assembly stays
			// null.
			var path = Path.GetFullPath(System.Windows.Forms.Application.StartupPath) +
			           "\\ModbusConfiguratorExtension.dll";
			if (File.Exists(path))
				assembly = Assembly.LoadFile(path);
		}

		private class NullCommand : ICommand
		{
			public void Execute()
			{
			}

			public ICommandStatus Status => CommandStatus.Ok();


			public string Description => "";
		}
	}
}
