/*
 * A property element that adds unit settings to the base property data. Clone builds a new
 * instance with the same property type and assigns Name, Value and PropertyType as they are. It
 * clones Font and Unit, so the copy does not share those attribute objects.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Drawing;

[Serializable]
[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("2C214041-0C76-4C7A-AD21-4487C1B701C5")]
internal class LengthPropertyElement : PropertyElement
{
    /// <summary>
    /// Starts as a default UnitAttributes, so Clone can clone it unless a caller has set it to
    /// null.
    /// </summary>
    private UnitAttributes _Unit = new UnitAttributes();

    public UnitAttributes Unit
    {
        get
        {
            return _Unit;
        }
        set
        {
            _Unit = value;
        }
    }

    internal LengthPropertyElement()
    {
    }

    internal LengthPropertyElement(PropertyElement.PropertyElementType.PropertyTypes PropertyType)
        : base(PropertyType)
    {
    }

    internal LengthPropertyElement(PropertyElement.PropertyElementType PropertyType)
        : base(PropertyType)
    {
    }

    public override object Clone()
    {
        // The constructor already receives PropertyType, and the initializer assigns it again
        // after that constructor has run.
        return new LengthPropertyElement(PropertyType)
        {
            Name = Name,
            Value = Value,
            PropertyType = PropertyType,
            Font = (FontAttributes)Font.Clone(),
            Unit = (UnitAttributes)Unit.Clone()
        };
    }
}
