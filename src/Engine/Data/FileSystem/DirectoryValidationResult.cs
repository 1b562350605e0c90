using System.Collections.Generic;

namespace DorneRix.Akin.Engine.Data.FileSystem
{
    /// <summary>
    /// Result of FileOperations.ValidateSelectedDirectory: whether the folder can be scanned, and the
    /// messages for the user (the reasons when it cannot, warnings when it can).
    /// </summary>
    public class DirectoryValidationResult
    {
        private readonly List<string> validationMessages = new List<string>();

        /// <summary>
        /// True when the folder can be scanned.
        /// </summary>
        public bool IsValid { get; internal set; }

        /// <summary>
        /// Messages to show the user; empty for a silent validation.
        /// </summary>
        public List<string> ValidationMessages
        {
            get { return this.validationMessages; }
        }
    }
}
