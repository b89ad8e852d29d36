// Stand-in for AbSettingsKeeper: keeps key=value settings in
// ApplicationData/<productName>/settings, written on every SetEntry.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace AbSettingsKeeper.Managers
{
    public enum ManagerType
    {
        File
    }
}

namespace AbSettingsKeeper
{
    public class SettingsKeeper
    {
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private readonly string file;

        internal string FolderPath { get; private set; }

        public SettingsKeeper(Managers.ManagerType type, string productName)
        {
            FolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), productName);
            file = Path.Combine(FolderPath, "settings");
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0)
                    {
                        values[line.Substring(0, eq)] = line.Substring(eq + 1);
                    }
                }
            }
        }

        public T GetValue<T>(string key, T defaultValue)
        {
            string s;
            lock (values)
            {
                if (!values.TryGetValue(key, out s))
                {
                    return defaultValue;
                }
            }
            try
            {
                return (T)Convert.ChangeType(s, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        public void SetEntry(string key, object value)
        {
            lock (values)
            {
                values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
                List<string> lines = new List<string>();
                foreach (KeyValuePair<string, string> pair in values)
                {
                    lines.Add(pair.Key + "=" + pair.Value);
                }
                Directory.CreateDirectory(FolderPath);
                File.WriteAllLines(file, lines.ToArray());
            }
        }
    }
}
