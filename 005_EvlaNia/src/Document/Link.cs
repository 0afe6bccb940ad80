/*
 * Holds a URL together with the file name and MIME type recorded for its download, persisted as a
 * single-version record of three strings.
 */
using MiroNor;
using RaltaVik.Exceptions;

namespace EvlaNia.Document
{
    public class Link : MiroNor.ISerializable
    {
        public System.Guid TypeId
        {
            get { return new System.Guid("{0A1F17F5-672A-4959-82D3-8EE32ECE8A7B}"); }
        }

        public string Label
        {
            get { return "Link"; }
        }

        public string Category
        {
            get { return "Settings"; }
        }


        public string Url = string.Empty;
        /// <summary>
        /// These two start empty and are filled only by assignment or by loading; the constructor
        /// that takes a URL leaves them empty.
        /// </summary>
        public string DownloadedFileName = string.Empty;
        public string DownloadedMimeType = string.Empty;

        public Link()
        { 
        }

        public Link(string url)
        { 
            this.Url = url;
        }

        public MiroNor.ISerializable Deserialize(TextDeserializer reader)
        {
            int version = reader.ReadInt32();

            switch (version)
            {
                // The object initializer reads the three strings in the same order Serialize
                // writes them; any other version throws.
                case 0: return new Link { Url = reader.ReadString(), DownloadedFileName = reader.ReadString(), DownloadedMimeType = reader.ReadString() };
            }

            throw new DeserializeException(this.GetType(), version);
        }

        public void Serialize(TextSerializer writer)
        {
            writer.Write(0);
            writer.Write(this.Url);
            writer.Write(this.DownloadedFileName);
            writer.Write(this.DownloadedMimeType);
        }
    }
}
