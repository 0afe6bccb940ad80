/*
 * Collects warnings from an Azure analysis and stores them as JSON in a fixed file inside the
 * document's temp directory. A later step can then Deserialize them and show the warning's
 * Description text. Write stores nothing when there are no warnings, and Deserialize returns an
 * empty instance when the file is missing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Newtonsoft.Json;

namespace EvlaNia.Actions.Extract.Extract.AzureForm
{
    public class AzureExtraInfo
    {
        public enum Warning
        {
            [Description("The free tier limited analysis to the first two pages only.")]
            AllPagesNotAnalyzed,
        }

        public List<Warning> Warnings = new List<Warning>();

        /// <summary>
        /// Finds the enum member by name and reads its DescriptionAttribute; the member must carry
        /// one.
        /// </summary>
        public static string GetEnumDescription(Enum enumVal)
        {
			DescriptionAttribute	attr =
				  (DescriptionAttribute)Attribute.GetCustomAttribute(
				  enumVal.GetType().GetMember(enumVal.ToString())[0],
					  typeof(DescriptionAttribute));
			return attr.Description;
        }

        public bool    HasContent()            { return 0 < Warnings.Count; }

        public static string    GetAzureExtraInfoFileName(string documentActionTempDirectory)   { return Path.Combine(documentActionTempDirectory, "AzureExtraInfo.json.txt"); }

        public void    Write(string documentActionTempDirectory)
        {
            if (!(this.HasContent()))
                return;

            // Only one warning can be stored; two or more throw instead of being written.
            if (1 < Warnings.Count)
                throw new Exception("AzureExtraInfo internal error: multiple warnings NYI");
            File.WriteAllText(GetAzureExtraInfoFileName(documentActionTempDirectory), Serialize());
        }

        private string  Serialize()
        {
            // Json.NET writes the warnings as numbers by default, e.g. {"Warnings":[0]}.
            return JsonConvert.SerializeObject(this);
        }

        public static AzureExtraInfo    Deserialize(string documentActionTempDirectory)
        {
            var   fileName = GetAzureExtraInfoFileName(documentActionTempDirectory);
            return (!File.Exists(fileName))
                ? new AzureExtraInfo()
                : JsonConvert.DeserializeObject<AzureExtraInfo>(File.ReadAllText(fileName));
        }

        public string  GetContentForPopUp()
        {
            if (!(HasContent()))
                return string.Empty;
            // Shows only the first warning, matching the one-warning limit in Write.
            return GetEnumDescription(Warnings[0]);
        }
    }
}
