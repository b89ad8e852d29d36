// Stand-in for AbCommons: the licence type enum and opening a URL (via xdg-open).
using System;
using System.Diagnostics;

namespace AbCommons
{
    public static class Enums
    {
        public enum LicenseTypeEnum
        {
            OpenSource
        }
    }
}

namespace AbCommons.Internet
{
    public static class InternetTools
    {
        public static void OpenURL(string url)
        {
            try
            {
                ProcessStartInfo info = new ProcessStartInfo("xdg-open", "\"" + url.Replace("\"", "%22") + "\"");
                info.UseShellExecute = false;
                Process.Start(info);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("InternetTools.OpenURL(" + url + "): " + e.Message);
            }
        }
    }
}
