/*
 * Language codes and culture accessors: UILanguage gives the two-letter ISO code of the calling
 * thread's UI culture, e.g. "de" for de-DE, to compare with the constants, and InvariantCulture
 * serves culture-independent parsing such as JsonSerializable's.
 */
namespace IxvaTor.Shared.Localization
{
    using System.Threading;

    public static class LocalizationInfo
    {
        public const string EnglishCode = "en";
        public const string GermanCode = "de";
        public const string FrenchCode = "fr";
        public const string RussianCode = "ru";

        public static string UILanguage => Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;

        public static System.Globalization.CultureInfo CurrentCulture => System.Globalization.CultureInfo.CurrentCulture;

        public static System.Globalization.CultureInfo InvariantCulture => System.Globalization.CultureInfo.InvariantCulture;
    }
}
