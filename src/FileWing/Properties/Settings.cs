namespace FileWing.Properties {
    // Handles specific events on the settings class:
    //  The SettingChanging event is raised before a setting's value is changed.
    //  The SettingsSaving event is raised before the setting values are saved.
    internal sealed partial class Settings {
        
        /// <summary>
        /// The generated Default instance is built with new Settings(), so a parameterless
        /// constructor must exist.
        /// </summary>
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
        }
    }
}
