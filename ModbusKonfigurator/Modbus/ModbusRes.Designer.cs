namespace ModbusKonfigurator.Modbus {
    using System;

    /// <summary>A strongly-typed resource class, for looking up localized strings, etc.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ModbusRes {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ModbusRes() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ModbusKonfigurator.Modbus.ModbusRes", typeof(ModbusRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static string Attention {
            get {
                return ResourceManager.GetString("Attention", resourceCulture);
            }
        }

        internal static string CheckingAddress {
            get {
                return ResourceManager.GetString("CheckingAddress", resourceCulture);
            }
        }

        internal static string CheckingConfigMode {
            get {
                return ResourceManager.GetString("CheckingConfigMode", resourceCulture);
            }
        }

        internal static string CheckingNetwork {
            get {
                return ResourceManager.GetString("CheckingNetwork", resourceCulture);
            }
        }

        internal static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }

        internal static string CurrentValue {
            get {
                return ResourceManager.GetString("CurrentValue", resourceCulture);
            }
        }

        internal static string DampingValue {
            get {
                return ResourceManager.GetString("DampingValue", resourceCulture);
            }
        }

        internal static string DontDisconnectDeviceBeforeSwitching {
            get {
                return ResourceManager.GetString("DontDisconnectDeviceBeforeSwitching", resourceCulture);
            }
        }

        internal static string DontDisconnectDeviceBeforeSwitchingOld {
            get {
                return ResourceManager.GetString("DontDisconnectDeviceBeforeSwitchingOld", resourceCulture);
            }
        }

        internal static string DownloadParametersFromDevice {
            get {
                return ResourceManager.GetString("DownloadParametersFromDevice", resourceCulture);
            }
        }

        internal static string DownloadParametersFromDeviceQ {
            get {
                return ResourceManager.GetString("DownloadParametersFromDeviceQ", resourceCulture);
            }
        }

        internal static string ElectronicTemperature {
            get {
                return ResourceManager.GetString("ElectronicTemperature", resourceCulture);
            }
        }

        internal static string Float {
            get {
                return ResourceManager.GetString("Float", resourceCulture);
            }
        }

        internal static string HeadTemperature {
            get {
                return ResourceManager.GetString("HeadTemperature", resourceCulture);
            }
        }

        internal static string IdentityRegister {
            get {
                return ResourceManager.GetString("IdentityRegister", resourceCulture);
            }
        }

        internal static string LowerSensorLimit {
            get {
                return ResourceManager.GetString("LowerSensorLimit", resourceCulture);
            }
        }

        internal static string ModbusAddress {
            get {
                return ResourceManager.GetString("ModbusAddress", resourceCulture);
            }
        }

        internal static string PercentOfRange {
            get {
                return ResourceManager.GetString("PercentOfRange", resourceCulture);
            }
        }

        internal static string PressureMeasured {
            get {
                return ResourceManager.GetString("PressureMeasured", resourceCulture);
            }
        }

        internal static string PressureOfSensor1 {
            get {
                return ResourceManager.GetString("PressureOfSensor1", resourceCulture);
            }
        }

        internal static string PressureOfSensor2 {
            get {
                return ResourceManager.GetString("PressureOfSensor2", resourceCulture);
            }
        }

        internal static string ProcessorTemperature {
            get {
                return ResourceManager.GetString("ProcessorTemperature", resourceCulture);
            }
        }

        internal static string ResponseDelayValue {
            get {
                return ResourceManager.GetString("ResponseDelayValue", resourceCulture);
            }
        }

        internal static string ScanByAddressModbusMode {
            get {
                return ResourceManager.GetString("ScanByAddressModbusMode", resourceCulture);
            }
        }

        internal static string Signed16bitInt {
            get {
                return ResourceManager.GetString("Signed16bitInt", resourceCulture);
            }
        }

        internal static string StatusRegister {
            get {
                return ResourceManager.GetString("StatusRegister", resourceCulture);
            }
        }

        internal static string SwitchToConfigurationProtocol {
            get {
                return ResourceManager.GetString("SwitchToConfigurationProtocol", resourceCulture);
            }
        }

        internal static string TemperatureOfSensor1 {
            get {
                return ResourceManager.GetString("TemperatureOfSensor1", resourceCulture);
            }
        }

        internal static string TemperatureOfSensor2 {
            get {
                return ResourceManager.GetString("TemperatureOfSensor2", resourceCulture);
            }
        }

        internal static string Unit {
            get {
                return ResourceManager.GetString("Unit", resourceCulture);
            }
        }

        internal static string Unsigned16bitInt {
            get {
                return ResourceManager.GetString("Unsigned16bitInt", resourceCulture);
            }
        }

        internal static string Unsigned48bitHex {
            get {
                return ResourceManager.GetString("Unsigned48bitHex", resourceCulture);
            }
        }

        internal static string UpperSensorLimit {
            get {
                return ResourceManager.GetString("UpperSensorLimit", resourceCulture);
            }
        }

        internal static string UserScaledValue {
            get {
                return ResourceManager.GetString("UserScaledValue", resourceCulture);
            }
        }

        internal static string UserSpecific {
            get {
                return ResourceManager.GetString("UserSpecific", resourceCulture);
            }
        }

        internal static string VairtualValue {
            get {
                return ResourceManager.GetString("VairtualValue", resourceCulture);
            }
        }
    }
}
