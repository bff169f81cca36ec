/*
 * Decrypts XML configuration files and serves two kinds of data from them: UI text per language,
 * and statistic definitions per stake. A shared static language code is written by
 * SetCurrentLanguage and read by GetCurrentLanguage, and it picks which text LookupTranslation
 * returns; Translate falls back to English by briefly switching that code. LoadStakeStats decrypts
 * a stats file, gets its entry keys from GetStakeNames, and reads every field through GetXmlValue,
 * which chooses an XML section by stake level. The static constructor only sets English and
 * creates an empty translation map, so lookups return empty text or the key until LoadTranslations
 * has run.
 */
using LeakBuster.Common.Log;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

using HandStatistics = StatResults.HandStatistics;
using Languages = ZalvoTra.Config.Translations.Languages;
using MostPlayedStakeLevel = LeakBuster.Models.MostPlayedStakeLevel;
using StringTable = StringLookup.StringTable;

namespace Localization
{
    internal class ConfigStore
    {
        /// <summary>
        /// Holds a language code string, not the enum. It must stay non-null because
        /// LookupTranslation uses it as a dictionary key. TryGetValue would throw on null, and only
        /// table strings are ever stored here.
        /// </summary>
        internal static string currentLanguageCode;
        /// <summary>
        /// Outer key is a translation entry's key; the inner dictionary maps a language code to
        /// that entry's text. Only LoadTranslations fills it.
        /// </summary>
        private static ConcurrentDictionary<string, Dictionary<string, string>> translations;
        public static Dictionary<string, HandStatistics> LowStakesStats;
        public static Dictionary<string, HandStatistics> MidStakesStats;
        public static Dictionary<string, HandStatistics> HighStakesStats;
        public static Dictionary<string, HandStatistics> PlayerStatsCache;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Languages GetCurrentLanguage()
        {
            // Maps the stored code back to the enum by comparing it with the same table strings
            // SetCurrentLanguage writes. The checks run in order, and the first match wins.
            string languageCode = currentLanguageCode;
            if (languageCode == StringTable.Lookup(42442))
            {
                return Languages.English;
            }
            if (languageCode == StringTable.Lookup(42450))
            {
                return Languages.Spanish;
            }
            if (languageCode == StringTable.Lookup(42460))
            {
                return Languages.Italian;
            }
            if (languageCode == StringTable.Lookup(42470))
            {
                return Languages.Russian;
            }
            if (languageCode == StringTable.Lookup(42480))
            {
                return Languages.French;
            }
            if (languageCode == StringTable.Lookup(42490))
            {
                return Languages.German;
            }
            if (languageCode == StringTable.Lookup(42506))
            {
                return Languages.Dutch;
            }

            // Any code matching none of the seven, including one set elsewhere through the
            // internal field, is reported as English.
            return Languages.English;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCurrentLanguage(Languages language)
        {
            // An enum value outside these seven cases falls through and leaves currentLanguageCode
            // unchanged.
            switch (language)
            {
                case Languages.English:
                    currentLanguageCode = StringTable.Lookup(42442);
                    break;
                case Languages.Spanish:
                    currentLanguageCode = StringTable.Lookup(42450);
                    break;
                case Languages.Italian:
                    currentLanguageCode = StringTable.Lookup(42460);
                    break;
                case Languages.Russian:
                    currentLanguageCode = StringTable.Lookup(42470);
                    break;
                case Languages.French:
                    currentLanguageCode = StringTable.Lookup(42480);
                    break;
                case Languages.German:
                    currentLanguageCode = StringTable.Lookup(42490);
                    break;
                case Languages.Dutch:
                    currentLanguageCode = StringTable.Lookup(42506);
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void LoadTranslations()
        {
            // The file is expected to hold entry elements, each with nested language elements. The
            // entry's attribute gives the key, each language element's attribute gives the code,
            // and its inner text is the translation. One try wraps the whole load, so the first
            // exception stops it, but entries already added stay.
            try
            {
                var xmlDocument = new XmlDocument();
                // DecryptFileContents returns null after its own failure. LoadXml then throws, the
                // catch below logs it, and translations stays as it was.
                xmlDocument.LoadXml(DecryptFileContents(GetTranslationsPath(), StringTable.Lookup(42520)));
                // GetElementsByTagName matches descendants at any depth, not only direct children,
                // so nested elements with the same name are also read as entries.
                foreach (XmlElement entryElement in xmlDocument.GetElementsByTagName(StringTable.Lookup(42540)))
                {
                    var dictionary = new Dictionary<string, string>();
                    foreach (XmlElement languageElement in entryElement.GetElementsByTagName(StringTable.Lookup(42554)))
                    {
                        // Dictionary.Add throws when one entry repeats a language code. That
                        // aborts the rest of the load and skips this entry.
                        dictionary.Add(languageElement.GetAttribute(StringTable.Lookup(744)), languageElement.InnerText);
                    }
                    // TryAdd keeps the first entry for a key and silently ignores later ones,
                    // including those from calling LoadTranslations again.
                    translations.TryAdd(entryElement.GetAttribute(StringTable.Lookup(42580)), dictionary);
                }
            }
            catch (Exception e) { LBLogExtensions.Error(LogProvider.Log, typeof(ConfigStore), StringTable.Lookup(42588), e); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string[] GetSupportedLanguages()
        {
            // Builds a new seven-element array on every call, so callers may modify the result
            // freely.
            return new string[]
            {
                StringTable.Lookup(42672),
                StringTable.Lookup(42690),
                StringTable.Lookup(42708),
                StringTable.Lookup(42726),
                StringTable.Lookup(42744),
                StringTable.Lookup(42760),
                StringTable.Lookup(42776)
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string TranslateForLanguage(string key, Languages language)
        {
            // Saves the enum rather than the raw code, so an unrecognized code is restored as the
            // English code. The shared field holds the requested language only while Translate
            // runs.
            Languages previousLanguage = GetCurrentLanguage();
            SetCurrentLanguage(language);
            string translation = Translate(key);
            SetCurrentLanguage(previousLanguage);
            return translation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string Translate(string key)
        {
            // Missing or whitespace-only text in a non-English language is retried in English. For
            // example, with German current and only English text stored, the first lookup gives
            // empty and the English text is returned. The recursion ends because the nested call
            // runs with English current, which makes the condition false.
            string translation = LookupTranslation(key, returnKeyIfMissing: false);
            if (string.IsNullOrWhiteSpace(translation) && GetCurrentLanguage() != Languages.English)
            {
                translation = TranslateForLanguage(key, Languages.English);
            }
            return translation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string LookupTranslation(string key, bool returnKeyIfMissing)
        {
            // A null key yields empty text even when returnKeyIfMissing is true, because it
            // returns before that flag is checked.
            if (key == null)
            {
                return string.Empty;
            }
            // Succeeds only when the key exists and it also has text for the current code. Either
            // miss falls through to the flag.
            if (translations.TryGetValue(key, out var textsByLanguage) && textsByLanguage.TryGetValue(currentLanguageCode, out var translation))
            {
                return translation;
            }

            if (returnKeyIfMissing)
            {
                return key;
            }

            return string.Empty;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReadEncryptedFile(string path)
        {
            // Uses the same table key that every other decrypting call in this class passes.
            return DecryptFileContents(path, StringTable.Lookup(42520));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string DecryptFileContents(string path, string key)
        {
            // The ASCII bytes of key become both the DES key and the IV. DES needs exactly 8
            // bytes, so a key of another length throws here, and the method logs it and returns
            // null.
            FileStream fileStream = null;
            try
            {
                fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
                ICryptoTransform transform = new DESCryptoServiceProvider
                {
                    Key = Encoding.ASCII.GetBytes(key),
                    IV = Encoding.ASCII.GetBytes(key)
                }.CreateDecryptor();
                // StreamReader defaults to UTF-8, which matches the bytes EncryptToFile writes.
                // Closing the reader also closes the CryptoStream and the file stream. The later
                // Close in finally then finds an already closed stream, which Close allows.
                var streamReader = new StreamReader(new CryptoStream(fileStream, transform, CryptoStreamMode.Read));
                var result = streamReader.ReadToEnd();
                streamReader.Close();
                return result;
            }
            catch (Exception e) { LBLogExtensions.Error(LogProvider.Log, typeof(ConfigStore), StringTable.Lookup(42790) + path, e); }
            finally { fileStream?.Close(); }
            // Reached only after a caught exception, so callers get null rather than partial text.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EncryptToFile(string path, string content)
        {
            FileStream fileStream = null;
            try
            {
                // FileMode.Create truncates an existing file at once. If setting up the transform
                // throws after this, the file stays empty.
                fileStream = new FileStream(path, FileMode.Create, FileAccess.Write);
                ICryptoTransform transform = new DESCryptoServiceProvider
                {
                    Key = Encoding.ASCII.GetBytes(StringTable.Lookup(42520)),
                    IV = Encoding.ASCII.GetBytes(StringTable.Lookup(42520))
                }.CreateEncryptor();
                // FlushFinalBlock writes the last padded block; without it the file would fail to
                // decrypt. Disposing the CryptoStream also closes fileStream.
                using (var cryptoStream = new CryptoStream(fileStream, transform, CryptoStreamMode.Write))
                {
                    var bytes = Encoding.UTF8.GetBytes(content);
                    cryptoStream.Write(bytes, 0, bytes.Length);
                    cryptoStream.Flush();
                    cryptoStream.FlushFinalBlock();
                }
                return;
            }
            catch (Exception e) { LBLogExtensions.Error(LogProvider.Log, typeof(ConfigStore), StringTable.Lookup(42840) + path, e); }
            finally { fileStream?.Close(); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Dictionary<string, HandStatistics> LoadStakeStats(bool extended, MostPlayedStakeLevel stakeLevel)
        {
            // A key whose required fields fail to parse is logged and left out. Errors inside a
            // distribution field are logged but keep the key. Decrypt or XML errors at the top are
            // not caught here and reach the caller.
            var dictionary = new Dictionary<string, HandStatistics>();
            string xml = DecryptFileContents(extended ? GetExtendedStatsPath() : GetStatsPath(),
                StringTable.Lookup(42520));
            var document = new XmlDocument();
            document.LoadXml(xml);
            // GetStakeNames decrypts and parses the same file a second time. With includeAll false
            // it drops the first three names.
            var keys = new List<string>(GetStakeNames(extended, false));
            int order = 0;
            if (extended)
            {
                // In extended mode each stake name is joined to each of the six suffixes by the
                // separator, in stake-major order. For example, names A and B give A plus
                // separator plus each suffix first, then the same six for B, so twelve keys.
                var suffixedKeys = new List<string>();
                string[] suffixes = {
                            StringTable.Lookup(27014),
                            StringTable.Lookup(27040),
                            StringTable.Lookup(26952),
                            StringTable.Lookup(26966),
                            StringTable.Lookup(26982),
                            StringTable.Lookup(26998)
                        };
                foreach (string stakeName in keys)
                {
                    foreach (string suffix in suffixes)
                    {
                        suffixedKeys.Add(stakeName + StringTable.Lookup(21282) + suffix);
                    }
                }
                keys = suffixedKeys;
            }
            // Invariant culture makes "0.5" parse as one half whatever the machine's regional
            // settings are.
            CultureInfo culture = CultureInfo.InvariantCulture;
            foreach (string key in keys)
            {
                try
                {
                    // GetXmlValue returns empty text for a missing node or attribute, and
                    // double.Parse of empty text throws FormatException. So any missing required
                    // number sends the key to the outer catch and drops it.
                    var stats = new HandStatistics
                    {
                        Name = GetXmlValue(document, stakeLevel, key, StringTable.Lookup(42890)),
                        Description = GetXmlValue(document, stakeLevel, key, StringTable.Lookup(42950)),
                        MinValue = double.Parse(GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43008)), culture),
                        MaxValue = double.Parse(GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43018)), culture),
                        AverageValue = double.Parse(GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43030)), culture),
                        LowThreshold = double.Parse(GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43042)), culture),
                        HighThreshold = double.Parse(GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43064)), culture),
                        LowWarningThreshold = double.Parse(GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43084)), culture),
                        HighWarningThreshold = double.Parse(GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43106)), culture),
                    };
                    // The four alternate thresholds are optional. Empty text copies the matching
                    // primary value, so a missing alternate low gives AltLowThreshold equal to
                    // LowThreshold.
                    string altLowThresholdText = GetXmlValue(document, stakeLevel, key,
                        StringTable.Lookup(43126));
                    stats.AltLowThreshold = (string.IsNullOrEmpty(altLowThresholdText) ? stats.LowThreshold : double.Parse(altLowThresholdText, culture));
                    string altHighThresholdText = GetXmlValue(document, stakeLevel, key,
                        StringTable.Lookup(43148));
                    stats.AltHighThreshold = (string.IsNullOrEmpty(altHighThresholdText) ? stats.HighThreshold : double.Parse(altHighThresholdText, culture));
                    string altLowWarningThresholdText = GetXmlValue(document, stakeLevel, key,
                        StringTable.Lookup(43168));
                    stats.AltLowWarningThreshold = (string.IsNullOrEmpty(altLowWarningThresholdText) ? stats.LowWarningThreshold : double.Parse(altLowWarningThresholdText, culture));
                    string altHighWarningThresholdText = GetXmlValue(document, stakeLevel, key,
                        StringTable.Lookup(43190));
                    stats.AltHighWarningThreshold = (string.IsNullOrEmpty(altHighWarningThresholdText) ? stats.HighWarningThreshold : double.Parse(altHighWarningThresholdText, culture));
                    stats.ChartMinimum = double.Parse(GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43210)), culture);
                    stats.ChartMaximum = double.Parse(GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43232)), culture);
                    stats.ChartStep = double.Parse(GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43252)), culture);
                    stats.MinimumSample = double.Parse(GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43274)), culture);
                    stats.Weight = double.Parse(GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43294)), culture);
                    stats.ScaleFactor = double.Parse(GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43312)), culture);
                    stats.Offset = double.Parse(GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43330)), culture);
                    stats.Precision = double.Parse(GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43348)), culture);
                    stats.Category = GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43366));
                    stats.LowText = GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43392));
                    stats.HighText = GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43430));
                    stats.NormalText = GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43466));
                    stats.Formula = GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43490));
                    stats.Tooltip = GetXmlValue(document, stakeLevel, key, StringTable.Lookup(43526));
                    // Comma-separated integers. Blank or non-numeric pieces and repeats are
                    // skipped, so "3,,5,3" adds 3 and 5. An absent field splits to one empty
                    // string and adds nothing.
                    string[] idTexts = (GetXmlValue(document, stakeLevel, key,
                        StringTable.Lookup(43560))).Split(new char[1]
                    {
                                ','
                    });
                    foreach (string relatedIdText in idTexts)
                    {
                        int relatedId;
                        if (int.TryParse(relatedIdText, out relatedId) && !stats.RelatedIds.Contains(relatedId))
                        {
                            stats.RelatedIds.Add(relatedId);
                        }
                    }
                    idTexts = (GetXmlValue(document, stakeLevel, key,
                            StringTable.Lookup(43588))).Split(new char[1]
                        {
                                ','
                        });
                    foreach (string dependentIdText in idTexts)
                    {
                        int dependentId;
                        if (int.TryParse(dependentIdText, out dependentId) && !stats.DependentIds.Contains(dependentId))
                        {
                            stats.DependentIds.Add(dependentId);
                        }
                    }
                    // Key is set before the distributions are parsed because ParseDistribution's
                    // log messages include stats.Key.
                    stats.Key = key;
                    // Each call fills one values list and one points list. ParseDistribution
                    // catches its own errors, so a bad distribution leaves that pair partly filled
                    // or empty but still stores the entry.
                    ParseDistribution(StringTable.Lookup(43614),
                            stats.Distribution1Values, stats.Distribution1Points);
                    ParseDistribution(StringTable.Lookup(43640),
                            stats.Distribution2Values, stats.Distribution2Points);
                    ParseDistribution(StringTable.Lookup(43666),
                            stats.Distribution3Values, stats.Distribution3Points);
                    ParseDistribution(StringTable.Lookup(43684),
                            stats.Distribution4Values, stats.Distribution4Points);
                    ParseDistribution(StringTable.Lookup(43702),
                            stats.Distribution5Values, stats.Distribution5Points);
                    ParseDistribution(StringTable.Lookup(43720),
                            stats.Distribution6Values, stats.Distribution6Points);
                    // StakeName is the text before the first separator. Requiring separatorIndex > 0 means a
                    // key that starts with the separator, or has none, keeps the whole key.
                    int separatorIndex = key.IndexOf(StringTable.Lookup(21282));
                    if (separatorIndex > 0)
                    {
                        stats.StakeName = key.Substring(0, separatorIndex);
                    }
                    else
                    {
                        stats.StakeName = key;
                    }
                    // order advances only after every field has parsed, so Order numbers just the
                    // stored entries, with no gaps left by skipped ones.
                    stats.Order = order++;
                    // Keys are unique only if the stake name list has no repeats. Add throws on a
                    // duplicate, which is caught by the outer catch.
                    dictionary.Add(key, stats);

                    // Parses text in the shape "values~points". For example, "1,2~0_5,10_7" gives
                    // values 1 and 2 and points (0,5) and (10,7). It captures document,
                    // stakeLevel, key, culture and stats from the loop iteration that calls it.
                    void ParseDistribution(string field, List<double> values, List<double[]> points)
                    {
                        try
                        {
                            string raw = GetXmlValue(document, stakeLevel, key, field);
                            if (!string.IsNullOrEmpty(raw))
                            {
                                // Without a '~', IndexOf gives -1 and Substring throws. The
                                // field-level catch then logs it, and neither list gets anything.
                                string[] valueItems = (raw.Substring(0, raw.IndexOf('~'))).Trim().Split(new char[1]
                                    {
                                            ','
                                    });
                                foreach (string valueItem in valueItems)
                                {
                                    if (!string.IsNullOrEmpty(valueItem))
                                    {
                                        // A value that fails to parse aborts the rest of this
                                        // field. Values added before it stay, and no points are
                                        // read.
                                        values.Add(double.Parse(valueItem, culture));
                                    }
                                }
                                // Everything after the first '~' is the point list. Each
                                // comma-separated item is one pair.
                                string[] pointItems = (raw.Substring(raw.IndexOf('~') + 1)).Trim().Split(new char[1]
                                    {
                                            ','
                                    });
                                foreach (string pointItem in pointItems)
                                {
                                    if (!string.IsNullOrEmpty(pointItem))
                                    {
                                        try
                                        {
                                            // An item without '_' leaves parts one element long,
                                            // and parts[1] throws. Only that point is skipped and
                                            // logged; the rest still parse.
                                            string[] parts = pointItem.Split(new char[1]
                                                {
                                                    '_'
                                                });
                                            points.Add(new double[2]
                                            {
                                                double.Parse(parts[0], culture),
                                                double.Parse(parts[1], culture)
                                            });
                                        }
                                        catch (Exception pointError) { LBLogExtensions.Error(LogProvider.Log, typeof(ConfigStore),
                                            StringTable.Lookup(44088) + stats.Key +
                                            StringTable.Lookup(44124) + field +
                                            StringTable.Lookup(44130) + pointItem, pointError); }
                                    }
                                }
                            }
                        }
                        catch (Exception fieldError) { LBLogExtensions.Error(LogProvider.Log, typeof(ConfigStore),
                            StringTable.Lookup(44088) + stats.Key +
                            StringTable.Lookup(44124) + field, fieldError); }
                    }
                }
                catch (Exception ex) { LBLogExtensions.Error(LogProvider.Log, typeof(ConfigStore), "", ex); }
            }
            // May hold fewer entries than there were keys, because failed keys are skipped.
            return dictionary;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] GetStakeNames(bool extended, bool includeAll)
        {
            string xml = DecryptFileContents(extended ? GetExtendedStatsPath() : GetStatsPath(),
                StringTable.Lookup(42520));
            var xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(xml);
            // Reads one comma-separated list from a fixed entry and field in the section used for
            // Unknown. An absent value splits to a single empty string.
            string[] stakeNames = GetXmlValue(xmlDocument, MostPlayedStakeLevel.Unknown,
                StringTable.Lookup(43738),
                StringTable.Lookup(43756)).Split(new char[1] { ',' });
            if (includeAll)
            {
                return stakeNames;
            }

            // With includeAll false, the first three names are dropped. For example, "a,b,c,d,e"
            // gives d and e, and fewer than four names gives an empty array.
            return stakeNames.Skip(3).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetXmlValue(XmlDocument document, MostPlayedStakeLevel stakeLevel, string entry, string field)
        {
            string section;
            // Unknown and HigherThanNL25 read from one section; every other stake level reads from
            // the other.
            switch (stakeLevel)
            {
                case MostPlayedStakeLevel.Unknown:
                case MostPlayedStakeLevel.HigherThanNL25:
                    section = StringTable.Lookup(43786);
                    break;
                default:
                    section = StringTable.Lookup(43772);
                    break;
            }
            // Entry and field are joined into the XPath text exactly as given, so they must not
            // contain characters that make the expression invalid, or SelectSingleNode throws.
            string xpath = StringTable.Lookup(43796) + section + StringTable.Lookup(43878) + entry + StringTable.Lookup(43918) + field + StringTable.Lookup(43958);
            // SelectSingleNode returns only the first match, so a duplicated entry/field pair
            // reads the earlier node.
            XmlNode xmlNode = document.DocumentElement.SelectSingleNode(xpath);
            if (xmlNode == null)
            {
                return string.Empty;
            }

            // Both a missing node and a missing attribute give empty text. Callers treat that
            // either as an absent optional value or as a parse error.
            XmlAttribute xmlAttribute = xmlNode.Attributes[StringTable.Lookup(43966)];
            if (xmlAttribute == null)
            {
                return string.Empty;
            }

            return xmlAttribute.Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetExtendedStatsPath()
        {
            // All three file paths share one base directory lookup and differ only by file name.
            return Path.Combine(StringTable.Lookup(43980), StringTable.Lookup(43998));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetStatsPath()
        {
            return Path.Combine(StringTable.Lookup(43980), StringTable.Lookup(44028));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetTranslationsPath()
        {
            return Path.Combine(StringTable.Lookup(43980), StringTable.Lookup(44052));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ConfigStore()
        {
            // Runs before any static member is used. English is set so that currentLanguageCode is
            // non-null for the first LookupTranslation, and the map is created empty for
            // LoadTranslations to fill.
            currentLanguageCode = StringTable.Lookup(42442);
            translations = new ConcurrentDictionary<string, Dictionary<string, string>>();
        }
    }
}
