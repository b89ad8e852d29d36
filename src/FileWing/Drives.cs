using System;
using System.Collections.Generic;

namespace FileWing
{
    /// <summary>
    /// List of drives; this class represents the model data for all drives found while scanning for drives.
    /// </summary>
    public class Drives
    {
        public List<Drive> List { get; set; }
        /// <summary>
        /// Add a drive to the model
        /// </summary>
        /// <param name="drive">Drive that was found</param>
        public void add(Drive drive)
        {
            List.Add(drive);
        }
    }
    /// <summary>
    /// One drive; this class represents the model data for one single found drive.
    /// </summary>
    public class Drive
    {
        public Drive(string driveLetter)
        {
            this.DriveLetter = driveLetter;
        }
        public string DisplayDriveLetter
        {
            get
            {
                return DriveLetter;
            }
        }
        public string DriveLetter { get; set; }
        #region Overrides
        public override string ToString()
        {
            return DriveLetter;
        }
        #endregion
    }
    /// <summary>
    /// Wraps a language name so list controls can display it through ToString.
    /// </summary>
    public class LanguageString
    {
        public LanguageString(string languageString)
        {
            this.ValueLanguageString = languageString;
        }

        public string DisplayLanguageString
        {
            get
            {
                return ValueLanguageString;
            }
        }
        public string ValueLanguageString { get; set; }
        #region Overrides
        public override string ToString()
        {
            return ValueLanguageString;
        }
        #endregion
    }
}
