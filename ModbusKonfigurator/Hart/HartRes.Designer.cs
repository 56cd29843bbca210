namespace ModbusKonfigurator.Hart {
    using System;

    /// <summary>A strongly-typed resource class, for looking up localized strings, etc.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class HartRes {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal HartRes() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ModbusKonfigurator.Hart.HartRes", typeof(HartRes).Assembly);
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

        internal static string Calibration {
            get {
                return ResourceManager.GetString("Calibration", resourceCulture);
            }
        }

        internal static string ChangingRangeWarn {
            get {
                return ResourceManager.GetString("ChangingRangeWarn", resourceCulture);
            }
        }

        internal static string ChangingTransferFunctionWarn {
            get {
                return ResourceManager.GetString("ChangingTransferFunctionWarn", resourceCulture);
            }
        }

        internal static string CheckingAddress {
            get {
                return ResourceManager.GetString("CheckingAddress", resourceCulture);
            }
        }

        internal static string CommandExecution {
            get {
                return ResourceManager.GetString("CommandExecution", resourceCulture);
            }
        }

        internal static string Config {
            get {
                return ResourceManager.GetString("Config", resourceCulture);
            }
        }

        internal static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }

        internal static string DacCalibration {
            get {
                return ResourceManager.GetString("DacCalibration", resourceCulture);
            }
        }

        internal static string DoYouWantToWriteAllParametersBeforeSwitching {
            get {
                return ResourceManager.GetString("DoYouWantToWriteAllParametersBeforeSwitching", resourceCulture);
            }
        }

        internal static string DownloadParametersFromDevice {
            get {
                return ResourceManager.GetString("DownloadParametersFromDevice", resourceCulture);
            }
        }

        internal static string MakeSureThatYouHaveConnectedOnlyOneTransmitter {
            get {
                return ResourceManager.GetString("MakeSureThatYouHaveConnectedOnlyOneTransmitter", resourceCulture);
            }
        }

        internal static string SaveChangesOfParametersNotPossibleBecauseDeviceIsWriteProtected {
            get {
                return ResourceManager.GetString("SaveChangesOfParametersNotPossibleBecauseDeviceIsWriteProtected", resourceCulture);
            }
        }

        internal static string ScanByAddressConfigMode {
            get {
                return ResourceManager.GetString("ScanByAddressConfigMode", resourceCulture);
            }
        }

        internal static string SearchDevice {
            get {
                return ResourceManager.GetString("SearchDevice", resourceCulture);
            }
        }

        internal static string UploadParametersToDevice {
            get {
                return ResourceManager.GetString("UploadParametersToDevice", resourceCulture);
            }
        }

        internal static string YouAreAboutToPerformResetDevice {
            get {
                return ResourceManager.GetString("YouAreAboutToPerformResetDevice", resourceCulture);
            }
        }

        internal static string YouAreAboutToPerformResetPVZero {
            get {
                return ResourceManager.GetString("YouAreAboutToPerformResetPVZero", resourceCulture);
            }
        }

        internal static string YouAreAboutToResetoreTheFactorySettings {
            get {
                return ResourceManager.GetString("YouAreAboutToResetoreTheFactorySettings", resourceCulture);
            }
        }

        internal static string YouAreAboutToUploadParameters {
            get {
                return ResourceManager.GetString("YouAreAboutToUploadParameters", resourceCulture);
            }
        }
    }
}
