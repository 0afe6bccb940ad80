/*
 * Holds the three directory and file name values of one document action, fixed at construction
 * because the fields are readonly.
 */
#pragma warning disable 1591

#region namespace
namespace EvlaNia.Actions
    #endregion
{
    #region using
    using RaltaVik;
    using MiroNor;
    using EvlaNia.Environment;
    using System.Security;
    using System.ServiceModel;
    #endregion

    public class DocumentDirectories
    {
        public readonly string DocumentProcessedDirectory;
        public readonly string DocumentActionTempDirectory;
        public readonly string ImportedFileName;

        /// <summary>
        /// importedFileName may be left out, and it then holds an empty string rather than null;
        /// the other two arguments are stored exactly as passed.
        /// </summary>
        public DocumentDirectories(string documentProcessedDirectory, string documentActionTempDirectory, string importedFileName = "")
        {
            DocumentProcessedDirectory = documentProcessedDirectory;
            DocumentActionTempDirectory = documentActionTempDirectory;
            ImportedFileName = importedFileName;
        }
    }
}
