/*
 * Reads and edits the application's configuration file. Each repository is stored there as an
 * element under repositories that holds add key/value children, plus a matching section
 * declaration in a section group. The static config is opened once for the executing assembly and
 * reopened after every save, so later reads through getRepositorySectionGroup, GetSection and
 * GetAs see the saved file. AddConfiguration writes both the element and its declaration,
 * UpdateConfiguration replaces only the element, and DeleteConfiguration removes both, all keyed
 * by the same encoded host-and-name string.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Reflection;
using System.Xml;

namespace ArchiveLinkAPI
{
    public static class ConfigurationSectionExtensions
    {
        /// <summary>
        /// The writers below replace this field with a freshly opened copy after saving, so a
        /// reference kept elsewhere still points at the old contents.
        /// </summary>
        public static Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);

        internal static ConfigurationSectionGroup getRepositorySectionGroup()
        {
            return config.GetSectionGroup("repositories");
        }

        internal static ConfigurationSection GetSection(string sectionName)
        {
            // Reading is passed to the ArchiveLinkCommon helper with the current config, so it
            // reflects the most recent reload.
            return ArchiveLinkCommon.ConfigurationSectionExtensions.ReadSection(config, sectionName);
        }

        /// <summary>
        /// Resolves the handler from the type name the section declares. For sections written by
        /// AddConfiguration that is NameValueSectionHandler, whose Create returns a
        /// NameValueCollection of the add key/value pairs, so T would be NameValueCollection there.
        /// </summary>
        public static T GetAs<T>(this ConfigurationSection section)
        {
            SectionInformation sectionInformation = section.SectionInformation;
            Type configHandlerType = Type.GetType(sectionInformation.Type);

            if (configHandlerType == null)
                throw new InvalidOperationException(string.Format(
                    "Unable to find section handler type '{0}'.",
                    sectionInformation.Type));

            IConfigurationSectionHandler configHandler;
            try
            {
                configHandler = (IConfigurationSectionHandler)Activator.CreateInstance(configHandlerType);
            }
            catch (InvalidCastException e)
            {
                // A type that exists but does not implement the interface fails the cast and is
                // rethrown with its name; an exception from its constructor is not caught here.
                throw new InvalidOperationException(string.Format(
                    "Section handler type '{0}' does not implement IConfigurationSectionHandler.",
                    sectionInformation.Type), e);
            }

            // Retrieve the raw XML

            string rawXml = sectionInformation.GetRawXml();
            // A section with no raw XML yields default(T), which is null for reference types.
            if (rawXml == null)
                return default(T);

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(rawXml);
            // Create gets no parent object or context, only the section's root element, so a
            // handler that relies on those receives null.
            return (T)configHandler.Create(null, null, doc.DocumentElement);
        }

        public static void DeleteConfiguration(AlRepository rep)
        {
            // Entries are keyed as host plus repository name, e.g. host "arch01" and name "A1"
            // give "arch01-A1", encoded where it is no XML name ("127.0.0.1-A1" gives
            // "_x0031_27.0.0.1-A1"); the same rule is used by all three writers.
            string name = XmlConvert.EncodeLocalName(rep.Client.URI.Host + "-" + rep.Name);

            XmlDocument doc = new XmlDocument();
            doc.Load(config.FilePath);

           
            // If the file has no repositories element, nothing is removed or saved.
            XmlNode oldValues = doc.SelectSingleNode("//repositories");

            if (oldValues != null)
            {
                XmlNode entry = oldValues.SelectSingleNode(name);
                oldValues.RemoveChild(entry);
                
                XmlNode secGroup = doc.SelectSingleNode("//sectionGroup");
                XmlNode entrySec = null;
                // The declaration is found by comparing its name attribute with the same encoded
                // key, and the first match is taken.
                foreach (XmlElement section in secGroup.SelectNodes("//section"))
                {
                    if (section.GetAttribute("name") == name)
                    {
                        entrySec = section;
                        break;
                    }
                }
                secGroup.RemoveChild(entrySec);

                doc.Save(config.FilePath);
                config = System.Configuration.ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
            }
        }
        internal static void UpdateConfiguration(AlRepository rep)
        {
            string name = XmlConvert.EncodeLocalName(rep.Client.URI.Host + "-" + rep.Name);

            XmlDocument doc = new XmlDocument();
            doc.Load(config.FilePath);


            XmlNode oldValues = doc.SelectSingleNode("//repositories");

            if (oldValues != null)
            {
                XmlNode oldEntry = oldValues.SelectSingleNode(name);
                // Removing and re-appending moves the entry to the end of repositories. Its
                // section declaration is left unchanged because the key stays the same.
                oldValues.RemoveChild(oldEntry);
                XmlElement newest = doc.CreateElement(name);
                oldValues.AppendChild(newest);




                // These are the same six keys, in the same order, that AddConfiguration writes, so
                // an updated entry reads back like a new one.
                var values = new KeyValuePair<string, string>[]{
                    new KeyValuePair<string, string>("name", rep.Name),
                    new KeyValuePair<string, string>("url", rep.Client.URI.ToString()),
                    new KeyValuePair<string, string>("security", rep.Client.UseSecurity.ToString()),
                    new KeyValuePair<string, string>("pVersion", rep.ProtocolVersion),
                    new KeyValuePair<string, string>("certstatus", rep.CertificateStatus),
                    new KeyValuePair<string, string>("barcode-profile", rep.BarcodeProfile)
                };
                foreach (var kvp in values)
                {
                    XmlElement addElement = doc.CreateElement("add");
                    addElement.SetAttribute("key", kvp.Key);
                    addElement.SetAttribute("value", kvp.Value);
                    newest.AppendChild(addElement);
                }
                doc.Save(config.FilePath);
                config = System.Configuration.ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
            }
        }
        public static void AddConfiguration(AlRepository rep)
        {
            string name = XmlConvert.EncodeLocalName(rep.Client.URI.Host + "-" + rep.Name);

            XmlDocument doc = new XmlDocument();
            doc.Load(config.FilePath);


            XmlNode oldValues = doc.SelectSingleNode("//repositories");
            XmlNode secGroup = doc.SelectSingleNode("//sectionGroup");

            // Both the repositories element and the first sectionGroup in the document must exist,
            // or nothing is written. No existing entry under the same key is looked for, so
            // repeating the call adds a second element and a second declaration.
            if (oldValues != null && secGroup != null)
            {
                XmlElement newest = doc.CreateElement(name);
                oldValues.AppendChild(newest);
                var values = new KeyValuePair<string, string>[]{
                    new KeyValuePair<string, string>("name", rep.Name),
                    new KeyValuePair<string, string>("url", rep.Client.URI.ToString()),
                    new KeyValuePair<string, string>("security", rep.Client.UseSecurity.ToString()),
                    new KeyValuePair<string, string>("pVersion", rep.ProtocolVersion),
                    new KeyValuePair<string, string>("certstatus", rep.CertificateStatus),
                    new KeyValuePair<string, string>("barcode-profile", rep.BarcodeProfile)
                };
                foreach (var kvp in values)
                {
                    XmlElement addElement = doc.CreateElement("add");
                    addElement.SetAttribute("key", kvp.Key);
                    addElement.SetAttribute("value", kvp.Value);
                    newest.AppendChild(addElement);
                }

                XmlElement entry = doc.CreateElement("section");
                secGroup.AppendChild(entry);
                entry.SetAttribute("name", name);
                // Declaring NameValueSectionHandler lets GetAs and the configuration system read
                // the add children back as a name/value collection.
                entry.SetAttribute("type", typeof(NameValueSectionHandler).AssemblyQualifiedName);
                doc.Save(config.FilePath);
                config = System.Configuration.ConfigurationManager.OpenExeConfiguration(Assembly.GetExecutingAssembly().Location);
            }
        }
    }
}
