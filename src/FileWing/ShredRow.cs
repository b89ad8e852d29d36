namespace FileWing
{
    /// <summary>
    /// Holds one entry of the shredder list. The state text starts as the "exists" entry.
    /// </summary>
    public class ShredRow
    {
        public bool deleted { get; set; }
        public string path { get; set; }
        public string filename { get; set; }
        public string state { get; set; }
        public bool isDirectory { get; set; }

        /// <summary>
        /// New constructor for ShredRow class.
        /// Sets the state to existend initially, which reflects to the shredder profile text.
        /// </summary>
        public ShredRow()
        {
            // Model.Language must already be set before any ShredRow is created, or this throws.
            this.state = Model.Language.GetEntry("exists");
        }
    }
}
