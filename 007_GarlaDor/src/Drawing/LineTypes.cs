/*
 * Models line styles as a small class hierarchy. NormalLineType wraps one built-in LineTypesEnum
 * value, and CustomLineType carries a catalog ID, name, description and dash list. Built-in styles
 * are shared static instances, while custom styles come from CustomLineTypeCatalog by name or ID.
 * Both kinds convert to and from int, built-ins through their enum value and custom styles through
 * their ID. Equality is by value within each subclass and false across the two; the base Equals
 * and GetHashCode dispatch to the subclass and throw NotImplementedException for any other
 * subclass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using GarlaDor;

namespace GarlaDor.Drawing;

[Serializable]
[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("0164CE66-CC36-485A-83D2-4C6B98BA0638")]
public abstract class LineTypes : IIsEqual, ICloneable
{
    public static readonly LineTypes UndefinedLine = new NormalLineType(LineTypesEnum.UndefinedLine);

    public static readonly LineTypes SolidLine = new NormalLineType(LineTypesEnum.SolidLine);

    public static readonly LineTypes DashedLine = new NormalLineType(LineTypesEnum.DashedLine);

    public static readonly LineTypes SlashedLine = new NormalLineType(LineTypesEnum.SlashedLine);

    public static readonly LineTypes DashDot = new NormalLineType(LineTypesEnum.DashDot);

    public static readonly LineTypes DottedLine = new NormalLineType(LineTypesEnum.DottedLine);

    public static readonly LineTypes DashDoubleDot = new NormalLineType(LineTypesEnum.DashDoubleDot);

    public static readonly LineTypes SlashDash = new NormalLineType(LineTypesEnum.SlashDash);

    /// <summary>
    /// Holds the built-in style, or LineTypesEnum.Custom for every CustomLineType; the int
    /// conversion and ToString branch on it.
    /// </summary>
    internal readonly LineTypesEnum _LineType;

    internal LineTypes(LineTypesEnum lineType)
    {
        _LineType = lineType;
    }

    public abstract bool IsEqual(object ObjectToCompare);

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public abstract object Clone();

    /// <summary>
    /// Throws GarlaDorDrawingsApplicationException when the catalog returns null for the
    /// name. It never creates a new custom type.
    /// </summary>
    public static LineTypes Custom(string CustomLineTypeName)
    {
        CustomLineType customLineType = CustomLineTypeCatalog.Get(CustomLineTypeName);
        if (customLineType == null)
        {
            throw new GarlaDorDrawingsApplicationException("The given custom line type name is not a valid custom line type: " + CustomLineTypeName);
        }

        return customLineType;
    }

    public static explicit operator LineTypes(int value)
    {
        // Enum values are checked before the catalog, so a custom ID that equals a defined enum
        // value converts to a NormalLineType. Every defined value produces a new instance except
        // 9999, which is rejected even though the enum defines it.
        if (Enum.IsDefined(typeof(LineTypesEnum), value))
        {
            return value switch
            {
                9999 => throw new ArgumentOutOfRangeException("The given int value did not correspond with any valid LineTypes value."), 
                _ => new NormalLineType((LineTypesEnum)value), 
            };
        }

        // Otherwise the int is looked up as a custom ID, and an unknown value falls through to the
        // exception.
        if (CustomLineTypeCatalog.Get(value) != null)
        {
            return CustomLineTypeCatalog.Get(value);
        }

        throw new ArgumentOutOfRangeException("The given int value did not correspond with any valid LineTypes value.");
    }

    public static explicit operator int(LineTypes lineType)
    {
        // Custom styles convert to their catalog ID, so the int goes back through the catalog
        // lookup in the conversion above.
        if (lineType._LineType == LineTypesEnum.Custom)
        {
            return ((CustomLineType)lineType).ID;
        }

        return (int)lineType._LineType;
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
        {
            return false;
        }

        // Dispatches on the argument's type and calls its Equals with this, so a NormalLineType
        // argument returns false when this is a custom type, and the reverse.
        if (obj is NormalLineType normalLineType)
        {
            return normalLineType.Equals(this);
        }

        if (obj is CustomLineType customLineType)
        {
            return customLineType.Equals(this);
        }

        throw new NotImplementedException("New type encountered.");
    }

    public override int GetHashCode()
    {
        if (this is NormalLineType)
        {
            return ((NormalLineType)this).GetHashCode();
        }

        if (this is CustomLineType)
        {
            return ((CustomLineType)this).GetHashCode();
        }

        throw new NotImplementedException("New type encountered.");
    }

    public static bool operator ==(LineTypes a, LineTypes b)
    {
        // The casts to object make these plain reference null checks instead of recursive calls
        // into this operator.
        bool aIsNull = ((object)a == null);
        bool bIsNull = ((object)b == null);
        if (aIsNull && bIsNull)
        {
            return true;
        }

        if (aIsNull || bIsNull)
        {
            return false;
        }

        if ((object)a is NormalLineType && (object)b is NormalLineType)
        {
            // The casts choose the subclass operator; without them this call would recurse into
            // the same operator.
            return (NormalLineType)a == (NormalLineType)b;
        }

        if ((object)a is CustomLineType && (object)b is CustomLineType)
        {
            return (CustomLineType)a == (CustomLineType)b;
        }

        // Mixed pairs, one normal and one custom, are never equal.
        return false;
    }

    public static bool operator !=(LineTypes a, LineTypes b)
    {
        return !(a == b);
    }

    public override string ToString()
    {
        if (_LineType == LineTypesEnum.Custom)
        {
            // Custom styles print their name, ID and description, and built-ins print only the
            // enum name.
            return $"CustomLineType: {((CustomLineType)this).Name}, ID: {((CustomLineType)this).ID}, Ascii: {((CustomLineType)this).Description}";
        }

        return _LineType.ToString();
    }
}
[Serializable]
[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("13A51C3E-7F31-4A58-B82A-AF03BE21EE34")]
public class NormalLineType : LineTypes, ICloneable
{
    /// <summary>
    /// Parameterless construction defaults to SolidLine.
    /// </summary>
    internal NormalLineType()
        : this(LineTypesEnum.SolidLine)
    {
    }

    internal NormalLineType(LineTypesEnum lineType)
        : base(lineType)
    {
    }

    public override bool IsEqual(object ObjectToCompare)
    {
        bool result = true;
        if (ObjectToCompare is NormalLineType normalLineType)
        {
            result &= _LineType == normalLineType._LineType;
        }
        else
        {
            result = false;
        }

        return result;
    }

    public override bool Equals(object obj)
    {
        if ((obj as NormalLineType) == null)
        {
            return false;
        }

        return this == (NormalLineType)obj;
    }

    public override int GetHashCode()
    {
        // The enum value is the hash, which matches == comparing only _LineType.
        return (int)_LineType;
    }

    public static bool operator ==(NormalLineType a, NormalLineType b)
    {
        bool aIsNull = ((object)a == null);
        bool bIsNull = ((object)b == null);
        if (aIsNull && bIsNull)
        {
            return true;
        }

        if (aIsNull || bIsNull)
        {
            return false;
        }

        return a._LineType == b._LineType;
    }

    public static bool operator !=(NormalLineType a, NormalLineType b)
    {
        return !(a == b);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public override object Clone()
    {
        return new NormalLineType(_LineType);
    }
}
[Serializable]
[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("8A0E2208-FC74-407C-A597-CA2A580F05EE")]
public class CustomLineType : LineTypes, ICloneable
{
    /// <summary>
    /// Catalog ID: it is the int form of a custom style and part of its equality.
    /// </summary>
    internal int ID;

    private List<double> _LineDescription;

    private string _Name = "";

    private string _Description = "";

    public string Name
    {
        get
        {
            return _Name;
        }
    }

    public string Description
    {
        get
        {
            return _Description;
        }
    }

    /// <summary>
    /// Dash description list. Only code in the assembly can replace it, and Clone copies its
    /// entries into a new list.
    /// </summary>
    public List<double> LineDescription
    {
        get
        {
            return _LineDescription;
        }
        internal set
        {
            _LineDescription = value;
        }
    }

    /// <summary>
    /// Fixes the kind to Custom for every instance, which the int conversion and ToString rely on.
    /// </summary>
    private CustomLineType()
        : base(LineTypesEnum.Custom)
    {
    }

    internal CustomLineType(int ID, string Name, string Description, List<double> LineDescription)
        : this()
    {
        this.ID = ID;
        _Name = Name;
        _Description = Description;
        _LineDescription = LineDescription;
    }

    public override bool IsEqual(object ObjectToCompare)
    {
        bool result = true;
        if (ObjectToCompare is CustomLineType customLineType)
        {
            result &= _LineType == customLineType._LineType;
            result &= ID == customLineType.ID;
            result &= _Name == customLineType._Name;
        }
        else
        {
            result = false;
        }

        return result;
    }

    public override bool Equals(object obj)
    {
        if ((obj as CustomLineType) == null)
        {
            return false;
        }

        return this == (CustomLineType)obj;
    }

    public override int GetHashCode()
    {
        // Every custom style hashes to the same value, the Custom enum value. This stays
        // consistent with ==, which also compares ID and name, but all custom styles share one
        // hash bucket.
        return (int)_LineType;
    }

    public static bool operator ==(CustomLineType a, CustomLineType b)
    {
        bool aIsNull = ((object)a == null);
        bool bIsNull = ((object)b == null);
        if (aIsNull && bIsNull)
        {
            return true;
        }

        if (aIsNull || bIsNull)
        {
            return false;
        }

        // Equality uses kind, ID and name; Description and LineDescription take no part in it.
        return a._LineType == b._LineType && a.ID == b.ID && a._Name == b._Name;
    }

    public static bool operator !=(CustomLineType a, CustomLineType b)
    {
        return !(a == b);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public override object Clone()
    {
        List<double> lineDescription = new List<double>();
        // AddRange copies the entries, so the clone's list can change without affecting this one;
        // LineDescription must be non-null here.
        lineDescription.AddRange(LineDescription);
        return new CustomLineType(ID, Name, Description, lineDescription);
    }
}
