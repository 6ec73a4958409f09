namespace Render
{
    /// <summary>
    /// A rendering color as 0-255 red, green, blue and alpha; equal components make equal colors.
    /// </summary>
    internal struct Color
    {
        public readonly int Red;
        public readonly int Green;
        public readonly int Blue;
        public readonly int Alpha;

        public Color(int red, int green, int blue, int alpha)
        {
            Red = red;
            Green = green;
            Blue = blue;
            Alpha = alpha;
        }
    }
}
