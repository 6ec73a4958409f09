using System;
using GarlaDor.Catalogs;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace GarlaDor.CatalogInternal
{
    /// <summary>
    /// Class for metadata instances as objects which holds Value, Description, Type and Label.
    /// </summary>
    [ComVisible(false), Guid("3D9DA41E-E817-4711-8FDB-6ABFFF264EB0")]
    [Serializable]
    public class ShapeMetadata
    {
        /// <summary>
        /// Initializes new instance with user defined setup.
        /// </summary>
        public ShapeMetadata(object val, GarlaDor.Catalogs.ShapeMetadataTypeEnum type, string label, string description)
        {
            Value = val;
            Type = type;
            Label = label;
            Description = description;
        }

        /// <summary>
        /// Metadata value stored in smetadata.csv.
        /// </summary>
        public object Value { get; private set; }

        /// <summary>
        /// Metadata type stored in metadata.csv
        /// </summary>
        public GarlaDor.Catalogs.ShapeMetadataTypeEnum Type { get; private set; }

        /// <summary>
        /// Metadata label stored in metadata.csv
        /// </summary>
        public string Label { get; private set; }

        /// <summary>
        /// Metadata description stored in metadata.csv
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Parser for switching string list to instance of ShapeMetadata. If list content is unexpected null is returned.
        /// </summary>
        /// <param name="metadataAsStringList">
        /// Can be delivered from ConvertToStringList. 
        /// Format is => list item 0 = value, list 1 = metadata.csv level, 2 = label and 3 = description.
        /// </param>
        /// <returns>Initialized instance or null if the list does not hold exactly four items.</returns>
        public static ShapeMetadata ConvertStringListToShapeMetadata(List<string> metadataAsStringList)
        {
            // The list must have exactly the four positions written by ConvertToStringList. A null
            // list throws here rather than returning null.
            if (metadataAsStringList.Count != 4)
            {
                return null;
            }
            // "level" separation is zero unless it can be parsed from string list else anyway set to zero
            var level = Catalogs.ShapeMetadataTypeEnum.Text;
            // The level is parsed as a short with the current culture's number rules. If it does
            // not parse, Text is kept. Any parsed number is cast even if it names no enum member.
            if (short.TryParse(metadataAsStringList.ElementAt(1), out short skey))
            {
                level = (Catalogs.ShapeMetadataTypeEnum)skey;
            }

            // Value stays a string after this round trip, whatever type it had before
            // ConvertToStringList.
            return new ShapeMetadata(metadataAsStringList.ElementAt(0), level, metadataAsStringList.ElementAt(2), metadataAsStringList.ElementAt(3));
        }

        /// <summary>
        /// Parser for switching string lists to instances of ShapeMetadata. Entries with unexpected content get a null value.
        /// </summary>
        /// <param name="metadatasStringList">
        /// Can be delivered from ConvertToStringList. 
        /// Format is => list item 0 = value, list 1 = metadata.csv level, 2 = label and 3 = description.
        /// </param>
        /// <returns>A list of parsed metadata.</returns>
        public static List<Tuple<string, ShapeMetadata>> ConvertStringMatadataToShapeMetadata(
                                    List<Tuple<string, List<string>>> metadatasStringList)
        {
            var res = new List<Tuple<string, ShapeMetadata>>();
            if (metadatasStringList != null)
            {
                foreach (var metaString in metadatasStringList)
                {
                    // One malformed entry gives a null metadata for its key but does not stop the
                    // rest of the list.
                    res.Add(new Tuple<string, ShapeMetadata>(metaString.Item1, ConvertStringListToShapeMetadata(metaString.Item2)));
                }
            }

            return res;
        }

        /// <summary>
        /// Override Equals with content based equality.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            if (!(obj is ShapeMetadata sm)) return false;

            // Values are compared through ToString, so the int 5 and the string "5" count as
            // equal. This matches the string form used for storage.
            return (Value?.ToString() == sm.Value?.ToString() && Type == sm.Type && Label == sm.Label && Description == sm.Description);
        }

        /// <summary>
        /// Override GetHashCode, uses fields to calculate XOR-hash.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Type is not part of the hash, which is allowed because it only adds collisions.
            // Value is hashed through ToString, as in Equals, so equal objects with different value
            // types (5 and "5") get the same hash.
            return (Value?.ToString() ?? string.Empty).GetHashCode() ^ (Label ?? string.Empty).GetHashCode() ^ (Description ?? string.Empty).GetHashCode();
        }

        /// <summary>
        /// Function to compose a string list from an instance of the metadata object. List format order is as next:
        /// 0 = value, 1 = level, 2 = label and 3 = description
        /// </summary>
        public List<string> ConvertToStringList()
        {
            return new List<string>
            {
                Convert.ToString(Value ?? string.Empty, CultureInfo.InvariantCulture), ((int)Type).ToString("D"),
                Label, Description
            };
        }
    }
}
