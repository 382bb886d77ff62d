/*
 * Extends DBStore with runtime language selection. GetCurLanguage prefers a saved PlayerPrefs
 * value over the system language and falls back to the first configured language. LoadLanguage
 * passes that choice to a handler map built in the constructor, which copies the matching
 * per-language table into mLanguageDic. It may then point commonFont at the font listed at the
 * same index. Loading is skipped while mLanguageDic holds any entry, so switching languages needs
 * it emptied first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SanGuo.DB
{
    public class DBStoreEx : DBStore
    {
        /// <summary>
        /// Languages the game offers; the default holds only Chinese, and the first entry is the
        /// fallback in GetCurLanguage.
        /// </summary>
        public List<SystemLanguage> languages = new List<SystemLanguage> { SystemLanguage.Chinese};
        public List<UIFont> languageFonts = new List<UIFont> { };
        public UIFont commonFont;

        /// <summary>
        /// PlayerPrefs key whose int value, when present, replaces the system language as the
        /// starting choice.
        /// </summary>
        public static string PrefsLanKey = "UserLanguage";

        Dictionary<SystemLanguage, HandleLanguageLoad> mHandleLanguageLoadDic;

        public DBStoreEx()
        {
            // Only these four languages have loaders; a chosen language missing from this map
            // leaves mLanguageDic empty.
            mHandleLanguageLoadDic = new Dictionary<SystemLanguage, HandleLanguageLoad>() 
            {
                {SystemLanguage.Chinese,LoadLanguageCN},
                {SystemLanguage.English,LoadLanguageEN},
                {SystemLanguage.Thai,LoadLanguageTA},
                {SystemLanguage.Vietnamese,LoadLanguageVT}
            };
        }

        public override bool LoadLanguage()
        {
            if (mLanguageDic.Count == 0)
            {
                Debug.Log("DBStoreEx LoadLanguage ");

                string paf = dbPath + "Language";

                mLanguageDic.Clear();

                // Example: system language English, no saved key and languages {Chinese} gives
                // Chinese, because English is not configured.
                int curLanguage = GetCurLanguage();
                // 读配置的语言码表
                if (mHandleLanguageLoadDic.ContainsKey((SystemLanguage)curLanguage))
                {
                    // The path and code are passed along, but the handlers shown ignore both and
                    // read through the typed LoadLanguage methods.
                    mHandleLanguageLoadDic[(SystemLanguage)curLanguage](paf, curLanguage);

                    // languageFonts is read at the same index as languages. A language with no
                    // font entry there keeps commonFont as it is.
                    for (int i = 0; i < languages.Count; i++)
                    {
                        if ((int)languages[i] == curLanguage)
                        {
                            if (commonFont != null && i < languageFonts.Count && languageFonts[i]!=null)
                            {
                                commonFont.replacement = languageFonts[i];
                            }

                            // Stops at the first match, so a language listed twice uses the font
                            // at its first index.
                            break;
                        }
                    }
                }
            }
            return true;
        }
        public delegate void HandleLanguageLoad(string pfile, int curLanguage);


        public int GetCurLanguage()
        {
            int curLanguage = (int)Application.systemLanguage;
            //玩家设置了用户语言?如果设置了就直接取
            if (PlayerPrefs.HasKey(PrefsLanKey))
            {
                curLanguage = PlayerPrefs.GetInt(PrefsLanKey);
            }

            // 配置的语言列表没有则默认取第一个
            if (!languages.Contains((SystemLanguage)curLanguage) && languages.Count > 0)
            {
                // With an empty languages list no fallback happens and the saved or system code is
                // returned unchanged.
                curLanguage = (int)languages[0];
            }

            return curLanguage;
        }

        #region 多语言

        /// <summary>
        /// Copies each Chinese row into a new Language under the same key; Dictionary.Add throws if
        /// mLanguageDic already holds that key.
        /// </summary>
        void LoadLanguageCN(string pfile, int curLanguage)
        {
            LoadLanguageCN();
            Dictionary<string, LanguageCN> tmpDic = LanguageCNDic();
            foreach (string vKey in tmpDic.Keys)
            {
                Language language = new Language();
                language.Value = tmpDic[vKey].Value;
                language.Key = vKey;
                mLanguageDic.Add(vKey, language);
            }

            tmpDic.Clear();
            tmpDic = null;
        }
        /// <summary>
        /// Same copying as LoadLanguageCN, for the English table.
        /// </summary>
        void LoadLanguageEN(string pfile, int curLanguage)
        {
            LoadLanguageEN();
            Dictionary<string, LanguageEN> tmpDic = LanguageENDic();
            foreach (string vKey in tmpDic.Keys)
            {
                Language language = new Language();
                language.Value = tmpDic[vKey].Value;
                language.Key = vKey;
                mLanguageDic.Add(vKey, language);
            }

            tmpDic.Clear();
            tmpDic = null;
        }
        /// <summary>
        /// Same copying as LoadLanguageCN, for the Thai table.
        /// </summary>
        void LoadLanguageTA(string pfile, int curLanguage)
        {
            LoadLanguageTA();
            Dictionary<string, LanguageTA> tmpDic = LanguageTADic();
            foreach (string vKey in tmpDic.Keys)
            {
                Language language = new Language();
                language.Value = tmpDic[vKey].Value;
                language.Key = vKey;
                mLanguageDic.Add(vKey, language);
            }

            tmpDic.Clear();
            tmpDic = null;
        }
        /// <summary>
        /// Same copying as LoadLanguageCN, for the Vietnamese table.
        /// </summary>
        void LoadLanguageVT(string pfile, int curLanguage)
        {
            LoadLanguageVT();
            Dictionary<string, LanguageVT> tmpDic = LanguageVTDic();
            foreach (string vKey in tmpDic.Keys)
            {
                Language language = new Language();
                language.Value = tmpDic[vKey].Value;
                language.Key = vKey;
                mLanguageDic.Add(vKey, language);
            }

            tmpDic.Clear();
            tmpDic = null;
        }

        #endregion

    }

}
