/*
 * Declares the XmlSerializer object model of a StruXML database file and reads and writes it.
 * database is the root, and its entities, materials and sections hold the structural parts and
 * library entries. Parts name library entries by string attributes such as complex_material and
 * complex_section. Enum members map to attribute text through XmlEnum where given, and entity_type
 * gives entities a guid, change time and action.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace PribeDex.Interop.StruXML.net
{
    /// <summary>A StruXML exchange file: entities, material and section libraries.</summary>
    [XmlRoot("database", Namespace = Ns)]
    public class database
    {
        /// <summary>
        /// A const field is not serialized; it only names the root element's namespace.
        /// </summary>
        public const string Ns = "urn:strusoft";

        public databaseEntities entities;
        public databaseMaterials materials;
        public databaseSections sections;
        /// <summary>
        /// An empty_type field is written as an empty element when set and left out when null.
        /// </summary>
        public empty_type end;

        [XmlAttribute] public string source_software;
        [XmlAttribute] public string struxml_version;
        [XmlAttribute] public string guid;
        /// <summary>
        /// XmlSerializer writes DateTime attributes as xs:dateTime text, with a Z suffix for UTC
        /// values.
        /// </summary>
        [XmlAttribute] public DateTime start_time;
        [XmlAttribute] public DateTime end_time;
        /// <summary>
        /// Written as the XmlEnum text, e.g. standardtype.Item as EC.
        /// </summary>
        [XmlAttribute] public standardtype standard;
        [XmlAttribute] public eurocodetype country;

        public static string NewGuid()
        {
            // Default Guid format: 36 characters with hyphens and no braces.
            return Guid.NewGuid().ToString();
        }

        /// <summary>The date written for entries that never changed.</summary>
        public static DateTime AncientTime()
        {
            // The Unix epoch in UTC, written as 1970-01-01T00:00:00Z.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        }

        /// <summary>Reads a file; null when it is missing or unreadable, unless throwOnError.</summary>
        public static database Load(string path, bool throwOnError)
        {
            try
            {
                using (var stream = File.OpenRead(path))
                    return (database)new XmlSerializer(typeof(database)).Deserialize(stream);
            }
            catch
            {
                // The bare throw rethrows the original exception with its stack trace; otherwise
                // any failure reads as null.
                if (throwOnError) throw;
                return null;
            }
        }

        public bool Save(string path)
        {
            try
            {
                string dir = Path.GetDirectoryName(path);
                // Creates missing folders first; StreamWriter then replaces any existing file, and
                // any failure gives false.
                if (!string.IsNullOrEmpty(dir)) Directory.CreateDirectory(dir);
                using (var writer = new StreamWriter(path))
                    new XmlSerializer(typeof(database)).Serialize(writer, this);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

    public class databaseEntities
    {
        /// <summary>
        /// XmlElement on a list writes each item as a repeated sibling element with no wrapper,
        /// here named axis rather than axes.
        /// </summary>
        [XmlElement("axis")] public List<axis_type> axes;
        [XmlElement("storey")] public List<storey_type> storeys;
        /// <summary>
        /// Without a name, the element takes the field's name, bar.
        /// </summary>
        [XmlElement] public List<bar_type> bar;
        [XmlElement] public List<slab_type> slab;
        public databaseEntitiesAdvancedfem advancedfem;
        /// <summary>
        /// Each removed entry holds only a guid and a date, without entity_type's attributes.
        /// </summary>
        [XmlElement] public List<removed_type> removed;
    }

    public class databaseEntitiesAdvancedfem
    {
        [XmlElement] public List<virtual_bar_type> virtual_bar;
    }

    public class databaseMaterials
    {
        [XmlElement] public List<material_type> material;
        [XmlElement] public List<complex_material_type> complex_material;
    }

    public class databaseSections
    {
        [XmlElement] public List<section_type> section;
        [XmlElement] public List<complex_section_type> complex_section;
    }

    public class empty_type { }

    /// <summary>
    /// The file holds added, modified or deleted; the member names exist only in code.
    /// </summary>
    public enum modification_type { [XmlEnum("added")] Add, [XmlEnum("modified")] Modify, [XmlEnum("deleted")] Delete }

    /// <summary>Design codes.</summary>
    public enum standardtype
    {
        [XmlEnum("EC")] Item,
        [XmlEnum("NEN")] Item1,
        [XmlEnum("DIN")] Item2,
        [XmlEnum("BSK")] Item3,
        [XmlEnum("BBK")] Item4,
        [XmlEnum("general")] Item5,
        [XmlEnum("none")] Item6
    }

    /// <summary>National annexes; Item9 is code independent.</summary>
    public enum eurocodetype
    {
        /// <summary>
        /// The file holds the XmlEnum text, not the member name; Item9 writes as (none).
        /// </summary>
        [XmlEnum("common")] Item,
        [XmlEnum("H")] Item1,
        [XmlEnum("DK")] Item2,
        [XmlEnum("S")] Item3,
        [XmlEnum("N")] Item4,
        [XmlEnum("FIN")] Item5,
        [XmlEnum("GB")] Item6,
        [XmlEnum("D")] Item7,
        [XmlEnum("PL")] Item8,
        [XmlEnum("(none)")] Item9
    }

    public enum edgetype { [XmlEnum("line")] Item, [XmlEnum("arc")] Item1, [XmlEnum("circle")] Item2 }
    public enum slabtype { P, W }
    /// <summary>
    /// With no XmlEnum, the member names themselves are the file text.
    /// </summary>
    public enum beamtype { B, C, T }
    public enum ver_align { top, middle, bottom }
    /// <summary>
    /// The member names differ from the file text, e.g. Cold_Rolled writes as cold_worked.
    /// </summary>
    public enum steelmadetype { [XmlEnum("rolled")] Hot_Rolled, [XmlEnum("cold_worked")] Cold_Rolled, [XmlEnum("welded")] Welded }
    public enum sectiontype { R, C, I, T, L, U, O, Z, general }

    public class point_type_2d
    {
        [XmlAttribute] public double x;
        [XmlAttribute] public double y;
    }

    public class point_type_3d
    {
        [XmlAttribute] public double x;
        [XmlAttribute] public double y;
        [XmlAttribute] public double z;
    }

    public class location_value
    {
        [XmlAttribute] public double x;
        [XmlAttribute] public double y;
        [XmlAttribute] public double z;
        /// <summary>
        /// A point plus a value; slab parts keep a list of these as thickness.
        /// </summary>
        [XmlAttribute] public double val;
    }

    public class edge_type
    {
        [XmlElement] public List<point_type_3d> point;
        public point_type_3d normal;
        /// <summary>
        /// type selects line, arc or circle; the edge's points follow as repeated point elements.
        /// </summary>
        [XmlAttribute] public edgetype type;
    }

    public class contour_type
    {
        [XmlElement] public List<edge_type> edge;
    }

    public class region_type
    {
        [XmlElement] public List<contour_type> contour;
    }

    /// <summary>
    /// Regions nest as region_group, region, contour and edge, each level a repeated element list.
    /// </summary>
    public class region_group_type
    {
        [XmlElement] public List<region_type> region;
    }

    public class connectivity_type
    {
        [XmlAttribute] public bool m_x;
        [XmlAttribute] public bool m_y;
        [XmlAttribute] public bool m_z;
        [XmlAttribute] public bool r_x;
        [XmlAttribute] public bool r_y;
        [XmlAttribute] public bool r_z;
    }

    /// <summary>Attributes every exported entity carries.</summary>
    public abstract class entity_type
    {
        /// <summary>
        /// Every entity writes guid, last_change and action as attributes.
        /// </summary>
        [XmlAttribute] public string guid;
        [XmlAttribute] public DateTime last_change;
        [XmlAttribute] public modification_type action;
    }

    public class bar_part_type : entity_type
    {
        public edge_type curve;
        public point_type_3d localy;
        [XmlElement] public List<connectivity_type> connectivity;
        public empty_type end;
        [XmlAttribute] public string name;
        [XmlAttribute] public string complex_material;
        [XmlAttribute] public string complex_section;
        [XmlAttribute] public bool ecc_calc;
        /// <summary>Written only when set (steel sections).</summary>
        [XmlIgnore] public steelmadetype? made;
        /// <summary>
        /// XmlSerializer reads and writes made through this proxy, since a nullable can't be an
        /// attribute. When made is null, the proxy returns the enum default, Hot_Rolled, but the
        /// next flag keeps the attribute out.
        /// </summary>
        [XmlAttribute("made")] public steelmadetype madeValue { get { return made ?? default(steelmadetype); } set { made = value; } }
        /// <summary>
        /// Follows XmlSerializer's Specified convention: the attribute is written only when this is
        /// true. The setter ignores the flag passed on reading, since the madeValue setter has
        /// already filled made.
        /// </summary>
        [XmlIgnore] public bool madeValueSpecified { get { return made.HasValue; } set { } }
    }

    public class bar_type : entity_type
    {
        [XmlElement] public List<bar_part_type> bar_part;
        public empty_type end;
        [XmlAttribute] public beamtype type;
    }

    public class slab_part_type : entity_type
    {
        [XmlElement] public List<contour_type> contour;
        public point_type_3d local_pos;
        public point_type_3d local_x;
        public point_type_3d local_y;
        [XmlElement] public List<location_value> thickness;
        public empty_type end;
        [XmlAttribute] public string name;
        [XmlAttribute] public string complex_material;
        /// <summary>
        /// Written as top, middle or bottom.
        /// </summary>
        [XmlAttribute] public ver_align alignment;
    }

    public class slab_type : entity_type
    {
        [XmlElement] public List<slab_part_type> slab_part;
        public empty_type end;
        [XmlAttribute] public slabtype type;
    }

    public class virtual_bar_type : entity_type
    {
        public edge_type edge;
        public point_type_3d localy;
        [XmlElement] public List<connectivity_type> connectivity;
        [XmlAttribute] public string name;
        [XmlAttribute] public double AE;
        [XmlAttribute] public double I1E;
        [XmlAttribute] public double I2E;
        [XmlAttribute] public double ItG;
    }

    public class axis_type : entity_type
    {
        public point_type_2d start_point;
        public point_type_2d end_point;
        [XmlAttribute] public string prefix;
        [XmlAttribute] public int id;
        [XmlAttribute] public bool id_is_letter;
    }

    public class storey_type : entity_type
    {
        public point_type_3d origo;
        public point_type_2d direction;
        [XmlAttribute] public double dimension_x;
        [XmlAttribute] public double dimension_y;
        [XmlAttribute] public string name;
    }

    public class removed_type
    {
        [XmlAttribute] public string guid;
        [XmlAttribute] public DateTime date;
    }

    public class material_type : entity_type
    {
        /// <summary>
        /// On write, the runtime type of Item chooses the element name, e.g. a material_typeSteel
        /// becomes steel. On read, the element name chooses the type, and a value of any other type
        /// can't be serialized.
        /// </summary>
        [XmlElement("concrete", typeof(material_typeConcrete))]
        [XmlElement("steel", typeof(material_typeSteel))]
        [XmlElement("timber", typeof(material_typeTimber))]
        [XmlElement("custom", typeof(material_typeCustom))]
        public object Item;
        [XmlAttribute] public standardtype standard;
        [XmlAttribute] public eurocodetype country;
        [XmlAttribute] public string name;
    }

    public class material_typeConcrete
    {
        /// <summary>
        /// Each name is its own double attribute, and every one is written, zeros included.
        /// </summary>
        [XmlAttribute] public double Fck, Fctk, Fctm, Ecm, gammaC_0, gammaC_1, gammaCE, gammaS_0, gammaS_1, alfaCc, alfaCt,
            Fcd_0, Fcd_1, Fctd_0, Fctd_1, Ecd_0, Ecd_1, Epsc3, Epscu3, creep, shrinkage, nu, alfa;
        [XmlAttribute] public string environment;
    }

    public class material_typeSteel
    {
        [XmlAttribute] public double Fyk16, Fuk, E, nu, alfa;
    }

    public class material_typeTimber
    {
        [XmlAttribute] public double fmk0, E0mean, nu, alfa;
    }

    public class material_typeCustom
    {
        [XmlAttribute] public double E, nu, alfa;
    }

    public class complex_material_type : entity_type
    {
        [XmlAttribute] public string material;
    }

    public class section_type : entity_type
    {
        public region_group_type region_group;
        [XmlAttribute] public string name;
        [XmlAttribute] public sectiontype type;
        [XmlAttribute] public string fdmat;
        [XmlAttribute] public string fd_name_code;
        [XmlAttribute] public string fd_name_type;
        [XmlAttribute] public string fd_name_size;
    }

    public class complex_section_type : entity_type
    {
        [XmlElement] public List<complex_section_typeSection> section;
    }

    /// <summary>
    /// Each entry carries a guid, a pos attribute and an optional ecc point.
    /// </summary>
    public class complex_section_typeSection
    {
        public point_type_3d ecc;
        public empty_type end;
        [XmlAttribute] public string guid;
        [XmlAttribute] public double pos;
    }
}
