using System;
using System.Globalization;
using System.Linq;

namespace Lottery_C_Sharp
{
    /// <summary>
    /// Turns a language's English name, such as "English", into its culture identifier ("en").
    /// </summary>
    public class Translator
    {
        public static string LanguageEnumToIdentifier(string language)
        {
            CultureInfo culture = CultureInfo.GetCultures(CultureTypes.NeutralCultures)
                .FirstOrDefault(ci => string.Equals(ci.EnglishName, language, StringComparison.OrdinalIgnoreCase));
            return culture == null ? "" : culture.TwoLetterISOLanguageName;
        }
    }
}
