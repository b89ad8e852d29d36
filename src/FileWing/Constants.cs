namespace FileWing
{
    /// <summary>
    /// Delegates and enums shared by the forms and worker threads.
    /// </summary>
    public static class Constants
    {
        public delegate void updateTextDelegate(string text);
        public delegate void simpleDelegate();

        /// <summary>
        /// Indexes RecoveryWizardForm.allLists, so the order must match the lists added there.
        /// </summary>
        public enum RecoverMode
        {
            None,
            ChooseFolder
        }
    }
}
