/*
 * Wraps reference-model object attributes, read from a dotReferenceModelObjectAttribute_t struct,
 * in COM-visible profile objects that are almost entirely read-only. The abstract base copies what
 * every kind shares: placement (origin, x direction, extrusion), the profile name and the product
 * strings. Each sealed subclass overrides FromStruct, calls the base first, and then maps the
 * struct's positional Double1..DoubleN slots to its own named dimensions. Instances are created
 * only inside the assembly through internal constructors. Getters return whatever the last
 * FromStruct call left, so before that call numeric dimensions read 0 and strings read null.
 * AttributeTypeEnum lists the attribute kinds with their numeric codes.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model.Collaboration
{
    /// <summary>
    /// Serializable plus AutoDual and a fixed Guid expose this type to COM under a stable class
    /// identity, so editing the Guid changes what COM clients bind to. Being abstract, it is only
    /// ever instantiated as one of its derived profile kinds.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("A19963AF-6130-470A-BA5D-6AD95FBEB406")]
    public abstract class ReferenceModelObjectAttribute
    {
        /// <summary>
        /// Fills the part shared by every profile from the struct's ShapeProfile and Product
        /// sections. The three geometry fields are readonly objects created along with this
        /// instance, so they are passed to the struct members' FromStruct instead of being
        /// replaced. Strings are assigned as given, with no null or empty check. Each override in
        /// this file calls this method before reading its own slots, so base values are always set
        /// first.
        /// </summary>
        internal virtual void FromStruct(ref dotReferenceModelObjectAttribute_t dotRMOAttribute)
        {
            dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Origin.FromStruct(this._Origin);
            dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.xDir.FromStruct(this._xDir);
            dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Extrusion.FromStruct(this._Extrusion);
            this._ProfileName = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.ProfileName;
            this._Name = dotRMOAttribute.IFC2X3_Product.Name;
            this._Description = dotRMOAttribute.IFC2X3_Product.Description;
            this._ObjectType = dotRMOAttribute.IFC2X3_Product.ObjectType;
        }
        public Point Origin
        {
            get { return this._Origin; }
        }
        public Vector xDir
        {
            get { return this._xDir; }
        }
        public Vector Extrusion
        {
            get { return this._Extrusion; }
        }

        /// <summary>
        /// Created once per object and never reassigned; the getters above return these same
        /// fields.
        /// </summary>
        private readonly Point _Origin = new Point();
        private readonly Vector _xDir = new Vector();
        private readonly Vector _Extrusion = new Vector();
        private string _ProfileName;

        /// <summary>
        /// The only settable property in the file. The equality check makes assigning the current
        /// value a no-op, and any other value, including null, replaces it. The next FromStruct
        /// call overwrites it with the struct's ProfileName.
        /// </summary>
        public string ProfileName
        {
            get { return this._ProfileName; }
            set
            {
                if (value == this._ProfileName)
                {
                    return;
                }
                this._ProfileName = value;
            }
        }

        /// <summary>
        /// Name, Description and ObjectType have no setters; only FromStruct writes them, taking
        /// them from the struct's Product section.
        /// </summary>
        private string _Name;
        public string Name
        {
            get { return this._Name; }
        }
        private string _Description;
        public string Description
        {
            get { return this._Description; }
        }
        private string _ObjectType;
        public string ObjectType
        {
            get { return this._ObjectType; }
        }

        /// <summary>
        /// Codes jump from 0 to 3. After that each member without an initializer is one more than
        /// the previous member, so CIRCLEHOLLOWPROFILE is 4, RECTANGLEPROFILE 10, ZSHAPEPROFILE 13
        /// and CUSTOMPROFILE 14, while OBB is pinned at 29. Inserting a member in the middle would
        /// shift every implicit code after it, so a new kind belongs at the end or needs an
        /// explicit value.
        /// </summary>
        public enum AttributeTypeEnum
        {
            ATTRIBUTETYPE_INVALID = 0,
            ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_CSHAPEPROFILE = 3,
            ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_CIRCLEHOLLOWPROFILE,
            ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_CIRCLEPROFILE,
            ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_ELLIPSEPROFILE,
            ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_ISHAPEPROFILE,
            ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_LSHAPEPROFILE,
            ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_RECTANGLEHOLLOWPROFILE,
            ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_RECTANGLEPROFILE,
            ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_TSHAPEPROFILE,
            ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_USHAPEPROFILE,
            ATTRIBUTETYPE_IFC2X3_PARAMETRICOBJECT_ZSHAPEPROFILE,
            ATTRIBUTETYPE_PARAMETRICOBJECT_CUSTOMPROFILE,
            ATTRIBUTETYPE_PARAMETRICOBJECT_OBB = 29,
        }
    }

    /// <summary>
    /// C-shaped profile: five dimensions taken from slots Double1 to Double5.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("F1242626-747E-4505-B9E7-65696C4468F5")]
    public sealed class IFC2X3_ParametricObject_CShapeProfile : ReferenceModelObjectAttribute
    {
        /// <summary>
        /// Internal, like every constructor in this file, so outside code can read these objects
        /// but cannot create them; they get their values only through FromStruct.
        /// </summary>
        internal IFC2X3_ParametricObject_CShapeProfile() { }
        /// <summary>
        /// After the base copy, reads Double1 to Double5 in order: depth, width, wall thickness,
        /// girth, internal fillet radius. A slot's meaning depends on the profile kind, so Double1
        /// is Depth here but Radius for circles. Values are stored as they arrive, with no range or
        /// sign check.
        /// </summary>
        internal override void FromStruct(ref dotReferenceModelObjectAttribute_t dotRMOAttribute)
        {
            base.FromStruct(ref dotRMOAttribute);
            this._Depth = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double1;
            this._Width = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double2;
            this._WallThickness = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double3;
            this._Girth = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double4;
            this._InternalFilletRadius = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double5;
        }

        private double _Depth;
        public double Depth
        {
            get { return this._Depth; }
        }
        private double _Width;
        public double Width
        {
            get { return this._Width; }
        }
        private double _WallThickness;
        public double WallThickness
        {
            get { return this._WallThickness; }
        }
        private double _Girth;
        public double Girth
        {
            get { return this._Girth; }
        }
        private double _InternalFilletRadius;
        public double InternalFilletRadius
        {
            get { return this._InternalFilletRadius; }
        }
    }

    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("1F12696B-4F0F-45B6-BAA6-3AB893214377")]
    public sealed class IFC2X3_ParametricObject_CircleHollowProfile : ReferenceModelObjectAttribute
    {
        internal IFC2X3_ParametricObject_CircleHollowProfile() { }
        /// <summary>
        /// Reads only Double1 (radius) and Double2 (wall thickness); this kind ignores any other
        /// slots in the struct.
        /// </summary>
        internal override void FromStruct(ref dotReferenceModelObjectAttribute_t dotRMOAttribute)
        {
            base.FromStruct(ref dotRMOAttribute);
            this._Radius = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double1;
            this._WallThickness = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double2;
        }

        private double _Radius;
        public double Radius
        {
            get { return this._Radius; }
        }
        private double _WallThickness;
        public double WallThickness
        {
            get { return this._WallThickness; }
        }
    }


    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("84E3912E-5D01-48AA-90C8-2F87D6265336")]
    public sealed class IFC2X3_ParametricObject_CircleProfile : ReferenceModelObjectAttribute
    {
        internal IFC2X3_ParametricObject_CircleProfile() { }
        /// <summary>
        /// Reads a single slot, Double1, as the radius; it is the smallest mapping among the
        /// circular kinds.
        /// </summary>
        internal override void FromStruct(ref dotReferenceModelObjectAttribute_t dotRMOAttribute)
        {
            base.FromStruct(ref dotRMOAttribute);
            this._Radius = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double1;
        }

        private double _Radius;
        public double Radius
        {
            get { return this._Radius; }
        }
    }


    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("15C83B98-24DB-4E19-915C-DF4DB3ECF9A6")]
    public sealed class IFC2X3_ParametricObject_EllipseProfile : ReferenceModelObjectAttribute
    {
        internal IFC2X3_ParametricObject_EllipseProfile() { }
        /// <summary>
        /// Double1 and Double2 become the two semi-axes, in that order; nothing here checks which
        /// one is larger.
        /// </summary>
        internal override void FromStruct(ref dotReferenceModelObjectAttribute_t dotRMOAttribute)
        {
            base.FromStruct(ref dotRMOAttribute);
            this._SemiAxis1 = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double1;
            this._SemiAxis2 = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double2;
        }

        private double _SemiAxis1;
        public double SemiAxis1
        {
            get { return this._SemiAxis1; }
        }
        private double _SemiAxis2;
        public double SemiAxis2
        {
            get { return this._SemiAxis2; }
        }
    }


    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("1124EB27-8621-4754-8D43-977E965811A4")]
    public sealed class IFC2X3_ParametricObject_IShapeProfile : ReferenceModelObjectAttribute
    {
        internal IFC2X3_ParametricObject_IShapeProfile() { }
        /// <summary>
        /// The slot order differs from the C shape: Double1 is the overall width and Double2 the
        /// depth, so the same slot index cannot be read across kinds without knowing the kind.
        /// </summary>
        internal override void FromStruct(ref dotReferenceModelObjectAttribute_t dotRMOAttribute)
        {
            base.FromStruct(ref dotRMOAttribute);
            this._OverallWidth = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double1;
            this._OverallDepth = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double2;
            this._WebThickness = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double3;
            this._FlangeThickness = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double4;
            this._FilletRadius = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double5;
        }

        private double _OverallWidth;
        public double OverallWidth
        {
            get { return this._OverallWidth; }
        }
        private double _OverallDepth;
        public double OverallDepth
        {
            get { return this._OverallDepth; }
        }
        private double _WebThickness;
        public double WebThickness
        {
            get { return this._WebThickness; }
        }
        private double _FlangeThickness;
        public double FlangeThickness
        {
            get { return this._FlangeThickness; }
        }
        private double _FilletRadius;
        public double FilletRadius
        {
            get { return this._FilletRadius; }
        }
    }

    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("89234F1B-72CC-47D8-807C-04F5CCB73F2D")]
    public sealed class IFC2X3_ParametricObject_LShapeProfile : ReferenceModelObjectAttribute
    {
        internal IFC2X3_ParametricObject_LShapeProfile() { }
        /// <summary>
        /// Six slots. Double4 is the fillet radius, Double5 the edge radius and Double6 the leg
        /// slope, which is the only slope this kind carries.
        /// </summary>
        internal override void FromStruct(ref dotReferenceModelObjectAttribute_t dotRMOAttribute)
        {
            base.FromStruct(ref dotRMOAttribute);
            this._Depth = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double1;
            this._Width = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double2;
            this._Thickness = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double3;
            this._FilletRadius = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double4;
            this._EdgeRadius = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double5;
            this._LegSlope = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double6;
        }

        private double _Depth;
        public double Depth
        {
            get { return this._Depth; }
        }
        private double _Width;
        public double Width
        {
            get { return this._Width; }
        }
        private double _Thickness;
        public double Thickness
        {
            get { return this._Thickness; }
        }
        private double _FilletRadius;
        public double FilletRadius
        {
            get { return this._FilletRadius; }
        }
        private double _EdgeRadius;
        public double EdgeRadius
        {
            get { return this._EdgeRadius; }
        }
        private double _LegSlope;
        public double LegSlope
        {
            get { return this._LegSlope; }
        }
    }


    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("BAE28F0F-DEBA-499C-8383-3C5E4AEE8388")]
    public sealed class IFC2X3_ParametricObject_RectangleHollowProfile : ReferenceModelObjectAttribute
    {
        internal IFC2X3_ParametricObject_RectangleHollowProfile() { }
        /// <summary>
        /// Same five-slot layout as the solid rectangle's first two slots (XDim, YDim), extended
        /// with wall thickness in Double3 and the inner and outer fillet radii in Double4 and
        /// Double5.
        /// </summary>
        internal override void FromStruct(ref dotReferenceModelObjectAttribute_t dotRMOAttribute)
        {
            base.FromStruct(ref dotRMOAttribute);
            this._XDim = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double1;
            this._YDim = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double2;
            this._WallThickness = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double3;
            this._InnerFilletRadius = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double4;
            this._OuterFilletRadius = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double5;
        }

        private double _XDim;
        public double XDim
        {
            get { return this._XDim; }
        }
        private double _YDim;
        public double YDim
        {
            get { return this._YDim; }
        }
        private double _WallThickness;
        public double WallThickness
        {
            get { return this._WallThickness; }
        }
        private double _InnerFilletRadius;
        public double InnerFilletRadius
        {
            get { return this._InnerFilletRadius; }
        }
        private double _OuterFilletRadius;
        public double OuterFilletRadius
        {
            get { return this._OuterFilletRadius; }
        }
    }


    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("E1FB4DCF-BFC9-4B65-AB72-7FD8AE16A206")]
    public sealed class IFC2X3_ParametricObject_RectangleProfile : ReferenceModelObjectAttribute
    {
        internal IFC2X3_ParametricObject_RectangleProfile() { }
        /// <summary>
        /// Only Double1 and Double2 are read, as the X and Y dimensions.
        /// </summary>
        internal override void FromStruct(ref dotReferenceModelObjectAttribute_t dotRMOAttribute)
        {
            base.FromStruct(ref dotRMOAttribute);
            this._XDim = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double1;
            this._YDim = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double2;
        }

        private double _XDim;
        public double XDim
        {
            get { return this._XDim; }
        }
        private double _YDim;
        public double YDim
        {
            get { return this._YDim; }
        }
    }

    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("12DAD4BD-16BD-4164-9268-C2D33F177C1A")]
    public sealed class IFC2X3_ParametricObject_TShapeProfile : ReferenceModelObjectAttribute
    {
        internal IFC2X3_ParametricObject_TShapeProfile() { }
        /// <summary>
        /// Nine slots, the most of any kind in this file. Double6 is the flange edge radius,
        /// Double7 the web edge radius, Double8 the web slope and Double9 the flange slope.
        /// </summary>
        internal override void FromStruct(ref dotReferenceModelObjectAttribute_t dotRMOAttribute)
        {
            base.FromStruct(ref dotRMOAttribute);
            this._Depth = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double1;
            this._FlangeWidth = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double2;
            this._WebThickness = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double3;
            this._FlangeThickness = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double4;
            this._FilletRadius = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double5;
            this._FlangeEdgeRadius = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double6;
            this._WebEdgeRadius = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double7;
            this._WebSlope = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double8;
            this._FlangeSlope = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double9;
        }

        private double _Depth;
        public double Depth
        {
            get { return this._Depth; }
        }
        private double _FlangeWidth;
        public double FlangeWidth
        {
            get { return this._FlangeWidth; }
        }
        private double _WebThickness;
        public double WebThickness
        {
            get { return this._WebThickness; }
        }
        private double _FlangeThickness;
        public double FlangeThickness
        {
            get { return this._FlangeThickness; }
        }
        private double _FilletRadius;
        public double FilletRadius
        {
            get { return this._FilletRadius; }
        }
        private double _FlangeEdgeRadius;
        public double FlangeEdgeRadius
        {
            get { return this._FlangeEdgeRadius; }
        }
        private double _WebEdgeRadius;
        public double WebEdgeRadius
        {
            get { return this._WebEdgeRadius; }
        }
        private double _WebSlope;
        public double WebSlope
        {
            get { return this._WebSlope; }
        }
        private double _FlangeSlope;
        public double FlangeSlope
        {
            get { return this._FlangeSlope; }
        }
    }


    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("8AA9C744-1EAA-4BA1-AC23-C9385EB27F1F")]
    public sealed class IFC2X3_ParametricObject_UShapeProfile : ReferenceModelObjectAttribute
    {
        internal IFC2X3_ParametricObject_UShapeProfile() { }
        /// <summary>
        /// Seven slots that share the T shape's first five meanings. Double6 is a single edge
        /// radius and Double7 the flange slope; this kind has no web slope.
        /// </summary>
        internal override void FromStruct(ref dotReferenceModelObjectAttribute_t dotRMOAttribute)
        {
            base.FromStruct(ref dotRMOAttribute);
            this._Depth = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double1;
            this._FlangeWidth = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double2;
            this._WebThickness = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double3;
            this._FlangeThickness = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double4;
            this._FilletRadius = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double5;
            this._EdgeRadius = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double6;
            this._FlangeSlope = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double7;
        }

        private double _Depth;
        public double Depth
        {
            get { return this._Depth; }
        }
        private double _FlangeWidth;
        public double FlangeWidth
        {
            get { return this._FlangeWidth; }
        }
        private double _WebThickness;
        public double WebThickness
        {
            get { return this._WebThickness; }
        }
        private double _FlangeThickness;
        public double FlangeThickness
        {
            get { return this._FlangeThickness; }
        }
        private double _FilletRadius;
        public double FilletRadius
        {
            get { return this._FilletRadius; }
        }
        private double _EdgeRadius;
        public double EdgeRadius
        {
            get { return this._EdgeRadius; }
        }
        private double _FlangeSlope;
        public double FlangeSlope
        {
            get { return this._FlangeSlope; }
        }
    }


    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("478EC239-D516-424E-90BB-C4E4654B3F94")]
    public sealed class IFC2X3_ParametricObject_ZShapeProfile : ReferenceModelObjectAttribute
    {
        internal IFC2X3_ParametricObject_ZShapeProfile() { }
        /// <summary>
        /// Six slots with the same first six meanings as the U shape; no slope is read for this
        /// kind.
        /// </summary>
        internal override void FromStruct(ref dotReferenceModelObjectAttribute_t dotRMOAttribute)
        {
            base.FromStruct(ref dotRMOAttribute);
            this._Depth = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double1;
            this._FlangeWidth = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double2;
            this._WebThickness = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double3;
            this._FlangeThickness = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double4;
            this._FilletRadius = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double5;
            this._EdgeRadius = dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double6;
        }

        private double _Depth;
        public double Depth
        {
            get { return this._Depth; }
        }
        private double _FlangeWidth;
        public double FlangeWidth
        {
            get { return this._FlangeWidth; }
        }
        private double _WebThickness;
        public double WebThickness
        {
            get { return this._WebThickness; }
        }
        private double _FlangeThickness;
        public double FlangeThickness
        {
            get { return this._FlangeThickness; }
        }
        private double _FilletRadius;
        public double FilletRadius
        {
            get { return this._FilletRadius; }
        }
        private double _EdgeRadius;
        public double EdgeRadius
        {
            get { return this._EdgeRadius; }
        }
    }


    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("5A7F31AE-D283-4E82-9A5F-357979A788B5")]
    public sealed class ParametricObject_ObjectBoundingBox : ReferenceModelObjectAttribute
    {
        internal ParametricObject_ObjectBoundingBox()
        {
        }
        /// <summary>
        /// Reuses the shape-profile slots Double1, Double2 and Double3 as the three constructor
        /// arguments of a new Vector. Unlike the base's readonly geometry fields, which are kept
        /// and handed to FromStruct, yDir is replaced on every call.
        /// </summary>
        internal override void FromStruct(ref dotReferenceModelObjectAttribute_t dotRMOAttribute)
        {
            base.FromStruct(ref dotRMOAttribute);
            this._yDir = new Vector(dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double1,
                dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double2,
                dotRMOAttribute.IFC2X3_ParametricObject_ShapeProfile.Double3);
        }

        /// <summary>
        /// Not initialized at its declaration, unlike the base's geometry fields, so it holds its
        /// default value until FromStruct runs.
        /// </summary>
        private Vector _yDir;
        public Vector yDir
        {
            get { return this._yDir; }
        }
    }

    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("149BEE47-E73E-4DBE-9156-C4108CEC3A36")]
    public sealed class ParametricObject_CustomProfile : ReferenceModelObjectAttribute
    {
        /// <summary>
        /// Has no FromStruct override, so only the base's placement, profile name and product
        /// strings are filled in, and no Double slot is read.
        /// </summary>
        internal ParametricObject_CustomProfile() { }
    }
}
