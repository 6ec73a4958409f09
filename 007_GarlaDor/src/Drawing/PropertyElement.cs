using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

namespace GarlaDor.Drawing
{
    /// <summary>
    /// Placeholder with a user-defined name. Read: <see cref="PropertyElementType"/>.
    /// </summary>
    /// <threadsafety static="true" instance="false" />
    [Serializable()]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("E912F0F6-2A1F-41F2-BC32-5E86DE21D214")]
    public class PropertyElement : ElementBase
    {
        /// <summary>
        /// The parameterless internal constructor produces a GR_LABEL element. It routes through
        /// the enum overload and then the public constructor, so all three constructors end in the
        /// same initialization.
        /// </summary>
        internal PropertyElement()
            : this(PropertyElementType.PropertyTypes.GR_LABEL)
        {
        }

        /// <summary>
        /// This wraps the raw enum value in a new PropertyElementType and then defers to the public
        /// constructor. The element therefore always receives its own type instance rather than a
        /// shared one.
        /// </summary>
        internal PropertyElement(PropertyElementType.PropertyTypes PropertyType)
            : this(new PropertyElementType(PropertyType))
        {
        }

        /// <summary>
        /// Initialized to an empty string, not null. GetUnformattedString-style consumers and the
        /// == comparison in IsEqual see "" for an element whose name was never set.
        /// </summary>
        private string _Name = "";
        /// <summary>
        /// Gets or sets the Name property of the element. Default empty string.
        /// </summary>
        public string Name
        {
            get { return _Name; }
            // The setter stores null without a check. IsEqual compares names with string ==, which
            // treats two null names as equal and treats null and "" as different.
            set { _Name = value; }
        }

        /// <summary>
        /// Initialized to an empty string, so GetUnformattedString returns "" rather than null
        /// until a value is assigned.
        /// </summary>
        private string _Value = "";
        /// <summary>
        /// Gets or sets the Value property of the element. Default empty string.
        /// </summary>
        public string Value
        {
            get { return _Value; }
            // The setter is internal: outside callers can read the value but cannot set it. Within
            // this file only Clone assigns it.
            internal set { _Value = value; }
        }

        /// <summary>
        /// Each element starts with its own FontAttributes instance, so elements created separately
        /// never share a font object.
        /// </summary>
        private FontAttributes _Font = new FontAttributes();
        /// <summary>
        /// Gets or sets the font attributes. Default is <see cref="FontAttributes"/>.
        /// </summary>
        public FontAttributes Font
        {
            get { return _Font; }
            // The setter keeps the assigned reference, not a copy. An element given a font that
            // another element also holds will see later changes made through either one.
            set { _Font = value; }
        }

        /// <summary>
        /// This field initializer runs before the constructor body, but the public constructor
        /// always overwrites it. The enum value 0 it carries is therefore never observed on a
        /// constructed element.
        /// </summary>
        private PropertyElementType _Type = new PropertyElementType();
        /// <summary>
        /// Gets or sets the information, whether it is a label, symbol or user text.
        /// Default is <see cref="PropertyElementType.GR_LABEL"/>.
        /// </summary>
        public PropertyElementType PropertyType
        {
            get { return _Type; }
            // The setter is internal, so outside code fixes the type only through the public
            // constructor argument.
            internal set { _Type = value; }
        }

        /// <summary>
        /// Initializes a new instance of the PropertyElement class using the Enum ValueType PropertyElementType.
        /// </summary>
        /// <param name="PropertyType">PropertyType defining the PropertyElements type</param>
        public PropertyElement(PropertyElementType PropertyType)
        {
            // This assignment repeats the empty-string field initializer. It resets Name through
            // the property setter, so any logic later placed in that setter also runs at
            // construction.
            Name = "";
            // The passed instance is stored by reference. A caller that keeps the
            // PropertyElementType it passed in shares it with this element.
            _Type = PropertyType;
        }

        /// <summary>
        /// Creates a copy of the PropertyElement object.
        /// </summary>
        /// <returns>New object as a copy of this object.</returns>
        public override object Clone()
        {
            // The element is built with the same PropertyElementType instance as the original, and
            // the initializer then assigns that same reference again. Original and copy therefore
            // share one type object. Only the font is duplicated, through FontAttributes.Clone.
            // Name and Value are strings, so sharing them is indistinguishable from copying.
            return (new PropertyElement(this.PropertyType)
            {
                Name = this.Name,
                Value = this.Value,
                PropertyType = this.PropertyType,
                Font = (FontAttributes)this.Font.Clone(),
            });
        }

        /// <summary>
        /// Compares this object to another to determine whether the objects are of the same values of public members.
        /// </summary>
        /// <param name="ObjectToCompare">Object to compare to this object.</param>
        /// <returns>True if the objects are equal, false otherwise.</returns>
        public override bool IsEqual(object ObjectToCompare)
        {
            // Starts as true so each following line can only turn the result false. A false from
            // any single field makes the whole comparison false.
            bool equals = true;
            // The "as" cast gives null both for a null argument and for an object that is not a
            // PropertyElement. Either case yields false below.
            PropertyElement p = ObjectToCompare as PropertyElement;

            if (p != null)
            {
                // This uses ordinal, case-sensitive string equality: "Name" and "name" differ. Two
                // null names compare equal.
                equals &= (this.Name == p.Name);
                // Value is compared in the same ordinal way. Two elements that differ only in text
                // content are therefore unequal, even if they share type and font.
                equals &= (this.Value == p.Value);
                // The comparison is by type value, not by reference. Two elements built from
                // separate factory calls for the same property are equal here.
                equals &= (this.PropertyType.IsEqual(p.PropertyType));
                // Font equality is delegated to FontAttributes.IsEqual, so whatever that method
                // counts as equal decides this step.
                equals &= (this.Font.IsEqual(p.Font));
            }
            else
            {
                // Null and any non-PropertyElement object are never equal to this element.
                equals = false;
            }
            return equals;
        }

        /// <summary>
        /// Used to get the unformated string of the element without any formating such as fonts.
        /// </summary>
        /// <returns>String to be printed.</returns>
        public override string GetUnformattedString()
        {
            // Only Value is returned. Name, Font and PropertyType play no part, so an element
            // whose value was never set gives an empty string.
            return this.Value;
        }

        /// <summary>
        /// Used to define what type of information the property text should contain.
        /// Access is by using the static inner classes such as BoltMarkPropertyElementTypes
        /// and PartMarkPropertyElementTypes.
        /// </summary>
        [Serializable]
        public class PropertyElementType : IIsEqual
        {
            /// <summary>
            /// Only the first member has an explicit value (1). Every later member takes the
            /// previous value plus one, so the numbers depend on declaration order. Inserting,
            /// removing or reordering a member changes the number of every member after it. Append
            /// new members at the end so that existing values stay the same.
            /// </summary>
            internal enum PropertyTypes
            {
                /// <summary> 
                /// User text element type.
                /// </summary>
                GR_USER_TEXT = 1,
                /// <summary> 
                /// Line feed element type.
                /// </summary>
                GR_LINE_FEED,
                /// <summary> 
                /// Symbol element type.
                /// </summary>
                GR_SYMBOL,
                /// <summary> 
                /// Type of the name of the output file for print output property text or the name of the model file for other property texts. Valid within drawings.
                /// </summary>
                GR_FILE_NAME,
                /// <summary> 
                /// Start frame element type.
                /// </summary>
                GR_FRAME_START,
                /// <summary> 
                /// End frame element type.
                /// </summary>
                GR_FRAME_END,
                /// <summary> 
                /// The length of a bolt. Valid within drawings. For bolt marks.
                /// </summary>
                GR_BOLT_LENGTH,
                /// <summary> 
                /// Bolt diameter. Valid within drawings. For bolt marks.
                /// </summary>
                GR_BOLT_DIAMETER,
                /// <summary> 
                /// Hole diameter. Valid within drawings. For bolt marks.
                /// </summary>
                GR_HOLE_DIAMETER,
                /// <summary> 
                /// Part material. Valid within drawings. For bolt marks and part marks.
                /// </summary>
                GR_MATERIAL,
                /// <summary> 
                /// Some bolt, washer or nut standards. For instance, EN16130. Valid within drawings. For bolt marks.
                /// </summary>
                GR_BOLT_STANDARD,
                /// <summary> 
                /// Bolt name. Bolt diameter is used for that type of name. Valid within drawings. For bolt marks.
                /// </summary>
                GR_SHORT_NAME,
                /// <summary> 
                /// Bolt name. Bolt length, diameter, standard and assembly type are used for that type of name. Valid within drawings. For bolt marks.
                /// </summary>
                GR_FULL_NAME,
                /// <summary> 
                /// Assembly type (field or shop). Valid within drawings. For bolt marks.
                /// </summary>
                GR_BOLT_ASSEMBLY_TYPE,
                /// <summary> 
                /// Number of bolts in a group. Valid within drawings. For bolt marks.
                /// </summary>
                GR_BOLT_NUMBER,
                /// <summary> 
                /// User defined element type.
                /// </summary>
                GR_USER_DEFINED,
                /// <summary> 
                /// Boltmarks: the length of the bounding volume in the X-direction of a longitudinal hole or chamfer. 
                /// Partmarks: the length of the bounding volume in the X-direction. 
                /// Partmarks including chamfers in the calculation: the length of the bounding volume in the X-direction of the part including chamfers.
                /// Valid within drawings. For bolt marks and part marks.
                /// </summary>
                GR_LONGHOLE_X,
                /// <summary> 
                /// Boltmarks: the length of the bounding volume in the Y-direction of a longitudinal hole or chamfer. 
                /// Partmarks: the length of the bounding volume in the Y-direction. 
                /// Partmarks including chamfers in the calculation: the length of the bounding volume in the Y-direction of the part including chamfers.
                /// Valid within drawings. For bolt marks and part marks.
                /// </summary>
                GR_LONGHOLE_Y,
                /// <summary> 
                /// The smallest of the lengths of the bounding volume in the X-direction, the Y-direction or the Z-direction of a longitudinal hole or chamfer. 
                /// Valid within drawings. For bolt marks.
                /// </summary>
                GR_LONGHOLE_MIN,
                /// <summary> 
                /// The largest of the lengths of the bounding volume in the X-direction, the Y-direction or the Z-direction of a longitudinal hole or chamfer. 
                /// Valid within drawings. For bolt marks.
                /// </summary>
                GR_LONGHOLE_MAX,
                /// <summary> 
                /// Type of countersunk (not or on the A-side or on the B-side). 
                /// Valid within drawings. For bolt marks.
                /// </summary>
                GR_COUNTERSUNK,
                /// <summary> 
                /// Type of assembly position.
                /// Valid within drawings. For part marks.
                /// </summary>
                GR_ASSEMBLY_POSITION,
                /// <summary> 
                /// Type of part position.
                /// Valid within drawings. For part marks.
                /// </summary>
                GR_PART_POSITION ,
                /// <summary> 
                /// The profile of the part.
                /// Valid within drawings. For part marks.
                /// </summary>
                GR_PROFILE,
                /// <summary> 
                /// The user defined name of the part.
                /// Valid within drawings. For part marks.
                /// </summary>
                GR_NAME,
                /// <summary> 
                /// The length of the bounding volume in the X-direction.
                /// If case the part is H, U, I or L the length of the corresponding work plane x-axis.
                /// Valid within drawings. For part marks.
                /// </summary>
                GR_LENGTH,
                /// <summary> 
                /// The camber of the part in plan.
                /// Valid within drawings. For part marks.
                /// </summary>
                GR_CAMBER,
                /// <summary> 
                /// Slanted end information in H, U, I and L parts.
                /// Valid within drawings. For part marks.
                /// </summary>
                GR_SIZE,
                /// <summary> 
                /// Gap between adjacent beams.
                /// Valid within drawings. For part marks.
                /// </summary>
                GR_FITTINGS_NS_FS,
                /// <summary> 
                /// Connection name.
                /// Valid within drawings. For connection marks.
                /// </summary>
                GR_JOINT_CODE,
                /// <summary> 
                /// DSTV code.
                /// Valid within drawings. For connection marks.
                /// </summary>
                GR_DSTV_CODE,
                /// <summary> 
                /// Connection number.
                /// Valid within drawings. For connection marks.
                /// </summary>
                GR_JOINT_NUMBER,
                /// <summary> 
                /// Type of connection group (primary, secondary, sub member, sub part or pad).
                /// Valid within drawings. For connection marks.
                /// </summary>
                GR_JOINT_GROUP,
                /// <summary> 
                /// Tells whether the connection has an error.
                /// Valid within drawings. For connection marks.
                /// </summary>
                GR_JOINT_ERROR,
                /// <summary> 
                /// Reinforcing bar name.
                /// Valid within drawings. For reinforcing bar marks.
                /// </summary>
                GR_OBJECT_NAME,
                /// <summary> 
                /// Reinforcing bar grade.
                /// Valid within drawings. For reinforcing bar marks.
                /// </summary>
                GR_GRADE,
                /// <summary> 
                /// Reinforcing bar diameter.
                /// Valid within drawings. For reinforcing bar marks.
                /// </summary>
                GR_DIAMETER,
                /// <summary> 
                /// The class number of a reinforcing bar.
                /// Valid within drawings. For reinforcing bar marks, mesh marks.
                /// </summary>
                GR_CLASS,
                /// <summary> 
                /// Surface treatment type.
                /// No code needed.
                /// Valid within drawings. For surface treatment marks.
                /// </summary>
                GR_TYPE,
                /// <summary> 
                /// Reinforcing bar length.
                /// Valid within drawings. For reinforcing bar marks.
                /// </summary>
                GR_OBJECT_LENGTH,
                /// <summary> 
                /// Reinforcing bar sequence number.
                /// Valid within drawings. For reinforcing bar marks, mesh marks.
                /// </summary>
                GR_NUMBER,
                /// <summary> 
                /// Mutual position of reinforcing bar sets
                /// Valid within drawings. For reinforcing bar marks.
                /// </summary>
                GR_OBJECT_POSITION,
                /// <summary> 
                /// Reinforcing bar shape.
                /// Valid within drawings. For reinforcing bar marks.
                /// </summary>
                GR_SHAPE,
                /// <summary> 
                /// Reinforcing bar weight.
                /// Valid within drawings. For reinforcing bar marks, mesh marks.
                /// </summary>
                GR_WEIGHT,
                /// <summary> 
                /// Reinforcing bar center-to-center distance.
                /// Valid within drawings. For reinforcing bar marks.
                /// </summary>
                GR_CC,
                /// <summary> 
                /// Space element type.
                /// </summary>
                GR_BACK_SPACE,
                /// <summary>
                /// Bolt size. For example, 16.7 for 16.7-M16 bolt, or 20x30 for M20x30.
                /// </summary>
                GR_BOLT_SIZE,
                /// <summary>
                /// Gage of outstanding leg
                /// </summary>
                GR_GOL,
                /// <summary>
                /// Gage
                /// </summary>
                GR_GAGE,
                /// <summary>
                /// Reinforcing bar minimum center-to-center distance.
                /// Valid within drawings. For reinforcing bar marks.
                /// </summary>
                GR_CC_MIN,
                /// <summary>
                /// Reinforcing bar maximum center-to-center distance.
                /// Valid within drawings. For reinforcing bar marks.
                /// </summary>
                GR_CC_MAX,
                /// <summary>
                /// Reinforcing bar exact center-to-center distance.
                /// Valid within drawings. For reinforcing bar marks.
                /// </summary>
                GR_CC_EXACT,
                /// <summary>
                /// Merged part/assembly prefix block.
                /// Valid within drawings. For merged part or assembly marks.
                /// </summary>
                GR_MERGE_BLOCK_PREFIX,
                /// <summary>
                /// Merged part/assembly block separator symbol.
                /// Valid within drawings. For merged part or assembly marks.
                /// </summary>
                GR_MERGE_BLOCK_SEPARATOR,
                /// <summary>
                /// Content of the merged part/assembly if only one identical block is found.
                /// Valid within drawings. For merged part or assembly marks.
                /// </summary>
                GR_MERGE_SINGLE_MARK_CONTENT,
                /// <summary>
                /// Distances between merged part/assembly groups.
                /// Valid within drawings. For merged part or assembly marks.
                /// </summary>
                GR_MERGE_GROUPS_DISTANCES,
                /// <summary>
                /// Part slanted direction
                /// </summary>
                GR_FACE_DIRECTION,
                /// <summary>
                /// Part finish information
                /// </summary>
                GR_FINISH,
                /// <summary>
                /// The property information is actually not a property. Instead, the output 
                /// will be created for the designer. That can be useful if the mark is used 
                /// like a tag. E.g. This mark is to be placed in center of this bolt
                /// </summary>
                GR_LABEL,
                /// <summary>
                /// Type of pull-out group. 
                /// Valid within drawings. For bolt marks.
                /// </summary>
                GR_PULLOUT,
                /// <summary> 
                /// Length of the welded wire mesh sheet.
                /// Valid within drawings. For reinforcing bar mesh marks.
                /// </summary>
                GR_REBAR_MESH_LENGTH,
                /// <summary> 
                /// Width of the welded wire mesh sheet.
                /// Valid within drawings. For reinforcing bar mesh marks.
                /// </summary>
                GR_REBAR_MESH_WIDTH,
                /// <summary>
                /// Reinforcing bar mesh longitudinal center-to-center distance.
                /// Valid within drawings. For reinforcing bar mesh marks.
                /// </summary>
                GR_CC_LONG,
                /// <summary>
                /// Reinforcing bar mesh minimum longitudinal center-to-center distance.
                /// Valid within drawings. For reinforcing bar mesh marks.
                /// </summary>
                GR_CC_MIN_LONG,
                /// <summary>
                /// Reinforcing bar mesh maximum longitudinal center-to-center distance.
                /// Valid within drawings. For reinforcing bar mesh marks.
                /// </summary>
                GR_CC_MAX_LONG,
                /// <summary>
                /// Reinforcing bar mesh exact longitudinal center-to-center distance.
                /// Valid within drawings. For reinforcing bar mesh marks.
                /// </summary>
                GR_CC_EXACT_LONG,
                /// <summary>
                /// Reinforcing bar mesh crossing center-to-center distance.
                /// Valid within drawings. For reinforcing bar mesh marks.
                /// </summary>
                GR_CC_CROSS,
                /// <summary>
                /// Reinforcing bar mesh minimum crossing center-to-center distance.
                /// Valid within drawings. For reinforcing bar mesh marks.
                /// </summary>
                GR_CC_MIN_CROSS,
                /// <summary>
                /// Reinforcing bar mesh maximum crossing center-to-center distance.
                /// Valid within drawings. For reinforcing bar mesh marks.
                /// </summary>
                GR_CC_MAX_CROSS,
                /// <summary>
                /// Reinforcing bar mesh exact crossing center-to-center distance.
                /// Valid within drawings. For reinforcing bar mesh marks.
                /// </summary>
                GR_CC_EXACT_CROSS,
                /// <summary>
                /// Welded wire mesh sheet net area.
                /// Valid within drawings. For reinforcing bar mesh marks.
                /// </summary>
                GR_MESH_NET_AREA,
                /// <summary>
                /// Welded wire mesh sheet crossing area.
                /// Valid within drawings. For reinforcing bar mesh marks.
                /// </summary>
                GR_MESH_CROSS_AREA,
                /// <summary>
                /// Welded wire mesh sheet size.
                /// Valid within drawings. For reinforcing bar mesh marks.
                /// </summary>
                GR_MESH_SIZE,
                /// <summary>
                /// Welded wire mesh sheet longitudinal bars diameter.
                /// Valid within drawings. For reinforcing bar mesh marks.
                /// </summary>
                GR_MESH_DIAMETER_LONG,
                /// <summary>
                /// Welded wire mesh sheet crossing bars diameter.
                /// Valid within drawings. For reinforcing bar mesh marks.
                /// </summary>
                GR_MESH_DIAMETER_CROSS,
                /// <summary>
                /// Surface treatment code.
                /// No code needed.
                /// Valid within drawings. For surface treatment marks.
                /// </summary>
                GR_SURFACING_CODE,
                /// <summary>
                /// Surface treatment name.
                /// No code needed.
                /// Valid within drawings. For surface treatment marks.
                /// </summary>
                GR_SURFACING_NAME,
                /// <summary>
                /// Mark type separator.
                /// No code needed.
                /// Valid within drawings. For weld marks.
                /// </summary>
                GR_MARK_TYPE_SEPARATOR,
                /// <summary>
                /// DSTV code that has been running numbered due to having the same number as another DSTV code within the same part.
                /// Valid within drawings. For connection marks.
                /// </summary>
                GR_JOINT_RUNNING_NUMBER,
                /// <summary>
                /// The scale of the view.
                /// Valid within drawings. For view labels.
                /// </summary>
                GR_SCALE,
                /// <summary>
                /// The name of the detail mark placed on the main view.
                /// Valid within drawings. For view labels.
                /// </summary>
                GR_DETAIL_NAME,
                /// <summary>
                /// The name of the section on the main view.
                /// Valid within drawings. For view labels.
                /// </summary>
                GR_SECTION_NAME,
                /// <summary>
                /// The name of the current view.
                /// Valid within drawings. For view labels.
                /// </summary>
                GR_VIEW_NAME,
                /// <summary>
                /// The name of the current drawing.
                /// Valid within drawings. For view labels.
                /// </summary>
                GR_DRAWING_NAME,
                /// <summary>
                /// The name of the drawing from where this detail has been placed from.
                /// Valid within drawings. For view labels.
                /// </summary>
                GR_SOURCE_DRAWING_NAME,
                /// <summary>
                /// The name of the drawing from where this detail has been placed from and it was moved from that drawing. If not moved, then the name will be empty.
                /// Valid within drawings. For view labels.
                /// </summary>
                GR_SOURCE_DRAWING_NAME_WHEN_MOVED,
                /// <summary>
                /// The length of the chamfer mark in the X-direction.
                /// Valid within drawings. For chamfer marks.
                /// </summary>
                GR_CHAMFER_DX,
                /// <summary>
                /// The length of the chamfer mark in the Y-direction.
                /// Valid within drawings. For chamfer marks.
                /// </summary>
                GR_CHAMFER_DY,
                /// <summary>
                /// The name of the current template..
                /// </summary>
                GR_TEMPLATE,
                /// <summary>
                /// Space character for yypes that are not supported inside the mark.
                /// </summary>
                GR_SPACE,
                /// <summary>
                /// Reinforcing bar target center-to-center distance.
                /// Valid within property marks.
                /// </summary>
                GR_CC_TARGET,
                /// <summary>
                /// Pour unit object reference number.
                /// Valid within property marks.
                /// </summary>
                GR_POUR_NUMBER,
                /// <summary>
                /// Pour unit object type.
                /// Valid within property marks.
                /// </summary>
                GR_POUR_TYPE,
                /// <summary>
                /// Pour unit concrete mixture.
                /// Valid within property marks.
                /// </summary>
                GR_POUR_CONCRETE_MIXTURE,
                /// <summary>
                /// Rotation of the part label.
                /// </summary>
                GR_ROTATION_ANGLE,
                /// <summary>
                /// Part label layer.
                /// </summary>
                GR_LAYER,
                /// <summary>
                /// Bolt hole depth.
                /// </summary>
                GR_HOLE_DEPTH
            }

            /// <summary>
            /// This one enum value is the whole state of a PropertyElementType. IsEqual compares
            /// nothing else, and each factory method in the static holder classes differs from the
            /// others only in the value it stores here.
            /// </summary>
            PropertyTypes _PropertyType;
            /// <summary>
            /// This is internal, so outside callers can only obtain a type through the factory
            /// methods. They cannot pick an arbitrary enum member directly.
            /// </summary>
            internal PropertyTypes PropertyType
            {
                get { return _PropertyType; }
                set { _PropertyType = value; }
            }

            /// <summary>
            /// default(PropertyTypes) is the numeric value 0. Because numbering starts at 1, no
            /// named member carries that value. The field initializer of PropertyElement._Type uses
            /// this constructor, but every PropertyElement constructor shown then replaces that
            /// value.
            /// </summary>
            internal PropertyElementType()
                : this(default(PropertyTypes))
            {
            }

            /// <summary>
            /// Initializes a new instance of the PropertyElementType class using the Enum ValueType PropertyElementTypes.PropertyTypes
            /// </summary>
            /// <param name="PropertyType">the type of the Property item, i.e "profile", "length", etcetera </param>
            internal PropertyElementType(PropertyTypes PropertyType)
            {
                // The value is stored as given, with no range check. A number outside the declared
                // members is kept without error.
                _PropertyType = PropertyType;
            }

            /// <summary>
            /// Compares this object to another to determine whether the objects are of the same values of public members.
            /// </summary>
            /// <param name="ObjectToCompare">Object to compare to this object.</param>
            /// <returns>True if the objects are equal, false otherwise.</returns>
            public bool IsEqual(object ObjectToCompare)
            {
                // Starts as true and is only narrowed. This keeps the same accumulate-with-&=
                // shape as PropertyElement.IsEqual, so more fields could be added one line each.
                bool equal = true;
                // The "as" cast gives null both for a null argument and for an object of another
                // type, so both cases fall into the false branch below.
                PropertyElementType p = ObjectToCompare as PropertyElementType;
                if (p != null)
                {
                    // The private field of the other instance can be read here because it belongs
                    // to the same class. Two types are equal exactly when they carry the same enum
                    // value. The instances need not be the same object, since each factory call
                    // creates a new one.
                    equal &= (_PropertyType == p._PropertyType);
                }
                else
                {
                    // Null, or any object that is not a PropertyElementType, is never equal.
                    equal = false;
                }
                return equal;
            }

            /// <summary>
            /// Bolt mark properties common for all bolt types.
            /// </summary>
            [Serializable, SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
            public static class BoltMarkPropertyElementTypes
            {
                /// <summary>
                /// The length of a bolt. 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType BoltLength() { return new PropertyElementType(PropertyTypes.GR_BOLT_LENGTH); }

                /// <summary>
                /// Bolt diameter. 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType BoltDiameter() { return new PropertyElementType(PropertyTypes.GR_BOLT_DIAMETER); }

                /// <summary>
                /// Hole diameter. 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType HoleDiameter() { return new PropertyElementType(PropertyTypes.GR_HOLE_DIAMETER); }

                /// <summary>
                /// Part material.  
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Material() { return new PropertyElementType(PropertyTypes.GR_MATERIAL); }

                /// <summary>
                /// Some bolt, washer or nut standards. For instance, EN16130. 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Standard() { return new PropertyElementType(PropertyTypes.GR_BOLT_STANDARD); }

                /// <summary>
                /// Bolt name. Bolt diameter is used for that type of name. 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType ShortName() { return new PropertyElementType(PropertyTypes.GR_SHORT_NAME); }

                /// <summary>
                /// Bolt name. Bolt length, diameter, standard and assembly type are used for that type of name. 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType FullName() { return new PropertyElementType(PropertyTypes.GR_FULL_NAME); }

                /// <summary>
                /// Assembly type (field or shop). 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType AssemblyType() { return new PropertyElementType(PropertyTypes.GR_BOLT_ASSEMBLY_TYPE); }

                /// <summary>
                /// Number of bolts in a group. 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType NumberOfBolts() { return new PropertyElementType(PropertyTypes.GR_BOLT_NUMBER); }

                /// <summary>
                /// The length of the bounding volume in the X-direction of a longitudinal hole or chamfer. 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SlotLengthX() { return new PropertyElementType(PropertyTypes.GR_LONGHOLE_X); }

                /// <summary>
                /// The length of the bounding volume in the Y-direction of a longitudinal hole or chamfer. 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SlotLengthY() { return new PropertyElementType(PropertyTypes.GR_LONGHOLE_Y); }

                /// <summary>
                /// The smallest of the lengths of the bounding volume in the X-direction, the Y-direction or the Z-direction of a longitudinal hole or chamfer. 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SlotHeight() { return new PropertyElementType(PropertyTypes.GR_LONGHOLE_MIN); }

                /// <summary>
                /// The largest of the lengths of the bounding volume in the X-direction, the Y-direction or the Z-direction of a longitudinal hole or chamfer. 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SlotLength() { return new PropertyElementType(PropertyTypes.GR_LONGHOLE_MAX); }

                /// <summary>
                /// Bolt size. For example, 16.7 for 16.7-M16 bolt, or 20x30 for M20x30.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Size() { return new PropertyElementType(PropertyTypes.GR_BOLT_SIZE); }

                /// <summary>
                /// Type of countersunk (not or on the A-side or on the B-side). 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Countersunk() { return new PropertyElementType(PropertyTypes.GR_COUNTERSUNK); }

                /// <summary>
                /// Gage of outstanding leg 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType GageOfOutstandingLeg() { return new PropertyElementType(PropertyTypes.GR_GOL); }

                /// <summary>
                /// Gage 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType CenterToCenterDistance() { return new PropertyElementType(PropertyTypes.GR_GAGE); }

                /// <summary>
                /// Bolt hole depth
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType HoleDepth() { return new PropertyElementType(PropertyTypes.GR_HOLE_DEPTH); }
            }

            /// <summary> 
            /// Part mark properties common for all part types. 
            /// </summary>
            [Serializable, SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
            public static class PartMarkPropertyElementTypes
            {
                /// <summary>
                /// Type of assembly position. 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType AssemblyPosition() { return new PropertyElementType(PropertyTypes.GR_ASSEMBLY_POSITION); }

                /// <summary>
                /// Type of part position.	
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType PartPosition() { return new PropertyElementType(PropertyTypes.GR_PART_POSITION); }

                /// <summary>
                /// The profile of the part.  
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Profile() { return new PropertyElementType(PropertyTypes.GR_PROFILE); }

                /// <summary>
                /// Part material.  
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Material() { return new PropertyElementType(PropertyTypes.GR_MATERIAL); }

                /// <summary>
                /// The user defined name of the part.  
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Name() { return new PropertyElementType(PropertyTypes.GR_NAME); }

                /// <summary>
                /// Part class  
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Class() { return new PropertyElementType(PropertyTypes.GR_CLASS); }

                /// <summary>
                /// Part finish information
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Finish() { return new PropertyElementType(PropertyTypes.GR_FINISH); }

                /// <summary>
                /// Slanted end information in H, U, I and L parts.  
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Size() { return new PropertyElementType(PropertyTypes.GR_SIZE); }

                /// <summary>
                /// The length of the bounding volume in the X-direction. 
                /// If case the part is H, U, I or L the length of the corresponding work plane x-axis.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Length() { return new PropertyElementType(PropertyTypes.GR_LENGTH); }

                /// <summary>
                /// The camber of the part in plan.  
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Camber() { return new PropertyElementType(PropertyTypes.GR_CAMBER); }

                /// <summary>
                /// Gap between adjacent beams.  
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType FittingsNsFs() { return new PropertyElementType(PropertyTypes.GR_FITTINGS_NS_FS); }

                /// <summary>
                /// Part slanted direction 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType FaceDirection() { return new PropertyElementType(PropertyTypes.GR_FACE_DIRECTION); }

                /// <summary>
                /// Gage of outstanding leg 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType GageOfOutstandingLeg() { return new PropertyElementType(PropertyTypes.GR_GOL); }

                /// <summary>
                /// Gage 
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType CenterToCenterDistance() { return new PropertyElementType(PropertyTypes.GR_GAGE); }

                /// <summary>
                /// Part rotation angle information
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType RotationAngle() { return new PropertyElementType(PropertyTypes.GR_ROTATION_ANGLE); }
            }

            /// <summary> 
            /// Reinforcement mark properties common for all reinforcing bar types. 
            /// </summary>
            [Serializable, SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
            public static class ReinforcementMarkPropertyElementTypes
            {
                /// <summary>
                /// Object name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Name() { return new PropertyElementType(PropertyTypes.GR_OBJECT_NAME); }

                /// <summary>
                /// Material grade.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Grade() { return new PropertyElementType(PropertyTypes.GR_GRADE); }

                /// <summary>
                /// Diameter.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Diameter() { return new PropertyElementType(PropertyTypes.GR_DIAMETER); }

                /// <summary>
                /// Class number.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Class() { return new PropertyElementType(PropertyTypes.GR_CLASS); }

                /// <summary>
                /// Length of the bar.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Length() { return new PropertyElementType(PropertyTypes.GR_OBJECT_LENGTH); }

                /// <summary>
                /// Sequence number.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Number() { return new PropertyElementType(PropertyTypes.GR_NUMBER); }

                /// <summary>
                /// Mutual position.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Position() { return new PropertyElementType(PropertyTypes.GR_OBJECT_POSITION); }

                /// <summary>
                /// Shape.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Shape() { return new PropertyElementType(PropertyTypes.GR_SHAPE); }

                /// <summary>
                /// Weight.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Weight() { return new PropertyElementType(PropertyTypes.GR_WEIGHT); }

                /// <summary>
                /// Center-to-center distance.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Cc() { return new PropertyElementType(PropertyTypes.GR_CC); }

                /// <summary>
                /// Min center-to-center distance.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType CcMin() { return new PropertyElementType(PropertyTypes.GR_CC_MIN); }

                /// <summary>
                /// Max center-to-center distance.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType CcMax() { return new PropertyElementType(PropertyTypes.GR_CC_MAX); }

                /// <summary>
                /// Exact center-to-center distance.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType CcExact() { return new PropertyElementType(PropertyTypes.GR_CC_EXACT); }

                /// <summary>
                /// Target center-to-center distance.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType CcTarget() { return new PropertyElementType(PropertyTypes.GR_CC_TARGET); }
            }

            /// <summary>
            /// Reinforcement mark properties common for all reinforcing bar mesh types. 
            /// </summary>
            [Serializable, SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
            public static class ReinforcementMeshMarkPropertyElementTypes
            {
                /// <summary>
                /// Object name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Name() { return new PropertyElementType(PropertyTypes.GR_OBJECT_NAME); }

                /// <summary>
                /// Material grade.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Grade() { return new PropertyElementType(PropertyTypes.GR_GRADE); }

                /// <summary>
                /// Mesh code.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Size() { return new PropertyElementType(PropertyTypes.GR_MESH_SIZE); }

                /// <summary>
                /// Class number.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Class() { return new PropertyElementType(PropertyTypes.GR_CLASS); }

                /// <summary>
                /// Length of the mesh.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType MeshLength() { return new PropertyElementType(PropertyTypes.GR_REBAR_MESH_LENGTH); }

                /// <summary>
                /// Width of the mesh.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType MeshWidth() { return new PropertyElementType(PropertyTypes.GR_REBAR_MESH_WIDTH); }

                /// <summary>
                /// Sequence number.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Number() { return new PropertyElementType(PropertyTypes.GR_NUMBER); }

                /// <summary>
                /// Mutual position.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Position() { return new PropertyElementType(PropertyTypes.GR_OBJECT_POSITION); }

                /// <summary>
                /// Shape.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Shape() { return new PropertyElementType(PropertyTypes.GR_SHAPE); }

                /// <summary>
                /// Weight.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Weight() { return new PropertyElementType(PropertyTypes.GR_WEIGHT); }

                /// <summary>
                /// Longitudinal bars center-to-center distance.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType CcLongitudinal() { return new PropertyElementType(PropertyTypes.GR_CC_LONG); }

                /// <summary>
                /// Longitudinal bars min center-to-center distance.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType CcMinLongitudinal() { return new PropertyElementType(PropertyTypes.GR_CC_MIN_LONG); }

                /// <summary>
                /// Longitudinal bars max center-to-center distance.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType CcMaxLongitudinal() { return new PropertyElementType(PropertyTypes.GR_CC_MAX_LONG); }

                /// <summary>
                /// Longitudinal bars exact center-to-center distance.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType CcExactLongitudinal() { return new PropertyElementType(PropertyTypes.GR_CC_EXACT_LONG); }

                /// <summary>
                /// Crossing bars center-to-center distance.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType CcCrossing() { return new PropertyElementType(PropertyTypes.GR_CC_CROSS); }

                /// <summary>
                /// Crossing bars min center-to-center distance.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType CcMinCrossing() { return new PropertyElementType(PropertyTypes.GR_CC_MIN_CROSS); }

                /// <summary>
                /// Crossing bars max center-to-center distance.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType CcMaxCrossing() { return new PropertyElementType(PropertyTypes.GR_CC_MAX_CROSS); }

                /// <summary>
                /// Crossing bars exact center-to-center distance.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType CcExactCrossing() { return new PropertyElementType(PropertyTypes.GR_CC_EXACT_CROSS); }

                /// <summary>
                /// Diameter of the longitudinal bars.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType DiameterLongitudinal() { return new PropertyElementType(PropertyTypes.GR_MESH_DIAMETER_LONG); }

                /// <summary>
                /// Diameter of the crossing bars.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType DiameterCrossing() { return new PropertyElementType(PropertyTypes.GR_MESH_DIAMETER_CROSS); }
            }

            /// <summary> 
            /// Merged mark properties for part and assembly marks.
            /// </summary>
            [Serializable, SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
            public static class MergedMarkPropertyElementTypes
            {
                /// <summary>
                /// Prefix block.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType BlockPrefix() { return new PropertyElementType(PropertyTypes.GR_MERGE_BLOCK_PREFIX); }

                /// <summary>
                /// Single mark content.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SingleMarkContent() { return new PropertyElementType(PropertyTypes.GR_MERGE_SINGLE_MARK_CONTENT); }

                /// <summary>
                /// Distances between groups.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType DistancesBetweenGroups() { return new PropertyElementType(PropertyTypes.GR_MERGE_GROUPS_DISTANCES); }

                /// <summary>
                /// Separator symbol and block.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SymbolSeparatingBlocksInMarks() { return new PropertyElementType(PropertyTypes.GR_MERGE_BLOCK_SEPARATOR); }
            }

            /// <summary> 
            /// Surfacing mark properties for surfacing treatment marks. 
            /// </summary>
            [Serializable, SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
            public static class SurfacingMarkPropertyElementTypes
            {
                /// <summary>
                /// Surface treatment name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Name() { return new PropertyElementType(PropertyTypes.GR_OBJECT_NAME); }

                /// <summary>
                /// Surface treatment material.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Material() { return new PropertyElementType(PropertyTypes.GR_MATERIAL); }

                /// <summary>
                /// Surface treatment class.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Class() { return new PropertyElementType(PropertyTypes.GR_CLASS); }

                /// <summary>
                /// Surface treatment code. E.g. "paint"
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Code() { return new PropertyElementType(PropertyTypes.GR_SURFACING_CODE); }

                /// <summary>
                /// Surface treatment name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SurfaceTreatmentName() { return new PropertyElementType(PropertyTypes.GR_SURFACING_NAME); }
            }

            /// <summary> 
            /// Chamfer mark properties for all chamfer types.
            /// </summary>
            [Serializable, SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
            public static class ChamferMarkPropertyElementTypes
            {
                /// <summary>
                /// Chamfer name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Name() { return new PropertyElementType(PropertyTypes.GR_OBJECT_NAME); }

                /// <summary>
                /// Chamfer length.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Length() { return new PropertyElementType(PropertyTypes.GR_LENGTH); }

                /// <summary>
                /// The length of the chamfer mark in the X-direction.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType DX() { return new PropertyElementType(PropertyTypes.GR_CHAMFER_DX); }

                /// <summary>
                /// The length of the chamfer mark in the Y-direction.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType DY() { return new PropertyElementType(PropertyTypes.GR_CHAMFER_DY); }
            }

            /// <summary> 
            /// Connection mark properties for all connection marks.
            /// </summary>
            [Serializable, SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
            public static class ConnectionMarkPropertyElementTypes
            {
                /// <summary>
                /// Connection name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Code() { return new PropertyElementType(PropertyTypes.GR_JOINT_CODE); }

                /// <summary>
                /// Connection name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Name() { return new PropertyElementType(PropertyTypes.GR_NAME); }

                /// <summary>
                /// DSTV code.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType DSTVCode() { return new PropertyElementType(PropertyTypes.GR_DSTV_CODE); }

                /// <summary>
                /// Connection number.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType ConnectionNumber() { return new PropertyElementType(PropertyTypes.GR_JOINT_NUMBER); }

                /// <summary>
                /// DSTV code that has been running numbered due to having the same number as another DSTV code within the same part.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType RunningNumber() { return new PropertyElementType(PropertyTypes.GR_JOINT_RUNNING_NUMBER); }

                /// <summary>
                /// Group (primary, secondary, sub member, sub part or pad).
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Group() { return new PropertyElementType(PropertyTypes.GR_JOINT_GROUP); }

                /// <summary>
                /// Tells whether the connection has an error.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType ConnectionError() { return new PropertyElementType(PropertyTypes.GR_JOINT_ERROR); }
            }

            /// <summary>
            /// Detail mark properties for all detail marks.
            /// </summary>
            [Serializable, SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
            public static class DetailMarkPropertyElementTypes
            {
                /// <summary>
                /// Detail name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType DetailName() { return new PropertyElementType(PropertyTypes.GR_DETAIL_NAME); }

                /// <summary>
                /// Source name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SourceDrawingName() { return new PropertyElementType(PropertyTypes.GR_SOURCE_DRAWING_NAME); }

                /// <summary>
                /// Source name when moved.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SourceDrawingNameWhenMoved() { return new PropertyElementType(PropertyTypes.GR_SOURCE_DRAWING_NAME_WHEN_MOVED); }
            }

            /// <summary>
            /// Section mark properties for all section marks.
            /// </summary>
            [Serializable, SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
            public static class SectionMarkPropertyElementTypes
            {
                /// <summary>
                /// Section name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SectionName() { return new PropertyElementType(PropertyTypes.GR_SECTION_NAME); }

                /// <summary>
                /// Source name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SourceDrawingName() { return new PropertyElementType(PropertyTypes.GR_SOURCE_DRAWING_NAME); }

                /// <summary>
                /// Source name when moved.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SourceDrawingNameWhenMoved() { return new PropertyElementType(PropertyTypes.GR_SOURCE_DRAWING_NAME_WHEN_MOVED); }
            }

            /// <summary>
            /// View label mark properties for all view labels.
            /// </summary>
            [Serializable, SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
            public static class ViewLabelMarkPropertyElementTypes
            {
                /// <summary>
                /// View Name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType ViewName() { return new PropertyElementType(PropertyTypes.GR_VIEW_NAME); }

                /// <summary>
                /// Scale.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Scale() { return new PropertyElementType(PropertyTypes.GR_SCALE); }

                /// <summary>
                /// Drawing Name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType DrawingName() { return new PropertyElementType(PropertyTypes.GR_DRAWING_NAME); }

                /// <summary>
                /// Source name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SourceDrawingName() { return new PropertyElementType(PropertyTypes.GR_SOURCE_DRAWING_NAME); }

                /// <summary>
                /// Source name when moved.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SourceDrawingNameWhenMoved() { return new PropertyElementType(PropertyTypes.GR_SOURCE_DRAWING_NAME_WHEN_MOVED); }
            }

            /// <summary>
            /// View label mark properties for all detail view labels.
            /// </summary>
            [Serializable, SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
            public static class DetailViewLabelMarkPropertyElementTypes
            {
                /// <summary>
                /// Detail Name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType DetailName() { return new PropertyElementType(PropertyTypes.GR_VIEW_NAME); }

                /// <summary>
                /// Scale.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Scale() { return new PropertyElementType(PropertyTypes.GR_SCALE); }

                /// <summary>
                /// Drawing Name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType DrawingName() { return new PropertyElementType(PropertyTypes.GR_DRAWING_NAME); }

                /// <summary>
                /// Source name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SourceDrawingName() { return new PropertyElementType(PropertyTypes.GR_SOURCE_DRAWING_NAME); }

                /// <summary>
                /// Source name when moved.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SourceDrawingNameWhenMoved() { return new PropertyElementType(PropertyTypes.GR_SOURCE_DRAWING_NAME_WHEN_MOVED); }
            }

            /// <summary>
            /// View label mark properties for all section view labels.
            /// </summary>
            [Serializable, SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
            public static class SectionViewLabelMarkPropertyElementTypes
            {
                /// <summary>
                /// Section Name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SectionName() { return new PropertyElementType(PropertyTypes.GR_VIEW_NAME); }

                /// <summary>
                /// Scale.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Scale() { return new PropertyElementType(PropertyTypes.GR_SCALE); }

                /// <summary>
                /// Drawing Name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType DrawingName() { return new PropertyElementType(PropertyTypes.GR_DRAWING_NAME); }

                /// <summary>
                /// Source name.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SourceDrawingName() { return new PropertyElementType(PropertyTypes.GR_SOURCE_DRAWING_NAME); }

                /// <summary>
                /// Source name when moved.
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType SourceDrawingNameWhenMoved() { return new PropertyElementType(PropertyTypes.GR_SOURCE_DRAWING_NAME_WHEN_MOVED); }
            }

            /// <summary>
            /// Pour mark properties for all part pour units
            /// </summary>
            [Serializable, SuppressMessage("Microsoft.Design", "CA1052:StaticHolderTypesShouldBeSealed")]
            public static class PourMarkPropertyElementTypes
            {
                /// <summary>
                /// Concrete grade
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Material() { return new PropertyElementType(PropertyTypes.GR_MATERIAL); }

                /// <summary>
                /// Part prefix in pour unit
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Name() { return new PropertyElementType(PropertyTypes.GR_NAME); }

                /// <summary>
                /// User interface part position in pour unit
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType Class() { return new PropertyElementType(PropertyTypes.GR_USER_TEXT); }

                /// <summary>
                /// Pour unit object reference number
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType PourNumber() { return new PropertyElementType(PropertyTypes.GR_POUR_NUMBER); }

                /// <summary>
                /// Pour unit object type
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType PourType() { return new PropertyElementType(PropertyTypes.GR_POUR_TYPE); }

                /// <summary>
                /// Pour unit concrete mixture
                /// </summary>
                [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "bool")]
                public static PropertyElementType PourConcreteMixture() { return new PropertyElementType(PropertyTypes.GR_POUR_CONCRETE_MIXTURE); }
            }
        }
    }
}
