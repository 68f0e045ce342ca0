/*
 * Checks the language layer. Setting LanguageMethods.CurrentCultureInfo is expected to keep a
 * supported culture, or fall back to US English, and to store a language number that
 * RegistryMethods reads from the current user's registry. The texts for operating modes, day names
 * and output state must match the chosen language. The four translation checks report nothing when
 * the resources are consistent.
 */
using System.Globalization;
using System.Linq;
using HomeControl.Constants.Enumerations;
using HomeControl.Helper;
using HomeControl.Languages;
using Xunit;

namespace HomeControl.Tests
{
    /// <summary>
    /// Shares a collection with the valve head tests so that culture and registry changes never run
    /// at the same time.
    /// </summary>
    [Collection("Registry and culture")]
    public class LanguagesTests
    {
        /// <summary>
        /// Czech saves 2, German 1 and US English 0. Austrian German is not kept: it falls back to
        /// US English and saves 0.
        /// </summary>
        [Theory]
        [InlineData(SupportedCultures.Cz, SupportedCultures.Cz, 2)]
        [InlineData(SupportedCultures.De, SupportedCultures.De, 1)]
        [InlineData(SupportedCultures.Us, SupportedCultures.Us, 0)]
        [InlineData(SupportedCultures.At, SupportedCultures.Us, 0)]
        public void ChosenLanguageIsKeptInRegistry(string chosen, string kept, int savedValue)
        {
            LanguageMethods.CurrentCultureInfo = new CultureInfo(chosen);

            Assert.Equal(kept, LanguageMethods.CurrentCultureInfo.Name);
            // Reads the real value under HKCU\Software\HomeControl, so this test changes the
            // current user's registry.
            Assert.Equal(savedValue, new RegistryMethods().GetLanguageValue());
        }

        [Theory]
        [InlineData(SupportedCultures.Cz, "Automatický režim|Dočasně vypnuto|Časová změna teploty|Ruční režim|Vypnuto", "Pondělí|Úterý|Středa|Čtvrtek|Pátek|Sobota|Neděle|Neděle|Neděle", "Vyp")]
        [InlineData(SupportedCultures.De, "Automatikbetrieb|Vorübergehend aus|Zeitweise Temperaturänderung|Handbetrieb|Ausgeschaltet", "Montag|Dienstag|Mittwoch|Donnerstag|Freitag|Samstag|Sonntag|Sonntag|Sonntag", "Aus")]
        [InlineData(SupportedCultures.Us, "Automatic mode|Temporarily off|Temperature change for a time|Manual mode|Switched off", "Monday|Tuesday|Wednesday|Thursday|Friday|Saturday|Sunday|Sunday|Sunday", "Off")]
        public void TextsComeInTheChosenLanguage(string culture, string modes, string days, string off)
        {
            LanguageMethods.CurrentCultureInfo = new CultureInfo(culture);

            Assert.Equal(modes, string.Join("|", new[] { OperatingModesEnum.IsAutomatic, OperatingModesEnum.IsTemporarilyOff,
                OperatingModesEnum.TimeTemperatureChange, OperatingModesEnum.IsManual, OperatingModesEnum.IsOff }.Select(GeneralTexts.OperatingModeDescription)));
            // Indices 7 and -1 lie outside 0 to 6 and, like index 6, give Sunday.
            Assert.Equal(days, string.Join("|", new[] { 0, 1, 2, 3, 4, 5, 6, 7, -1 }.Select(GeneralTexts.DayName)));
            // The check mark for an enabled output is the same in every language.
            Assert.Equal("√", GeneralTexts.OutputText(true));
            Assert.Equal(off, GeneralTexts.OutputText(false));
        }

        [Fact]
        public void TranslationChecksFindNoFault()
        {
            // Each check returns an empty string when it finds nothing to report.
            Assert.Equal("", LanguageMethods.CheckStringResourcesCount());
            Assert.Equal("", LanguageMethods.CheckDictionary());
            Assert.Equal("", new LanguageTestHelper().ValidateResourcesCount());
            Assert.Equal("", new LanguageTestHelper().ValidateDicitonary());
        }
    }
}
