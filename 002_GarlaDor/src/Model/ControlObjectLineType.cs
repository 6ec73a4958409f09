namespace GarlaDor.Model
{
    /// <summary>
    /// Control Object Line Type
    /// </summary>
    public enum ControlObjectLineType
    {
        /// <summary>
        /// Numbering starts at one, so zero is not a valid type.
        /// </summary>
        SolidLine = 1,
        DashedLine = 2,
        SlashedLine = 3,
        DashDot = 4,
        DottedLine = 5
    }
}
