/*
 * Lists the user interface languages as static instances, each with a culture code and a localized
 * display name. It also indexes them by culture code in List.
 */
using Renraro.Localization;
using System.Collections.Generic;

namespace Renraro.Model
{
    public class UserInterfaceLanguage
    {
        public string Culture { get; set; }
        public string Name { get; set; }

        public UserInterfaceLanguage() { }

        /// <summary>
        /// Each Name is computed once, when the type is first initialized, and is not read from LOC
        /// again afterwards.
        /// </summary>
        public static readonly UserInterfaceLanguage Danish = new UserInterfaceLanguage { Culture = "da", Name = LOC.TEXT(LOC.ID.APP_DANISH) };
        public static readonly UserInterfaceLanguage Dutch = new UserInterfaceLanguage { Culture = "nl", Name = LOC.TEXT(LOC.ID.APP_DUTCH) };
        public static readonly UserInterfaceLanguage English = new UserInterfaceLanguage { Culture = "en", Name = LOC.TEXT(LOC.ID.APP_ENGLISH) };
        public static readonly UserInterfaceLanguage French = new UserInterfaceLanguage { Culture = "fr", Name = LOC.TEXT(LOC.ID.APP_FRENCH) };
        public static readonly UserInterfaceLanguage German = new UserInterfaceLanguage { Culture = "de", Name = LOC.TEXT(LOC.ID.APP_GERMAN) };
        public static readonly UserInterfaceLanguage Italian = new UserInterfaceLanguage { Culture = "it", Name = LOC.TEXT(LOC.ID.APP_ITALIAN) };
        public static readonly UserInterfaceLanguage Spanish = new UserInterfaceLanguage { Culture = "es", Name = LOC.TEXT(LOC.ID.APP_SPANISH) };
        public static readonly UserInterfaceLanguage ChineseSimplified = new UserInterfaceLanguage { Culture = "zh-hans", Name = LOC.TEXT(LOC.ID.APP_CHINESE_SIMPLIFIED) };

        /// <summary>
        /// Static initializers run in text order, so this dictionary is built after the eight
        /// instances exist. Moving it above them would make Culture throw on a null. Keys use the
        /// default comparer, which is case-sensitive, so "zh-hans" is found but "zh-Hans" is not. A
        /// duplicate culture would make the type initializer throw.
        /// </summary>
        public static Dictionary<string, UserInterfaceLanguage> List = new Dictionary<string, UserInterfaceLanguage>()
        {
            { Danish.Culture, Danish },
            { Dutch.Culture, Dutch },
            { English.Culture, English },
            { French.Culture, French },
            { German.Culture, German },
            { Italian.Culture, Italian },
            { Spanish.Culture, Spanish },
            { ChineseSimplified.Culture, ChineseSimplified }
        };
    }
}
