namespace GarlaDor.Model
{
    /// <summary>
    /// Control Object Color Enum
    /// </summary>
    public enum ControlObjectColorEnum
    {
        /// <summary>
        /// The only negative value, sitting outside the zero-based colour range.
        /// </summary>
        YELLOW_RED = -1,
        BLACK = 0,
        WHITE = 1,
        RED = 2,
        GREEN = 3,
        BLUE = 4,
        CYAN = 5,
        YELLOW = 6,
        MAGENTA = 7,
    }
}
