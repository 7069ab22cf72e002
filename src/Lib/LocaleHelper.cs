using System.Globalization;

namespace Lib
{
    public static class LocaleHelper
    {
        /// <summary>The user's language as a two-letter ISO code (e.g. "en").</summary>
        public static string GetLanguageCode() => CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
    }
}
