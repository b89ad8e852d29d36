/*
 * Classifies the running system from Environment.OSVersion into a coarse Windows release that
 * callers can branch on.
 */
using System;

namespace FileWing
{
    public enum WindowsVersion
    {
        Other,
        Win2000,
        WinXP,
        WinVistaOrLater
    }

    /// <summary>
    /// Tells the running Windows version from Environment.OSVersion.
    /// </summary>
    public static class WindowsVersionInfo
    {
        public static WindowsVersion Version
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                if (os.Platform != PlatformID.Win32NT)
                    return WindowsVersion.Other;
                if (os.Version.Major >= 6)
                    return WindowsVersion.WinVistaOrLater;
                if (os.Version.Major == 5)
                    return os.Version.Minor == 0 ? WindowsVersion.Win2000 : WindowsVersion.WinXP;
                // NT major versions below 5, such as 4.0, also land here.
                return WindowsVersion.Other;
            }
        }
    }
}
