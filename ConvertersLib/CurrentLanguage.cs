/*
 * Reports the current UI culture's two-letter language code, matched against localized enum
 * descriptions.
 */
using System.Globalization;

namespace ConvertersLib
{
    public static class CurrentLanguage
    {
        public static string Name
        {
            get { return CultureInfo.CurrentUICulture.TwoLetterISOLanguageName; }
        }
    }
}
