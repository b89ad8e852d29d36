// Stand-in for AbFlexTrans, the translation library: languages come from the *.lang files
// (key=value lines, UTF-8) beside the program.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using AbSettingsKeeper;

namespace AbFlexTrans
{
    public class AbFlexTrans
    {
        private List<LanguageInfo> languages;

        public List<LanguageInfo> AllLanguages
        {
            get
            {
                if (languages == null)
                {
                    List<LanguageInfo> list = new List<LanguageInfo>();
                    string[] files = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.lang");
                    Array.Sort(files, StringComparer.Ordinal);
                    foreach (string f in files)
                    {
                        list.Add(new LanguageInfo(f));
                    }
                    languages = list.OrderBy(l => l.LanguageId).ToList();
                }
                return languages;
            }
        }

        private LanguageInfo Find(string cultureName)
        {
            return AllLanguages.Find(l => l.LanguageCultureName == cultureName);
        }

        public LanguageInfo GetLanguage(SettingsKeeper keeper)
        {
            string name = keeper.GetValue("Language", "");
            return name == "" ? null : Find(name);
        }

        public LanguageInfo GetBestLanguageAutoGuess()
        {
            return Find(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
        }

        public LanguageInfo GetStandardLanguage()
        {
            return Find("en");
        }

        public void SaveLanguage(SettingsKeeper keeper, LanguageInfo language)
        {
            keeper.SetEntry("Language", language.LanguageCultureName);
        }
    }

    public class LanguageInfo
    {
        private readonly Dictionary<string, string> entries = new Dictionary<string, string>();
        private readonly HashSet<string> missing = new HashSet<string>();

        internal LanguageInfo(string file)
        {
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                int eq = line.IndexOf('=');
                if (line.Trim() == "" || line.StartsWith("#") || eq < 0)
                {
                    continue;
                }
                entries[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Replace("\\n", "\n");
            }
            LanguageName = Header("LanguageName");
            int id;
            int.TryParse(Header("LanguageId"), out id);
            LanguageId = id;
            LanguageCultureName = Header("LanguageCultureName");
            LanguageSubcultureName = Header("LanguageSubcultureName");
        }

        private string Header(string key)
        {
            string value;
            return entries.TryGetValue(key, out value) ? value.Trim() : "";
        }

        public string LanguageName { get; private set; }

        public int LanguageId { get; private set; }

        public string LanguageCultureName { get; private set; }

        public string LanguageSubcultureName { get; private set; }

        public string GetEntry(string key)
        {
            string value;
            if (entries.TryGetValue(key, out value))
            {
                return value;
            }
            lock (missing)
            {
                if (missing.Add(key))
                {
                    Console.Error.WriteLine("AbFlexTrans: no entry '" + key + "' in language " + LanguageCultureName);
                }
            }
            return key;
        }

        public override string ToString()
        {
            return LanguageName;
        }
    }
}
