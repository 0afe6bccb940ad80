using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace EvlaNia.PdfLib
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCode]
    public class Resource
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if ((Resource.resourceMan == null))
                {
                    ResourceManager temp = new ResourceManager("EvlaNia.PdfLib.Resource", typeof(Resource).Assembly);
                    Resource.resourceMan = temp;
                }
                return Resource.resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static CultureInfo Culture
        {
            get
            {
                return Resource.resourceCulture;
            }
            set
            {
                Resource.resourceCulture = value;
            }
        }

        public static string Metadata1
        {
            get
            {
                return ResourceManager.GetString("Metadata1", resourceCulture);
            }
        }

        public static string Metadata2
        {
            get
            {
                return ResourceManager.GetString("Metadata2", resourceCulture);
            }
        }

        public static byte[] sRGB
        {
            get
            {
                return ((byte[]) (ResourceManager.GetObject("sRGB", resourceCulture)));
            }
        }
    }
}
