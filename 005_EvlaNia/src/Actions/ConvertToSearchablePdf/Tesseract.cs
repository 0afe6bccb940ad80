/*
 * Reports the installed Tesseract version and the OCR scripts and languages available under
 * Program Files\DorreNia\Programs\SearchablePdf, all read from files there.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EvlaNia.Actions.ConvertToSearchablePdf
{
    public class Tesseract
    {
        public static string Version
        {
            get
            {
                var versionPath = Path.Combine(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), "DorreNia\\Programs\\SearchablePdf"), "version.txt");
                try
                {
                    // A missing version.txt yields 3.0(5). An empty or unreadable one yields an
                    // empty string, because indexing an empty line array throws into the catch.
                    return File.Exists(versionPath) ? File.ReadAllLines(versionPath)[0] : "3.0(5)";
                }
                catch (Exception)
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Returns rows of three strings: script rows {S, id, id} first, then language rows {L, id,
        /// name}. An id is a file name up to its first dot, so Latin.traineddata gives Latin.
        /// </summary>
        public static string[][] Languages()
        {
            List<string[]> list = new List<string[]>();
            var tesseractDir = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles), "DorreNia\\Programs\\SearchablePdf");
            var scriptPath = Path.Combine(tesseractDir, "tessdata/script");
            if (Directory.Exists(scriptPath))
            {
                foreach (var id in Directory.GetFiles(scriptPath, "*.*", SearchOption.TopDirectoryOnly)
                    .Select(Path.GetFileName)
                    .Select(line => line.Split('.')[0])
                    .ToArray())
                {
                    list.Add(new[] { "S", id, id });
                }
            }
            var tessdataPath = Path.Combine(tesseractDir, "tessdata");
            if (Directory.Exists(tessdataPath))
            {
                string[] fileIds = Directory.GetFiles(tessdataPath, "*.*", SearchOption.TopDirectoryOnly)
                    .Select(Path.GetFileName)
                    .Select(line => line.Split('.')[0])
                    .ToArray();
                // Each languages.txt line of the form id;name is kept only if tessdata holds a
                // file with that id; for example, deu;German needs a deu.* file. languages.txt
                // must exist whenever tessdata does.
                list.AddRange(File.ReadAllLines(Path.Combine(tesseractDir ,"languages.txt"))
                    .Select(line => line.Split(';'))
                    .ToArray()
                    .Select(language => new { language, languageId = language[0] })
                    .Where(a => fileIds.Contains(a.languageId))
                    .Select(a => new[] { "L", a.language[0], a.language[1] }));
            }           
            return list.ToArray();
        }      
    }
}
