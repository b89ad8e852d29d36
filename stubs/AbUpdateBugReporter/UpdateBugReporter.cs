// Stand-in for AbUpdateBugReporter: there is no server, so reports go to stderr and are appended
// to bugreports.log beside the settings file.
using System;
using System.IO;
using AbFlexTrans;
using AbSettingsKeeper;

namespace AbUpdateBugReporter
{
    public static class UpdateBugReporter
    {
        private static readonly object sync = new object();
        private static string product;
        private static float version;
        private static AbCommons.Enums.LicenseTypeEnum licenseType;
        private static LanguageInfo language;
        private static SettingsKeeper keeper;

        public static void InitBugReportManager(string product, float version, AbCommons.Enums.LicenseTypeEnum licenseType, LanguageInfo language, SettingsKeeper keeper)
        {
            lock (sync)
            {
                UpdateBugReporter.product = product;
                UpdateBugReporter.version = version;
                UpdateBugReporter.licenseType = licenseType;
                UpdateBugReporter.language = language;
                UpdateBugReporter.keeper = keeper;
            }
        }

        public static void ReportBug(Exception e)
        {
            lock (sync)
            {
                string report = string.Format("=== Bug report {0:yyyy-MM-dd HH:mm:ss}\nProduct: {1} {2}\nLicense: {3}\nLanguage: {4}\n{5}\n",
                    DateTime.Now, product, version, licenseType, language == null ? "" : language.LanguageCultureName, e);
                Console.Error.Write(report);
                if (keeper == null)
                {
                    return;
                }
                try
                {
                    Directory.CreateDirectory(keeper.FolderPath);
                    File.AppendAllText(Path.Combine(keeper.FolderPath, "bugreports.log"), report);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("UpdateBugReporter: cannot write log: " + ex.Message);
                }
            }
        }
    }
}
