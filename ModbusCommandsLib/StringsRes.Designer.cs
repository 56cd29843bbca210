namespace ModbusCommandsLib {
    using System;
    
    
    /// <summary>
    ///   Klasa zasobu wymagająca zdefiniowania typu do wyszukiwania zlokalizowanych ciągów itd.
    /// </summary>
    // Ta klasa została automatycznie wygenerowana za pomocą narzędzia StronglyTypedResourceBuilder
    // klasy za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX, a następnie ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt programu VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class StringsRes {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal StringsRes() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie klasy ResourceManager używanej przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ModbusCommandsLib.StringsRes", typeof(StringsRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobu za pomocą tej silnie typizowanej klasy zasobu.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Address.
        /// </summary>
        internal static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set cumulative flow range: lowerRange: {0} {6} {1} {2}, upperRange: {3} {6} {4} {5}.
        /// </summary>
        internal static string Command129Description {
            get {
                return ResourceManager.GetString("Command129Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set cumulative energy range: lowerRange: {0} ({1}) {2}, upperRange: {3} ({4}) {5}.
        /// </summary>
        internal static string Command130Description {
            get {
                return ResourceManager.GetString("Command130Description", resourceCulture);
            }
        }
        
        internal static string Command131Description {
            get {
                return ResourceManager.GetString("Command131Description", resourceCulture);
            }
        }
        
        internal static string Command132Description {
            get {
                return ResourceManager.GetString("Command132Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set display variable(active variables = {0}): ActiveVariable.PercentOfRange = {1},
        ///ActiveVariable.HeadOrElectonicTemp = {2},
        ///ActiveVariable.UserRerange = {3},
        ///ActiveVariable.DisplayRerangeValues = {4}.
        /// </summary>
        internal static string Command133Description {
            get {
                return ResourceManager.GetString("Command133Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set decimal point position {0} {1}.
        /// </summary>
        internal static string Command134Description {
            get {
                return ResourceManager.GetString("Command134Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set LCD {0}.
        /// </summary>
        internal static string Command135Description {
            get {
                return ResourceManager.GetString("Command135Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set lower range for percent range: lower range {0} {1}.
        /// </summary>
        internal static string Command136Description {
            get {
                return ResourceManager.GetString("Command136Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set upper range for percent range: upper range {0} {1}.
        /// </summary>
        internal static string Command137Description {
            get {
                return ResourceManager.GetString("Command137Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set illumination: {0}.
        /// </summary>
        internal static string Command138Description {
            get {
                return ResourceManager.GetString("Command138Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set Local Control: local control  {0}.
        /// </summary>
        internal static string Command139Description {
            get {
                return ResourceManager.GetString("Command139Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set Radix Point Position For Display Rerange Values: rerange values radix point position x.{0}.
        /// </summary>
        internal static string Command140Description {
            get {
                return ResourceManager.GetString("Command140Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set Decimal Point Display Format for PV for 4-20 Display Format: long format = {0}, short format  = {1}, total characters {2}.
        /// </summary>
        internal static string Command141Description {
            get {
                return ResourceManager.GetString("Command141Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set Decimal Point Display Format for PV for Engineering Unit Display Format: long format = {0}, short format  = {1}, total characters {2}.
        /// </summary>
        internal static string Command142Description {
            get {
                return ResourceManager.GetString("Command142Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set upper meter range value: upper meter range value value = {0} {1}, upper meter range value exponent = {2} ({3}).
        /// </summary>
        internal static string Command143Description {
            get {
                return ResourceManager.GetString("Command143Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set upper meter range value: lower meter range value value = {0} {1}, lower meter range value exponent = {2} ({3}).
        /// </summary>
        internal static string Command144Description {
            get {
                return ResourceManager.GetString("Command144Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Adress Command 145 : Superframe Timeout aConnection Timeout 0 aDelay time [μs(x100)] 0x0000x0001b0cx0003856.
        /// </summary>
        internal static string Command145Description {
            get {
                return ResourceManager.GetString("Command145Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set lower range value: lower range value = {0} {1}.
        /// </summary>
        internal static string Command146Description {
            get {
                return ResourceManager.GetString("Command146Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set stable pressure flow: ON = {0} /{1}/%, OFF = {2} /{3}/%.
        /// </summary>
        internal static string Command242Description {
            get {
                return ResourceManager.GetString("Command242Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set stable temperature flow: ON = {0} ({5}) /{1}/%, OFF = {2} ({6}) /{3}/%.
        /// </summary>
        internal static string Command243Description {
            get {
                return ResourceManager.GetString("Command243Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Write alarm/status supression: status max{0}, pressure {1}, temp floating {2}, temp reference{3} ADC7794StatusRef, modem {5} ADC7794StatusInput3.
        /// </summary>
        internal static string Command244Description {
            get {
                return ResourceManager.GetString("Command244Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Write ADC7794 channel configuration: {1}: {2}, ADC7794_CONFIGURATION_GAIN:{3}, ADC7794_REFERENCE_SELECT: {4},  ADC7794_INPUT_SELECT: {5} =&gt; Mode {6}.
        /// </summary>
        internal static string Command245Description {
            get {
                return ResourceManager.GetString("Command245Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Write ADC7794 operation mode: Write ADC7794OperationMode: {0} code = {1}.
        /// </summary>
        internal static string Command246Description {
            get {
                return ResourceManager.GetString("Command246Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Set ADC7794 internal register: ADC7794 Address {0}, value {1} = 0b{2}.
        /// </summary>
        internal static string Command247Description {
            get {
                return ResourceManager.GetString("Command247Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do S/N: {0} P/N: {1}.
        /// </summary>
        internal static string DeviceIDStringFormat {
            get {
                return ResourceManager.GetString("DeviceIDStringFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Wystąpił błąd przy konwersji unitu na użytkownika!.
        /// </summary>
        internal static string ErrorDuringUserUnitConversionOccured {
            get {
                return ResourceManager.GetString("ErrorDuringUserUnitConversionOccured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Command 0: Error: ({0}) {1}.
        /// </summary>
        internal static string ErrorFormat {
            get {
                return ResourceManager.GetString("ErrorFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do W trybie HART.
        /// </summary>
        internal static string InConfigMode {
            get {
                return ResourceManager.GetString("InConfigMode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Odczyt tabeli pierwotnych zmiennych jednostek technicznych  (Function code: {0}: FC).
        /// </summary>
        internal static string ModbusCommand0Description {
            get {
                return ResourceManager.GetString("ModbusCommand0Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Odczyt rejestrów przetworników  (Function code: {0}: FC).
        /// </summary>
        internal static string ModbusCommand3Description {
            get {
                return ResourceManager.GetString("ModbusCommand3Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ciąg znaków podobny do Zapis rejestrów przetworników  (Function code: {0}: FC).
        /// </summary>
        internal static string ModbusCommand65Description {
            get {
                return ResourceManager.GetString("ModbusCommand65Description", resourceCulture);
            }
        }
    }
}
