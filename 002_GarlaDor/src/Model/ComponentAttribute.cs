/*
 * Holds one named attribute value tagged as int, double or string. It copies every field to and
 * from a dotComponentAttribute_t struct passed by ref.
 */
using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model;

[Serializable]
internal class ComponentAttribute
{
    /// <summary>
    /// ToStruct stores the enum's integer and FromStruct casts it back, so member order fixes those
    /// numbers: INT 0, DOUBLE 1, STRING 2.
    /// </summary>
    public enum ComponentAttributeTypeEnum
    {
        COMPONENT_ATTRIBUTE_TYPE_INT,
        COMPONENT_ATTRIBUTE_TYPE_DOUBLE,
        COMPONENT_ATTRIBUTE_TYPE_STRING
    }

    public string Name;

    public ComponentAttributeTypeEnum AttributeType;

    /// <summary>
    /// Each typed constructor sets only the field matching AttributeType; the other value fields
    /// keep their defaults.
    /// </summary>
    public int IntValue;

    public double DValue;

    public string StrValue = "";

    public ComponentAttribute()
    {
    }

    public ComponentAttribute(string Name, int Value)
    {
        this.Name = Name;
        IntValue = Value;
        AttributeType = ComponentAttributeTypeEnum.COMPONENT_ATTRIBUTE_TYPE_INT;
    }

    public ComponentAttribute(string Name, double Value)
    {
        this.Name = Name;
        DValue = Value;
        AttributeType = ComponentAttributeTypeEnum.COMPONENT_ATTRIBUTE_TYPE_DOUBLE;
    }

    public ComponentAttribute(string Name, string Value)
    {
        this.Name = Name;
        StrValue = Value;
        AttributeType = ComponentAttributeTypeEnum.COMPONENT_ATTRIBUTE_TYPE_STRING;
    }

    /// <summary>
    /// Copies all fields whatever AttributeType is, so unused value fields are carried too.
    /// </summary>
    internal void ToStruct(ref dotComponentAttribute_t Attr)
    {
        Attr.aName = Name;
        Attr.aStrValue = StrValue;
        Attr.IValue = IntValue;
        Attr.DValue = DValue;
        Attr.AttributeType = (int)AttributeType;
    }

    internal void FromStruct(ref dotComponentAttribute_t Attr)
    {
        Name = Attr.aName;
        StrValue = Attr.aStrValue;
        IntValue = Attr.IValue;
        DValue = Attr.DValue;
        // This cast is unchecked: an integer such as 5 gives an enum value with no named member.
        AttributeType = (ComponentAttributeTypeEnum)Attr.AttributeType;
    }
}
