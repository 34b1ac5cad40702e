/*
 * Exercises the MutableLocalization singleton in three ways: translating a key through the
 * dictionary loaded for a locale, answering the key itself when nothing matches, and replacing a
 * locale's dictionary only with one of a later timestamp. Both tests share the singleton, so each
 * uses its own locale name.
 */
using System.Collections.Generic;
using Logic.Business;
using Model;
using Xunit;

namespace Tests.Logic
{
    public class LocalizationTests
    {
        /// <summary>
        /// Builds a dictionary with a single "Hello" entry for the given locale and timestamp.
        /// </summary>
        static RegionDictionary Dict(string locale, long timestamp, string value)
        {
            return new RegionDictionary { Locale = locale, Timestamp = timestamp, Translations = new Dictionary<string, string> { { "Hello", value } } };
        }

        [Fact]
        public void TranslateFindsTheRegionsTextOrAnswersTheKey()
        {
            MutableLocalization.Instance.AddDictionaries(new[] { Dict("PT", 100, "Olá") });
            // The extension resolves "Hello" to the PT text without being given a locale.
            Assert.Equal("Olá", "Hello"._Internationalize());
            // Locale lookup ignores case, so "pt" finds the "PT" dictionary. A missing key or an
            // unknown locale answers the key unchanged.
            Assert.Equal("Olá", MutableLocalization.Instance.Translate("Hello", "pt"));
            Assert.Equal("Bye", MutableLocalization.Instance.Translate("Bye", "PT"));
            Assert.Equal("Hello", MutableLocalization.Instance.Translate("Hello", "XX"));
        }

        [Fact]
        public void OnlyANewerDictionaryReplacesTheLoadedOne()
        {
            var l = MutableLocalization.Instance;
            l.AddDictionaries(new[] { Dict("T1", 200, "a") });
            // An equal timestamp (200) does not replace the dictionary, so "a" stays. A later one
            // (201) replaces it, and its timestamp is what GetLocalizationTimestamp then reports.
            l.AddDictionaries(new[] { Dict("T1", 200, "b") });
            Assert.Equal("a", l.Translate("Hello", "T1"));
            l.AddDictionaries(new[] { Dict("T1", 201, "c") });
            Assert.Equal("c", l.Translate("Hello", "T1"));
            Assert.Equal(201, l.GetLocalizationTimestamp("T1"));
        }
    }
}
