/*
 * Converts a summary Block to bytes and back through a scratch file in the document action temp
 * directory. It also passes those bytes to ExtractData to save and load the summary cache. The
 * constructor sets only the file name and directory, so SummarizeDataKey has to be assigned before
 * LoadFromCache or SaveToCache is called. ToBlock and ToBytes share one fixed file name, so two
 * calls on the same directory must not overlap.
 */
using RaltaVik.Exceptions;
using MiroNor;
using System.IO;

namespace EvlaNia.Actions.Extract.Format.AzureAISummarize {
    /// <summary>
    /// Converts a summary EvlaNia.Text.Block to and from bytes and keeps it in the cache key by
    /// BrowseFileName and SummarizeDataKey.
    /// </summary>
    class SummarizeOutput {
        public string DocumentActionTempDirectory { get; set; }
        public SummarizeDataKey SummarizeDataKey { get; set; }
        public string BrowseFileName { get; private set; }

        /// <summary>
        /// Returns the raw cached bytes; callers turn them into a block with ToBlock.
        /// </summary>
        public byte[] LoadFromCache()
        {
            return EvlaNia.Actions.Extract.Extract.ExtractData.LoadAzureSummaryData(this.BrowseFileName, this.SummarizeDataKey);
        }
        public void SaveToCache(EvlaNia.Text.Block block)
        {
            EvlaNia.Actions.Extract.Extract.ExtractData.SaveAzureSummaryData(this.BrowseFileName, this.SummarizeDataKey, ToBytes(block));
        }

        public SummarizeOutput(string browseFileName, string documentActionTempDirectory)
        {
            this.BrowseFileName = browseFileName;
            this.DocumentActionTempDirectory = documentActionTempDirectory;
        }

        /// <summary>
        /// Writes the bytes to the scratch file and deserializes a Block from it. The block created
        /// first only serves to make the Deserialize call, and the object it returns replaces that
        /// block.
        /// </summary>
        public EvlaNia.Text.Block ToBlock(byte[] bytes) {

            EvlaNia.Text.Block summaryResult = new EvlaNia.Text.Block();
            string fileName = GetTempFileName();
            File.WriteAllBytes(fileName, bytes);
            using (TextDeserializer reader = new TextDeserializer(fileName))
                summaryResult = (EvlaNia.Text.Block)summaryResult.Deserialize(reader);
            return summaryResult;
        }
        private byte[] ToBytes(EvlaNia.Text.Block summaryResult)
        {
            string fileName = GetTempFileName();
            // The using block disposes the writer before the file is read back.
            using (TextSerializer writer = new TextSerializer(fileName))
                summaryResult.Serialize(writer);
            return System.IO.File.ReadAllBytes(fileName);
        }
        private string GetTempFileName()
        {
            // Deletes any leftover file first so output from an earlier call is not read by
            // mistake. File.Delete does nothing when the file is absent.
            string result = Path.Combine(this.DocumentActionTempDirectory, "summary.block.txt");
            System.IO.File.Delete(result);
            return result;
        }
    }
}
