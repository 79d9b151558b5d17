/*
 * Checks SetupUi's translation lookup, language code normalising, ini language reading and list
 * labels. The fallback test adds a temporary row to the private _t table and removes it in finally
 * so later tests see the normal table.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace WireCamSetup.Tests
{
    public class SetupUiTests
    {
        [Fact]
        public void T_falls_back_from_current_to_english_to_polish_to_the_key()
        {
            var table = Priv.Get<Dictionary<string, Dictionary<string, string>>>(typeof(SetupUi), "_t");
            // The de cell is empty, so the lookup must treat an empty text as missing and move on
            // to en.
            table["test.row"] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "de", "" }, { "en", "E" }, { "pl", "P" } };
            try
            {
                SetupUi.Set("de");
                Assert.Equal("Weiter", SetupUi.T("next"));
                Assert.Equal("E", SetupUi.T("test.row"));
                table["test.row"].Remove("en");
                // With en removed, Polish is the next fallback.
                Assert.Equal("P", SetupUi.T("test.row"));
                // An unknown key comes back as the key itself.
                Assert.Equal("test.none", SetupUi.T("test.none"));
            }
            finally
            {
                table.Remove("test.row");
            }
        }

        [Fact]
        public void Set_maps_aliases_and_regions_and_ignores_unknown_codes()
        {
            // Aliases ua and cz become uk and cs, nb becomes en, and de-AT drops its region.
            SetupUi.Set("ua");
            Assert.Equal("uk", SetupUi.Current);
            SetupUi.Set("cz");
            Assert.Equal("cs", SetupUi.Current);
            SetupUi.Set("nb");
            Assert.Equal("en", SetupUi.Current);
            SetupUi.Set("de-AT");
            Assert.Equal("de", SetupUi.Current);
            // it is not a supported code, so neither it nor null changes Current from de.
            SetupUi.Set("it");
            SetupUi.Set(null);
            Assert.Equal("de", SetupUi.Current);
        }

        [Fact]
        public void ReadIniLanguage_takes_the_first_supported_language_line()
        {
            using (var d = new TempDir())
            {
                // Language=it is skipped as unsupported; the next line, despite its spaces,
                // lower-case key and UA, maps to uk and wins over the later pl.
                string ini = d.File("WireCam.ini", "[Main]\r\nLanguage=it\r\nTheme=dark\r\n  language=UA \r\nLanguage=pl\r\n");
                Assert.Equal("uk", SetupUi.ReadIniLanguage(ini));
                Assert.Null(SetupUi.ReadIniLanguage(d["missing.ini"]));
            }
        }

        [Fact]
        public void ListLabel_adds_the_translated_name_only_when_it_differs()
        {
            SetupUi.Set("de");
            // Under de, Polski gets its German name in brackets, Deutsch needs none, and Italiano
            // is left bare.
            Assert.Equal("Polski (Polnisch)", SetupUi.ListLabel(new SetupLang("pl", "Polski")));
            Assert.Equal("Deutsch", SetupUi.ListLabel(new SetupLang("de", "Deutsch")));
            Assert.Equal("Italiano", SetupUi.ListLabel(new SetupLang("it", "Italiano")));
        }
    }
}
