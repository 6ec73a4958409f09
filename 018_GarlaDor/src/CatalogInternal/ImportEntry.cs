using GarlaDor.Geometry3d;
using GarlaDor.Internal;

namespace GarlaDor.CatalogInternal
{
    /// <summary>
    /// Instruction for shape import
    /// </summary>
    public abstract class ImportEntry
    {
        protected ImportEntry()
        {
            // The default coordinate system has a zero origin and zero axis vectors. Callers that
            // need an actual placement have to set it themselves.
            CoordinateSystem = new CoordinateSystem(new Point(0, 0, 0), new Vector(0, 0, 0), new Vector(0, 0, 0));
            // The default factor of 1000 multiplies the geometry, so an input of 1.5 becomes 1500.
            ScalingFactor = 1000;
        }

        /// <summary>
        /// The absolute path to the folder where the import entry resides.
        /// </summary>
        public string FolderPath { get; set; }

        /// <summary>
        /// The name of the import entry being imported.
        /// </summary>
        public string EntryFileName { get; set; }

        /// <summary>
        /// Definition of position of geometry origin to coordinate system origin.
        /// </summary>
        public CoordinateSystem CoordinateSystem { get; set; }

        /// <summary>
        ///  Defines whether a shape with the same name is allowed to be overwritten, if encountered.
        /// </summary>
        public bool Overwrite { get; set; }

        /// <summary>
        ///  Defines whether or not to create a custom part with the same name as the shape.
        /// </summary>
        public virtual bool CreateCustomPart { get; set; }

        /// <summary>
        /// Multiplier to apply to the geometry.
        /// </summary>
        public virtual double ScalingFactor { get; set; }

        /// <summary>
        /// Each subclass sets its own EntryType and decides which fields it passes on to the native
        /// import structure.
        /// </summary>
        internal abstract dotcatShapeImport_t ToStruct();
    }

    /// <summary>
    /// Import entry defined by name of the archive
    /// </summary>
    public class ImportFromArchive : ImportEntry
    {
        /// <summary>
        /// The archive entry carries neither a coordinate system, a geometry identifier nor a shape
        /// name. Those fields keep their default values in the struct.
        /// </summary>
        internal override dotcatShapeImport_t ToStruct()
        {
            return new dotcatShapeImport_t
            {
                EntryType = 2,
                FolderPath = FolderPath,
                EntryFileName = EntryFileName,
                CreateCustomPart = CreateCustomPart ? 1 : 0,
                Overwrite = Overwrite ? 1 : 0,
                ScalingFactor = ScalingFactor
            };
        }
    }

    /// <summary>
    /// Import entry that is defined by a geometry file
    /// </summary>
    public class ImportFromGeometry : ImportEntry
    {
        private string shapeName;
        /// <summary>
        /// Geometry identifier to be used for uniquely identifying the shape.<br/>
        /// Used for example in InsertShape function.
        /// </summary>
        public string GeometryIdentifier { get; set; }

        /// <summary>
        /// Optional assignment of a shape name, used by eg. SelectShape. Max length: 1023 characters.
        /// </summary>
        public string ShapeName
        {
            // ShapeName stays null until it is set, and null is passed on to the struct as it is.
            get => shapeName;
            set
            {
                // Assigning null throws NullReferenceException at this point before the length
                // check runs. A string of exactly 1023 characters is still accepted.
                if (value.Length > 1023)
                {
                    throw new System.ArgumentException(
                        $"{nameof(ShapeName)} can be only up to {1023} characters long");
                }
                shapeName = value;
            }
        }

        /// <summary>
        ///  Defines whether or not to create a custom part with the same name as the shape.<br/>
        /// Not supported for geometry.
        /// </summary>
        public override bool CreateCustomPart => false;

        /// <summary>
        /// The coordinate system is converted first, because the struct initializer below needs the
        /// converted value.
        /// </summary>
        internal override dotcatShapeImport_t ToStruct()
        {
            dotCoordinateSystem_t coordinateStruct = default;
            coordinateStruct.ToStruct(CoordinateSystem);

            // CreateCustomPart is always sent as 0, since the override always returns false and
            // geometry entries do not support custom parts.
            return new dotcatShapeImport_t
            {
                EntryType = (int)ImportEntryType.Geometry,
                FolderPath = FolderPath,
                EntryFileName = EntryFileName,
                GeometryIdentifier = GeometryIdentifier,
                ShapeName = ShapeName,
                CoordinateSystem = coordinateStruct,
                CreateCustomPart = 0,
                Overwrite = Overwrite ? 1 : 0,
                ScalingFactor = ScalingFactor,
            };
        }
    }

    /// <summary>
    /// Import entry defined by metadata
    /// </summary>
    public sealed class ImportFromMetadata : ImportEntry
    {
        public ImportFromMetadata()
        {
            // Metadata imports create a custom part by default. Callers can still turn this off
            // through the base setter.
            CreateCustomPart = true;
        }

        /// <summary>
        /// Returns the embedded schema text looked up with the current resource culture. This is
        /// null if the resource is missing.
        /// </summary>
        public string GetSchema()
        {
            return MetadataSchema.ShapeImportMetadataSchema;
        }

        internal override dotcatShapeImport_t ToStruct()
        {
            dotCoordinateSystem_t coordinateStruct = default;
            coordinateStruct.ToStruct(CoordinateSystem);

            return new dotcatShapeImport_t
            {
                EntryType = (int)ImportEntryType.Metadata,
                FolderPath = FolderPath,
                EntryFileName = EntryFileName,
                CoordinateSystem = coordinateStruct,
                CreateCustomPart = CreateCustomPart ? 1 : 0,
                Overwrite = Overwrite ? 1 : 0,
                ScalingFactor = ScalingFactor,
            };
        }
    }
}
