/*
 * Lists the value kinds shape metadata can take, each with a fixed numeric code.
 */
using System;

namespace GarlaDor.CatalogInternal
{
    public enum ShapeMetadataTypeEnum
    {
        /// <summary>
        /// Text is zero, so it is the default for an unset value.
        /// </summary>
        Text = 0,
        DateTime = 0x0A,
        Integer = 0x0B,
        Double = 0x0C,
        Length = 0x65,
        Area = 0xC9,
        Volume = 0x12D,
        Weight = 0x191
    }
}
