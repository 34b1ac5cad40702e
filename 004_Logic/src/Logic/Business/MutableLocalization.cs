/*
 * Holds one process-wide set of region translation dictionaries, keyed by each dictionary's
 * Locale. Downloaded dictionaries are merged through AddDictionaries, which keeps an existing
 * entry unless the incoming one has a later timestamp. Translate looks up keys against the
 * uppercased region and falls back to the key itself.
 */
using Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using Utilities;
using Logic;

namespace Logic.Business
{
    /// <summary>
    /// Classe de utilitário para possibilitar gestão central dos dicionários de tradução, suporta inicialização diferida.
    /// </summary>
    public sealed class MutableLocalization
    {
        private static MutableLocalization _instance;
        private static readonly object _objectLock;
        /// <summary>
        /// The static constructor builds the single instance and the lock object before any member
        /// is used.
        /// </summary>
        static MutableLocalization() { _instance = new MutableLocalization(); _objectLock = new object(); }
        private readonly Dictionary<string, RegionDictionary> _dictionaries = new Dictionary<string, RegionDictionary>();
        
        //impedir instanciacoes
        private MutableLocalization() { }

        /// <summary>
        /// A representação de um "client-side globalizer and localizer".
        /// </summary>
        public static MutableLocalization Instance
        {
            get { return _instance; }
        }

        internal RegionDictionary this[string regionName]
        {
            get { return _dictionaries[regionName]; }
            set { _dictionaries[regionName] = value; }
        }

        internal bool Contains(string region)
        {
            return _dictionaries.ContainsKey(region);
        }

        internal void Add(RegionDictionary dicto)
        {
            // Dictionary.Add throws on a locale that is already present, so callers check Contains
            // first, as InternalAddDictionaries does.
            _dictionaries.Add(dicto.Locale, dicto);
        }

        internal IEnumerable<RegionDictionary> GetDictionaries()
        {
            return _dictionaries.Values;
        }

        internal void InternalAddDictionaries(IEnumerable<RegionDictionary> newDictionaries)
        {
            // The merge runs under the shared lock, so concurrent callers of this method do not
            // interleave their check-then-add steps.
            lock (_objectLock)
            {
                foreach (var dicto in newDictionaries)
                {
                    if (Contains(dicto.Locale))
                    {
                        DateTime newlyDownloadedTimestamp = Converters.DateTimeFromUnixTimestampSeconds(dicto.Timestamp);
                        DateTime localeToReplaceTimestamp = Converters.DateTimeFromUnixTimestampSeconds(_dictionaries[dicto.Locale].Timestamp);

                        // Only a strictly later timestamp replaces the current dictionary. An
                        // existing 1000 against an incoming 2000 is replaced, while an incoming
                        // 1000 leaves the current dictionary in place.
                        if (newlyDownloadedTimestamp.CompareTo(localeToReplaceTimestamp) == 1)
                        {
                            ReplaceLocalization(dicto);
                        }
                    }
                    else
                    {
                        Add(dicto);
                    }
                }
            }
        }

        /// <summary>
        /// Substitui os conteudos de um "dicionario de localização" com os do "dicionario de localização" passado como argumento.
        /// </summary>
        /// <param name="dicto">NOVO dicionario.</param>
        /// <returns>Dicionario ANTIGO ("que estava lá antes").</returns>
        public RegionDictionary ReplaceLocalization(RegionDictionary dicto)
        {
            RegionDictionary old = _dictionaries[dicto.Locale];
            _dictionaries[dicto.Locale] = dicto;
            return old;
        }

        public IEnumerable<KeyValuePair<string, string>> GetSerializedDictionaries()
        {
            // Lazy: each dictionary is serialized to JSON only as the caller enumerates.
            foreach (var dicto in GetDictionaries())
                yield return new KeyValuePair<string, string>(dicto.Locale, Newtonsoft.Json.JsonConvert.SerializeObject(dicto));
        }

        public void AddDictionaries(IEnumerable<RegionDictionary> dictos)
        {
            InternalAddDictionaries(dictos);
        }

        public IEnumerable<string> AvailableRegions { get { return _dictionaries.Keys; } }

        public long GetLocalizationTimestamp(string twoLetterISORegionName)
        {
            if (Contains(twoLetterISORegionName))
            {
                return _dictionaries[twoLetterISORegionName].Timestamp;
            }
            // Returns 0 when no dictionary is held for the region. The lookup here is
            // case-sensitive, unlike Translate.
            return 0;
        }
        
        public string Translate(string toTranslate, string twoLetterISORegionName = "PT")
        {
            try
            {
                // The region is uppercased, so "pt" finds a dictionary stored under "PT". A
                // missing region, a null region or any failure of the key lookup lands in the
                // catch, and the key is returned unchanged.
                return this[twoLetterISORegionName.ToUpper()].Translations[toTranslate];
            }
            catch (Exception ex) { }
            return toTranslate;
        }
    }
}
