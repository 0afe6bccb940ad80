/*
 * Stores and finds named settings profiles in one shared config file under the common application
 * data folder, one section per profile inside a section group. Each value and each section key is
 * written with a "b"-prefixed Base32 form, so any profile name can be used as an XML name. The
 * save methods open the file, replace the profile's section and write it back. GetConfigNames and
 * GetConfigByName read every section in the group through ReadSection and GetAs, then decode the
 * Name entry. OpenConfig creates the file on first use, so no call order is needed.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;

namespace ArchiveLinkCommon
{
    public static class ConfigurationSectionExtensions
    {
        /// <summary>
        /// 32 symbols, one for each 5-bit value: letters give 0–25 and the digits 2–7 give 26–31.
        /// </summary>
        private const string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";
        private static readonly string ConfigPath = Path.Combine(
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData),
            "Arcana X-Connect", "x-xonnect.config");

        /// <summary>
        /// Adds 8 bits per byte to an int buffer and takes 5 bits at a time from its top. Example
        /// "A": byte 0x41 gives index 65&gt;&gt;3 = 8, 'I', with 3 bits left. These are padded by 2
        /// zero bits to 260, and 260 &amp; 31 = 4 gives 'E', so the result is "bIE". Null or empty
        /// input returns null, which callers use to skip the value. No '=' padding is added.
        /// </summary>
        public static string ToBase32(string plainText)
        {
            if (string.IsNullOrEmpty(plainText)) return null;

            byte[] bytes = Encoding.UTF8.GetBytes(plainText);
            StringBuilder sb = new StringBuilder();

            int buffer = bytes[0];
            int bitsLeft = 8;
            int index = 1;

            // At most 12 unread bits sit in the buffer, so bits pushed off the top of the int are
            // never read.
            while (bitsLeft > 0 || index < bytes.Length)
            {
                if (bitsLeft < 5)
                {
                    if (index < bytes.Length)
                    {
                        buffer <<= 8;
                        buffer |= bytes[index++] & 0xFF;
                        bitsLeft += 8;
                    }
                    else
                    {
                        // Only on the last group: zero bits fill the tail up to 5, so the last
                        // symbol still holds the remaining data bits.
                        int pad = 5 - bitsLeft;
                        buffer <<= pad;
                        bitsLeft += pad;
                    }
                }

                bitsLeft -= 5;
                int charIndex = (buffer >> bitsLeft) & 0x1F;
                sb.Append(Alphabet[charIndex]);
            }

            return "b" + sb;
        }




        /// <summary>
        /// A string without the leading "b" is returned unchanged, so values stored without
        /// encoding still read back. Each symbol adds 5 bits, and a byte is taken out each time 8
        /// or more are waiting. For "bIE": 8, then (8&lt;&lt;5)|4 = 260 with 10 bits, and
        /// 260&gt;&gt;2 = 65 is 'A'.
        /// </summary>
        public static string FromBase32(string base32Text)
        {
            if (base32Text == null || !base32Text.StartsWith("b"))
                return base32Text;

            string input = base32Text.Substring(1).TrimEnd('=');
            // Rounding down leaves out the zero padding bits from ToBase32, for example 2 symbols
            // × 5 / 8 = 1 byte.
            byte[] result = new byte[input.Length * 5 / 8];

            int bitBuffer = 0, bitsInBuffer = 0, byteIndex = 0;

            foreach (char c in input)
            {
                int val = Alphabet.IndexOf(c);
                if (val < 0)
                    throw new FormatException("Ungültiges Base32-Zeichen: " + c);

                bitBuffer = (bitBuffer << 5) | val;
                bitsInBuffer += 5;

                if (bitsInBuffer >= 8)
                {
                    bitsInBuffer -= 8;
                    result[byteIndex++] = (byte)(bitBuffer >> bitsInBuffer);
                }
            }

            return Encoding.UTF8.GetString(result);
        }

        private static System.Configuration.Configuration OpenConfig()
        {
            // Makes the folder and a bare configuration root when the file is missing. The mapped
            // exe file then points every read and write in this class at that shared file rather
            // than at the application's own config.
            Directory.CreateDirectory(Path.GetDirectoryName(ConfigPath));

            if (!File.Exists(ConfigPath))
                File.WriteAllText(ConfigPath, "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration></configuration>");

            return ConfigurationManager.OpenMappedExeConfiguration(
                new ExeConfigurationFileMap { ExeConfigFilename = ConfigPath },
                ConfigurationUserLevel.None);
        }

        /// <summary>
        /// The profile's Name, encoded, becomes its section key inside the group named by
        /// SectionName. Every value is stored encoded, and values that are null or empty are left
        /// out.
        /// </summary>
        public static void SaveConfig(this ConfigObject configObject)
        {
            var pairs = configObject.ToNameValueCollection();
            string sectionName = configObject.SectionName;
            string safeKey = ToBase32(pairs["Name"]);
            string fullSectionKey = sectionName + "/" + safeKey;

            var config = OpenConfig();
            var ownSection = config.SectionGroups[sectionName];
            if (ownSection == null)
            {
                ownSection = new ConfigurationSectionGroup();
                config.SectionGroups.Add(sectionName, ownSection);
            }

            // Removing an existing section first makes a second save under the same name replace
            // the profile rather than clash with it.
            if (ownSection.Sections[safeKey] != null)
                ownSection.Sections.Remove(safeKey);

            var section = new AppSettingsSection();
            // The section is written as add/key/value entries and tagged with
            // NameValueSectionHandler, which is the handler GetAs later uses to read them back as
            // a NameValueCollection.
            section.SectionInformation.Type = "System.Configuration.NameValueSectionHandler, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            foreach (string key in pairs.Keys)
            {
                string encodedValue = ToBase32(pairs[key]);
                if (encodedValue != null)
                    section.Settings.Add(new KeyValueConfigurationElement(key, encodedValue));
            }

            ownSection.Sections.Add(safeKey, section);
            config.Save(ConfigurationSaveMode.Modified);
            // Makes later ConfigurationManager reads of this section reload it rather than use a
            // cached copy.
            ConfigurationManager.RefreshSection(fullSectionKey);
        }

        /// <summary>
        /// Does the same as the extension above, for a collection that does not come from a
        /// ConfigObject; it returns 0 in every case.
        /// </summary>
        public static int SaveConfig(string sectionName, string configName, NameValueCollection elements)
        {
            string safeKey = ToBase32(configName);
            string fullSectionKey = sectionName + "/" + safeKey;

            var config = OpenConfig();
            var ownSection = config.SectionGroups[sectionName];
            if (ownSection == null)
            {
                ownSection = new ConfigurationSectionGroup();
                config.SectionGroups.Add(sectionName, ownSection);
            }

            if (ownSection.Sections[safeKey] != null)
                ownSection.Sections.Remove(safeKey);

            var section = new AppSettingsSection();
            section.SectionInformation.Type = "System.Configuration.NameValueSectionHandler, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089";

            foreach (string key in elements.Keys)
            {
                string encodedValue = ToBase32(elements[key]);
                if (encodedValue != null)
                    section.Settings.Add(new KeyValueConfigurationElement(key, encodedValue));
            }

            ownSection.Sections.Add(safeKey, section);
            config.Save(ConfigurationSaveMode.Modified);
            System.Configuration.ConfigurationManager.RefreshSection(fullSectionKey);

            return 0;
        }

        /// <summary>
        /// Resolves the section's declared handler type by name, creates one and passes it the
        /// section's root XML element, with no parent object or context. For
        /// NameValueSectionHandler this yields the stored key/value pairs.
        /// </summary>
        internal static T GetAs<T>(this ConfigurationSection section)
        {
            var info = section.SectionInformation;
            var sectionType = System.Type.GetType(info.Type)
                              ?? throw new System.InvalidOperationException($"Unable to find section handler type '{info.Type}'.");

            IConfigurationSectionHandler handler;
            try
            {
                handler = (IConfigurationSectionHandler)System.Activator.CreateInstance(sectionType);
            }
            catch (System.InvalidCastException ex)
            {
                throw new System.InvalidOperationException($"Section handler type '{info.Type}' does not implement IConfigurationSectionHandler.", ex);
            }

            var xml = info.GetRawXml();
            // A section with no raw XML, for example a declaration whose data element is missing,
            // gives default(T), which callers treat as "no profile".
            if (xml == null)
                return default(T);

            var doc = new XmlDocument();
            doc.LoadXml(xml);

            return (T)handler.Create(null, null, doc.DocumentElement);
        }


        /// <summary>
        /// Mono hands back the sections of legacy handlers empty (no type, no raw XML, no name);
        /// such a section is rebuilt from its declaration and its element in the file.
        /// </summary>
        public static ConfigurationSection ReadSection(System.Configuration.Configuration config, string sectionPath)
        {
            var section = config.GetSection(sectionPath);
            // A section that already has a type, or that does not exist, is returned unchanged.
            if (section == null || section.SectionInformation.Type != null)
                return section;

            var doc = new XmlDocument();
            doc.Load(config.FilePath);
            // The path must be exactly "group/section". The first part locates the declaration
            // under configSections and the second part locates the data element under the group.
            string[] path = sectionPath.Split('/');
            var declaration = doc.SelectSingleNode("/configuration/configSections/sectionGroup[@name='" + path[0] + "']/section[@name='" + path[1] + "']") as XmlElement;
            var data = doc.SelectSingleNode("/configuration/" + path[0] + "/" + path[1]);
            var rebuilt = new DefaultSection();
            // When no declaration is found the type stays null.
            rebuilt.SectionInformation.Type = declaration?.GetAttribute("type");
            if (data != null)
                rebuilt.SectionInformation.SetRawXml(data.OuterXml);
            return rebuilt;
        }

        /// <summary>
        /// Returns the decoded Name of every profile in the group. Sections with no data or with no
        /// Name entry are skipped, and an empty array is returned when the group does not exist.
        /// </summary>
        public static string[] GetConfigNames(this string SectionName)
        {

            var config = OpenConfig();
            var ownSection = config.SectionGroups[SectionName];


            if (ownSection == null)
                return new string[0];

            var sections = ownSection.Sections;
            if (sections == null)
                return new string[0];

            List<string> configNames = new List<string>();


            foreach (string key in sections.Keys)
            {
                var nvc = GetAs<NameValueCollection>(ReadSection(config, SectionName + "/" + key));
                if (nvc != null && nvc.AllKeys.Contains("Name"))
                {
                    configNames.Add(FromBase32(nvc["Name"]));
                }
            }

            return configNames.ToArray();
        }

        /// <summary>
        /// Scans the sections in order and returns the first one whose decoded Name matches, with
        /// every value decoded. It returns null when the group is missing or no profile matches.
        /// </summary>
        public static NameValueCollection GetConfigByName(this string SectionName, string ProfileName)
        {

            var config = OpenConfig();
            var ownSection = config.SectionGroups[SectionName];


            if (ownSection == null)
                return null;

            var sections = ownSection.Sections;
            if (sections == null)
                return null;

            foreach (string key in sections.Keys)
            {
                var nvc = GetAs<NameValueCollection>(ReadSection(config, SectionName + "/" + key));
                if (nvc != null && nvc.AllKeys.Contains("Name"))
                {
                    // string.CompareTo uses a culture-aware comparison, so a name must match under
                    // the current culture's rules.
                    if (ProfileName.CompareTo(FromBase32(nvc["Name"])) == 0)
                    {
                        NameValueCollection nv = new NameValueCollection();
                        foreach (string k in nvc.Keys)
                        {
                            nv.Add(k, FromBase32(nvc[k]));
                        }
                        return nv;
                    }
                }
            }

            return null;
        }
    }
}
