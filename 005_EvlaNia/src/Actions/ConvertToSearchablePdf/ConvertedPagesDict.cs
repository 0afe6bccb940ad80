using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace EvlaNia.Actions.ConvertToSearchablePdf
{
    /// <summary>
    /// The searchable file made for each converted page, by page index, kept in a folder between
    /// the worker, the helper program and a resumed (partial) action.
    /// </summary>
    public class ConvertedPagesDict
    {
        private const string FileName = "ConvertedPages.json";

        public Dictionary<int, string> PageFileDictionary { get; set; } = new Dictionary<int, string>();

        public void Add(int pageIndex, string pageFileName)
        {
            PageFileDictionary[pageIndex] = pageFileName;
        }

        /// <summary>
        /// The page's converted file, or an empty string when the page was not converted.
        /// </summary>
        public string GetPageFileName(int pageIndex)
        {
            return PageFileDictionary.TryGetValue(pageIndex, out string pageFileName) ? pageFileName : string.Empty;
        }

        public void Serialize(string directory)
        {
            File.WriteAllText(Path.Combine(directory, FileName), JsonConvert.SerializeObject(PageFileDictionary));
        }

        /// <summary>
        /// Throws when the folder holds no list; callers treat that as nothing saved.
        /// </summary>
        public static ConvertedPagesDict Deserialize(string directory)
        {
            return new ConvertedPagesDict
            {
                PageFileDictionary = JsonConvert.DeserializeObject<Dictionary<int, string>>(File.ReadAllText(Path.Combine(directory, FileName)))
            };
        }
    }
}
