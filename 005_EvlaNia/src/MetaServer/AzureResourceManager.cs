/*
 * Keeps a process-wide registry of Azure resource settings. Each resource is saved as one
 * serialized file named after it in a resources directory and is cached in memory by resource id.
 * Constructing the manager registers the single instance and, given a directory, loads every
 * readable file. Later lookups, listings, uploads, renames and deletions run under lock(this), so
 * the dictionary and the files change together. Model listing builds server settings from a stored
 * resource and queries AzureForm, absorbing failures. Uploads from a stream are staged in a
 * temporary file in the module temp directory.
 */
using RaltaVik;
using RaltaVik.Exceptions;
using MiroNor;
using EvlaNia.Actions.Extract.Extract.AzureForm;
using EvlaNia.AzureLib;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace EvlaNia.MetaServer
{
    public class AzureResourceManager : IManager
    {
        /// <summary>
        /// Set by either constructor; a second construction throws while it is set. The public
        /// setter can replace or clear it.
        /// </summary>
        private static AzureResourceManager m_Instance;

        private readonly object m_InstanceLock = new object();

        private IDictionary<Guid, AzureResourceSettings> m_Resources =
            new Dictionary<Guid, AzureResourceSettings>();

        internal readonly string ResourcesDirectory;
        internal string ServerUrl = string.Empty;

        public string Label => "Azure Resources Manager";

        /// <summary>
        /// Throws NotYetInstantiatedException until a constructor has run or a value has been
        /// assigned.
        /// </summary>
        public static AzureResourceManager Instance
        {
            get
            {
                if (m_Instance == null)
                    throw new NotYetInstantiatedException("azure resource manager");

                return m_Instance;
            }
            set => m_Instance = value;
        }

        /// <summary>
        /// The instance is registered before the directory is created and resources are loaded. If
        /// either of those steps throws, m_Instance already refers to this object.
        /// </summary>
        public AzureResourceManager(string resourcesDirectory)
        {
            lock (m_InstanceLock)
            {
                if (m_Instance != null)
                    throw new Exception("Trying to create a second instance of the azure resource manager.");

                m_Instance = this;
            }

            ResourcesDirectory = resourcesDirectory;
            Utilities.CreateDirectory(ResourcesDirectory);

            LoadResources();
        }

        /// <summary>
        /// Registers the instance but leaves ResourcesDirectory null and loads nothing, so the
        /// cache stays empty until Start or Restart runs.
        /// </summary>
        public AzureResourceManager()
        {
            lock (m_InstanceLock)
            {
                if (m_Instance != null)
                    throw new Exception("Trying to create a second instance of the azure resource manager.");

                m_Instance = this;
            }
        }

        /// <summary>
        /// For an unknown id, the dictionary indexer throws. The handler logs the name and id of
        /// every known resource as pairs, then rethrows with the id in the message and the original
        /// exception as inner.
        /// </summary>
        public AzureResourceSettings ResourceSettings(Guid resourceId)
        {
            lock (this)
            {
                try
                {
                    return m_Resources[resourceId];
                }
                catch (Exception e)
                {
                    var eid = new List<string[]>();
                    foreach (var r in m_Resources.Values)
                    {
                        eid.Add(new[] {"Name", r.Name});
                        eid.Add(new[] {"Id", r.ResourceId.ToString()});
                    }

                    DebugInfo.LogException.WriteError("MetaServer", eid, "ResourceSettings",
                        string.Format("{0} not found", resourceId));

                    throw new Exception(string.Format("Azure resource not found, id: {0}", resourceId), e);
                }
            }
        }

        public AzureResourceSettings[] ListAzureResources()
        {
            lock (this)
            {
                return m_Resources.Values.ToArray();
            }
        }

        /// <summary>
        /// Unknown ids are ignored. The nested ResourceSettings call takes the same lock again,
        /// which Monitor allows on the same thread.
        /// </summary>
        public void DeleteResource(Guid resourceId)
        {
            lock (this)
            {
                if (m_Resources.ContainsKey(resourceId))
                {
                    var resourceFile = ResourceSettings(resourceId);
                    Utilities.DeleteFile(ResourceFilePath(resourceFile.Name));
                    m_Resources.Remove(resourceId);
                }
            }
        }

        /// <summary>
        /// Returns the path of a fresh copy in the temp directory; the caller owns that copy, since
        /// nothing here deletes it.
        /// </summary>
        public string DownloadAzureResourceFile(Guid resourceId)
        {
            lock (this)
            {
                var resourceFile = ResourceSettings(resourceId);
                var origFile = ResourceFilePath(resourceFile.Name);
                var newFile = GetTempFileName(".CBTmp");
                File.Copy(origFile, newFile);

                return newFile;
            }
        }

        /// <summary>
        /// New GUID names are generated until one does not exist yet, so an existing file is never
        /// chosen.
        /// </summary>
        private static string GetTempFileName(string extension)
        {
            var tempDir = Environment.MsEnvironment.GetSpecialName(Environment.MsEnvironment.SpecialName
                .ModuleTempDirectory, "MetaServer", "");
            string fileName;
            do
            {
                fileName = Path.Combine(tempDir, Convert.ToString(Guid.NewGuid()) + extension);
            } while (File.Exists(fileName));

            return fileName;
        }

        /// <summary>
        /// All three server values must be non-empty before anything is queried. Any failure,
        /// including an unknown id, is swallowed and whatever was gathered is returned, so an empty
        /// array can mean either no models or an error. If the model query fails, the rest is
        /// skipped; extractor and classifier failures are each skipped on their own.
        /// </summary>
        public AzureFormModel[] ListFormModels(Guid resourceId, string readModel)
        {
            var list = new List<AzureFormModel>();
            lock (this)
            {
                try
                {
                    var resource = ResourceSettings(resourceId);
                    var serverSettings = new AzureFormServerSettings(resource, readModel);
                    if (!string.IsNullOrEmpty(resource.ServerEndpoint) && !string.IsNullOrEmpty(resource.ServerKey) &&
                        !string.IsNullOrEmpty(resource.ApiVersion))
                    {
                        list.AddRange(AzureForm.Models(serverSettings));
                        try
                        {
                            list.AddRange(AzureForm.CustomExtractors(serverSettings));
                        }
                        catch
                        {
                        }

                        try
                        {
                            list.AddRange(AzureForm.CustomClassifiers(serverSettings));
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Unlike ListFormModels, an unknown id throws here through ResourceSettings. Only a
        /// failing classifier query is swallowed.
        /// </summary>
        public AzureFormModel[] ListClassifyModels(Guid resourceId, string readModel)
        {
            var list = new List<AzureFormModel>();
            lock (this)
            {
                var resource = ResourceSettings(resourceId);
                var serverSettings = new AzureFormServerSettings(resource, readModel);
                if (!string.IsNullOrEmpty(resource.ServerEndpoint) && !string.IsNullOrEmpty(resource.ServerKey) &&
                    !string.IsNullOrEmpty(resource.ApiVersion))
                {
                    try
                    {
                        list.AddRange(AzureForm.CustomClassifiers(serverSettings));
                    }
                    catch
                    {
                    }
                }
            }

            return list.ToArray();
        }

        /// <summary>
        /// Only the temp name is taken under the lock; saving and parsing run outside it. The
        /// finally block removes the temp file whether or not parsing or the upload throws.
        /// </summary>
        public void UploadAzureResource(bool create, Stream stream)
        {
            string tempFileName;
            lock (this)
            {
                tempFileName = TempFileName();
            }

            try
            {
                SaveStream(stream, tempFileName);
                UploadAzureResource(create,
                    TextDeserializer.FromFile<AzureResourceSettings>(tempFileName));
            }
            finally
            {
                Utilities.DeleteFile(tempFileName);
            }
        }

        /// <summary>
        /// Copies in 64 KiB chunks until Read returns 0. File.Create overwrites an existing file,
        /// and the input stream is left open.
        /// </summary>
        public static void SaveStream(Stream stream, string fileName)
        {
            using (var file = File.Create(fileName))
            {
                var buffer = new byte[64 * 1024];
                int cnt;
                while (0 < (cnt = stream.Read(buffer, 0, buffer.Length)))
                    file.Write(buffer, 0, cnt);
            }
        }

        /// <summary>
        /// To create, no file with the new name may exist. To update, the id must already be known.
        /// A change of name is rejected if a file for the new name exists; the comparison ignores
        /// case, so renaming "Foo" to "foo" skips that check. The old file is deleted before the
        /// new one is written, and then the cache entry is added or replaced.
        /// </summary>
        public void UploadAzureResource(bool create, AzureResourceSettings resourceSettings)
        {
            lock (this)
            {
                var newResourceFile = ResourceFilePath(resourceSettings.Name);
                if (create)
                {
                    if (File.Exists(newResourceFile))
                        throw new Exception("Azure resource already exists: " + resourceSettings.Name);
                }
                else
                {
                    var oldResource = ResourceSettings(resourceSettings.ResourceId);
                    if (0 != string.Compare(oldResource.Name, resourceSettings.Name,
                            StringComparison.CurrentCultureIgnoreCase) &&
                        File.Exists(newResourceFile))
                        throw new Exception("Azure resource already exists: " + resourceSettings.Name);

                    Utilities.DeleteFile(ResourceFilePath(oldResource.Name));
                }

                TextSerializer.ToFile(resourceSettings, newResourceFile);

                if (create)
                    m_Resources.Add(resourceSettings.ResourceId, resourceSettings);
                else
                    m_Resources[resourceSettings.ResourceId] = resourceSettings;
            }
        }

        public void Start()
        {
            lock (this)
            {
                Restart();
            }
        }

        /// <summary>
        /// Reloads from disk without taking the lock itself; failures are logged under Label and
        /// rethrown.
        /// </summary>
        public void Restart()
        {
            try
            {
                LoadResources();
            }
            catch (Exception e)
            {
                DebugInfo.LogException.WriteException("MetaServer", new List<string[]>(), Label, "Start", e, null);
                throw;
            }
        }

        public void Stop()
        {
        }

        /// <summary>
        /// Replaces the whole dictionary. Files that fail to deserialize are skipped, and so is a
        /// file whose id was already loaded, because Add throws and the empty catch drops it. Only
        /// the top level of the directory is searched.
        /// </summary>
        private void LoadResources()
        {
            m_Resources = new Dictionary<Guid, AzureResourceSettings>();
            foreach (var file in Directory.GetFiles(ResourcesDirectory, "*.CBMSResource", SearchOption.TopDirectoryOnly))
                try
                {
                    var resource = TextDeserializer.FromFile<AzureResourceSettings>(file);
                    m_Resources.Add(resource.ResourceId, resource);
                }
                catch
                {
                }
        }

        private string TempFileName()
        {
            lock (this)
            {
                return GetTempFileName(".CBTmp");
            }
        }

        /// <summary>
        /// Resolves the full path and requires its directory to equal the resources directory,
        /// ignoring case and trailing separators. For example, "a" passes, while "..\x" or "sub\x"
        /// resolve elsewhere and throw.
        /// </summary>
        private string ResourceFilePath(string name)
        {
            var path = Path.Combine(ResourcesDirectory, name + ".CBMSResource");
            var baseDir = Path.GetFullPath(string.IsNullOrEmpty(ResourcesDirectory) ? "." : ResourcesDirectory)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            var fileDir = (Path.GetDirectoryName(Path.GetFullPath(path)) ?? string.Empty)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            if (!string.Equals(baseDir, fileDir, StringComparison.OrdinalIgnoreCase))
                throw new Exception("Invalid azure resource name: " + name);

            return path;
        }
    }
}
