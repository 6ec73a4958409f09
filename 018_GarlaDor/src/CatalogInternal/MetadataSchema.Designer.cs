using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Resources;
using System.Reflection;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace GarlaDor.CatalogInternal
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class MetadataSchema
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("GarlaDor.Catalogs.ShapeCatalog.MetadataSchema", typeof(MetadataSchema).Assembly);
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string ShapeImportMetadataSchema => ResourceManager.GetString("ShapeImportMetadataSchema", resourceCulture);

        internal MetadataSchema()
        {
        }
    }
}
