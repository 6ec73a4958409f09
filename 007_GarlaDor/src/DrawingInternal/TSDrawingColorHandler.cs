using GarlaDor.Datatype;
using GarlaDor.Drawing;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;

namespace GarlaDor.DrawingInternal
{
    /// <summary>
    /// Sequential layout keeps the field order Alpha, Red, Green, Blue, which the host relies on
    /// when the struct is passed by reference.
    /// </summary>
    [Serializable, StructLayout(LayoutKind.Sequential), Guid("3A43F637-2F3E-4F68-B689-9927A39FD762")] //Unique GUID for ARGB struct
    public struct dotARGBColor_t
    {
        /// <summary> Transparency/opacity channel value. </summary>
        public byte Alpha;
        /// <summary> Red channel value. </summary>
        public byte Red;
        /// <summary> Green channel value. </summary>
        public byte Green;
        /// <summary> Blue channel value. </summary>
        public byte Blue;

        /// <summary>
        /// Constructs new ARGB struct.
        /// </summary>
        /// <param name="alpha"> Value for transparency channel. </param>
        /// <param name="red"> Value for red channel. </param>
        /// <param name="green"> Value for green channel. </param>
        /// <param name="blue"> Value for blue channel. </param>
        public dotARGBColor_t(byte alpha, byte red, byte green, byte blue)
        {
            // Clears every field first so the struct is definitely assigned before the fields are
            // set.
            this = new dotARGBColor_t();
            Alpha = alpha;
            Red = red;
            Green = green;
            Blue = blue;
        }
    }

    /// <summary>
    /// A handler for Drawing color numbers and RGB.
    /// </summary>
    public static class TSDrawingColorHandler
    {
        /// <summary>
        /// Indices from 0 up to this bound count as standard; only some of them have an entry in
        /// the table below, the rest fail lookup.
        /// </summary>
        internal const int NumberOfStandardColors = 256;

        /// <summary>
        /// Standard colors (colors that saved in geometry file and did not need extra information about RGB color.)
        /// Item1 - Color index used in Drawing.
        /// Item2 - Color ARGB value (including Alpha channel for transparency).
        /// Item3 - Color standard name.
        /// </summary>
        public static List<Tuple<int, dotARGBColor_t, string>> StandardColorInfo { get; }

        /// <summary> Color-ARGB values. </summary>
        public static BidirectionalDictionary<int, dotARGBColor_t> StandardColors { get; }

        /// <summary> Color standard names. </summary>
        public static List<string> StandardColorNames { get; }

        /// <summary>
        /// Fallback returned from lookups that fail, so callers reading the out value see opaque
        /// black.
        /// </summary>
        static dotARGBColor_t colorBlack = new dotARGBColor_t(255, 0, 0, 0);
        /// <summary>
        /// Initialize standard colors.
        /// </summary>
        static TSDrawingColorHandler()
        {
            // Each index and each ARGB value must be unique; a duplicate makes the bidirectional
            // Add throw and the static constructor fail, leaving the whole class unusable.
            StandardColorInfo = new List<Tuple<int, dotARGBColor_t, string>>
            {
                new Tuple<int, dotARGBColor_t, string>(153, new dotARGBColor_t(255, 0, 0, 0),"albl_Black"),
                new Tuple<int, dotARGBColor_t, string>(160, new dotARGBColor_t(255, 254, 0, 0),"albl_Red"),
                new Tuple<int, dotARGBColor_t, string>(161, new dotARGBColor_t(255, 0, 231, 0),"albl_Green"),
                new Tuple<int, dotARGBColor_t, string>(162, new dotARGBColor_t(255, 0, 0, 254),"albl_Blue"),
                new Tuple<int, dotARGBColor_t, string>(163, new dotARGBColor_t(255, 0, 254, 254),"albl_Cyan"),
                new Tuple<int, dotARGBColor_t, string>(164, new dotARGBColor_t(255, 127, 127, 0),"albl_YellowOlive"),
                new Tuple<int, dotARGBColor_t, string>(165, new dotARGBColor_t(255, 254, 0, 254),"albl_Magenta"),
                new Tuple<int, dotARGBColor_t, string>(154, new dotARGBColor_t(255, 127, 63, 63),"albl_Brown"),
                new Tuple<int, dotARGBColor_t, string>(155, new dotARGBColor_t(255, 0, 127, 0),"albl_Dark_Green"),
                new Tuple<int, dotARGBColor_t, string>(156, new dotARGBColor_t(255, 50, 50, 152),"albl_Dark_Blue"),
                new Tuple<int, dotARGBColor_t, string>(157, new dotARGBColor_t(255, 0, 127, 127),"albl_Blue_Green"),
                new Tuple<int, dotARGBColor_t, string>(158, new dotARGBColor_t(255, 254, 101, 0),"albl_Orange"),
                new Tuple<int, dotARGBColor_t, string>(159, new dotARGBColor_t(255, 149, 149, 149),"albl_Gray"),
                new Tuple<int, dotARGBColor_t, string>(130, new dotARGBColor_t(255, 76, 76, 76),"albl_Gray_30_"),
                new Tuple<int, dotARGBColor_t, string>(131, new dotARGBColor_t(255, 127, 127, 127),"albl_Gray_50_"),
                new Tuple<int, dotARGBColor_t, string>(132, new dotARGBColor_t(255, 178, 178, 178),"albl_Gray_70_"),
                new Tuple<int, dotARGBColor_t, string>(133, new dotARGBColor_t(255, 229, 229, 229),"albl_Gray_90_"),
                new Tuple<int, dotARGBColor_t, string>(152, new dotARGBColor_t(255, 231, 231, 231),"albl_Invisible"),
            };

            // Filled in list order, so StandardColorNames[i] belongs to StandardColorInfo[i].
            StandardColors = new BidirectionalDictionary<int, dotARGBColor_t>();
            StandardColorNames = new List<string>();
            foreach (var standardInfo in StandardColorInfo)
            {
                StandardColors.Add(standardInfo.Item1, standardInfo.Item2);
                StandardColorNames.Add(standardInfo.Item3);
            }
        }

        /// <summary>
        /// Bidirectional dictionary.
        /// </summary>
        /// <typeparam name="TKey"> Key type of dictionary. </typeparam>
        /// <typeparam name="TValue"> Value type of dictionary. </typeparam>
        public class BidirectionalDictionary<TKey, TValue>
        {
            /// <summary>
            /// The two maps hold the same pairs in opposite directions; Add is the only writer, so
            /// they stay mirrored.
            /// </summary>
            private readonly Dictionary<TKey, TValue> _keyValueMap = new Dictionary<TKey, TValue>();
            private readonly Dictionary<TValue, TKey> _valueKeyMap = new Dictionary<TValue, TKey>();

            /// <summary>
            /// Add new key and value to maps.
            /// </summary>
            /// <param name="key"> Key of dictionary. </param>
            /// <param name="value"> Value of dictionary. </param>
            public void Add(TKey key, TValue value)
            {
                _keyValueMap.Add(key, value);
                // If the value already exists this throws after the forward entry was added,
                // leaving the maps out of step.
                _valueKeyMap.Add(value, key);
            }

            /// <summary>
            /// Try to get key.
            /// </summary>
            /// <param name="value"> Value to get corresponding key. </param>
            /// <param name="key"> The found key value, if found. Otherwise default value. </param>
            /// <returns> True if the key was found. Otherwise false. </returns>
            public bool TryGetKey(TValue value, out TKey key)
            {
                return _valueKeyMap.TryGetValue(value, out key);
            }

            /// <summary>
            /// Try to get value.
            /// </summary>
            /// <param name="key"> Key to get corresponding value. </param>
            /// <param name="value"> The found value, if found. Otherwise default value. </param>
            /// <returns> True if the key was found. Otherwise false. </returns>
            public bool TryGetValue(TKey key, out TValue value)
            {
                return _keyValueMap.TryGetValue(key, out value);
            }

            /// <summary>
            /// Get a list of stored values.
            /// </summary>
            /// <returns> List of values. </returns>
            public List<TValue> GetValues()
            {
                return _keyValueMap.Values.ToList();
            }

            /// <summary>
            /// Get a list of stored keys.
            /// </summary>
            /// <returns> List of keys. </returns>
            public List<TKey> GetKeys()
            {
                // Keys are read from the reverse map's values, which hold the same set as the
                // forward map's keys.
                return _valueKeyMap.Values.ToList();
            }
        }

        #region public methods
        /// <summary>
        /// Get the color index from RGB value.
        /// </summary>
        /// <param name="red"> Red value of RGB. </param>
        /// <param name="green"> Green value of RGB. </param>
        /// <param name="blue"> Blue value of RGB. </param>
        /// <returns> Color index. </returns>
        public static int GetColorIndexFromRGB(byte red, byte green, byte blue)
        {
            // Alpha is fixed at 255, so only opaque standard colours can match by RGB.
            var ARGB = new dotARGBColor_t(255, red, green, blue);
            return GetColorIndexFromARGB(ref ARGB);
        }

        /// <summary>
        /// Try to get RGB from color index.
        /// </summary>
        /// <param name="colorIndex"> Index for the color. </param>
        /// <param name="red"> Red value of RGB. </param>
        /// <param name="green"> Green value of RGB. </param>
        /// <param name="blue"> Blue value of RGB. </param>
        /// <returns> True if the color index is a valid one. </returns>
        public static bool TryGetRGBFromColorIndex(int colorIndex, out byte red, out byte green, out byte blue)
        {
            dotARGBColor_t ARGB;
            var status = TryGetARGBFromColorIndex(colorIndex, out ARGB);
            // On failure the channels come from the black fallback, or from whatever the host left
            // in the struct.
            red = ARGB.Red;
            green = ARGB.Green;
            blue = ARGB.Blue;

            return status;
        }

        /// <summary>
        /// Check if the given color index is within the range of standard color indices.
        /// </summary>
        /// <param name="colorIndex"> Index for the color. </param>
        /// <returns> True if the color index is standard one. </returns>
        public static bool IsStandardColor(int colorIndex)
        {
            // Range test only; an index inside the range may still have no table entry.
            return 0 <= colorIndex && colorIndex < NumberOfStandardColors;
        }

        /// <summary>
        /// Get input color as a true color object.
        /// </summary>
        /// <param name="inputColor"> Color can also be indexed one, which is converted to be a true color. </param>
        /// <returns> Drawing color object. </returns>
        public static TeklaDrawingColor GetAsTrueColor(DrawingColors inputColor)
        {
            // Standard indices stay indexed; other indices are resolved to an RGB colour.
            if (IsStandardColor((int)inputColor))
                return new TeklaDrawingColor(inputColor);

            Color systemDrawingColor;
            // The result is ignored; on failure the colour is the empty default Color.
            TryGetSystemDrawingColor((int)inputColor, out systemDrawingColor); // Drawing color

            return new TeklaDrawingColor(systemDrawingColor);
        }

        /// <summary>
        /// Get colors' index
        /// </summary>
        /// <param name="saveFormat"> Color saveformat. </param>
        /// <returns> Color index. </returns>
        public static int GetColorIndexFromSaveFormat(string saveFormat)
        {
            return DelegateProxy.Delegate.ExportGetColorIndexFromSaveFormat(saveFormat);
        }

        /// <summary>
        /// Get color's save format corresponding to the index.
        /// </summary>
        /// <param name="colorIndex"> Index for the color. </param>
        /// <returns> Color saveformat string. </returns>
        public static string GetSaveFormatFromColorIndex(int colorIndex)
        {
            // Starts as an empty string that the host fills through the ref parameter.
            var saveFormat = new string(new char[0]);
            DelegateProxy.Delegate.ExportGetSaveFormatFromColorIndex(colorIndex, ref saveFormat);
            return saveFormat;
        }

        /// <summary>
        /// Get Standard colors color-ARGB values.
        /// </summary>
        /// <returns> List of dotARGBColor_t colors. </returns>
        public static List<dotARGBColor_t> GetStandardColors()
        {
            return StandardColors.GetValues();
        }

        /// <summary>
        /// Get the standard color names.
        /// </summary>
        /// <returns> List of color names. </returns>
        public static List<string> GetStandardColorNames()
        {
            return StandardColorNames;
        }

        /// <summary>
        /// Get the standard color enumerations.
        /// </summary>
        /// <returns> A list of standard color enumerations.</returns>
        public static List<int> GetStandardColorEnums()
        {
            return StandardColors.GetKeys();
        }

        /// <summary>
        /// Try to get system drawing color from color index.
        /// </summary>
        /// <param name="colorIndex"> Index for the color. </param>
        /// <param name="color"> System drawing color. Default(color) if not found. </param>
        /// <returns> True if the color index was valid. </returns>
        public static bool TryGetSystemDrawingColor(int colorIndex, out Color color)
        {
            dotARGBColor_t ARGB;
            bool status = TryGetARGBFromColorIndex(colorIndex, out ARGB);
            if (status)
            {
                // Alpha is dropped; the returned colour is always opaque.
                color = Color.FromArgb(ARGB.Red, ARGB.Green, ARGB.Blue);
                return true;
            }
            // Callers can detect failure with Color.IsEmpty as well as the return value.
            color = new Color();
            return false;
        }

        /// <summary>
        /// Get color index from system drawing ARGB color.
        /// </summary>
        /// <param name="color"> System drawing color. </param>
        /// <returns> Color index. </returns>
        public static int GetColorIndexFromSystemDrawingColor(Color color)
        {
            // Alpha takes part in the match, so a translucent colour never matches a standard
            // entry and goes to the host.
            var ARGB = new dotARGBColor_t(color.A, color.R, color.G, color.B);
            return GetColorIndexFromARGB(ref ARGB);
        }
        #endregion

        #region private methods
        /// <summary>
        /// Try to get ARGB value from color index or standard colors.
        /// </summary>
        /// <param name="colorIndex"> Index for the color. </param>
        /// <param name="Argb"> ARGB values for true color. </param>
        /// <returns> True if the color index was valid. </returns>
        private static bool TryGetARGBFromColorIndex(int colorIndex, out dotARGBColor_t Argb)
        {
            Argb = colorBlack;
            if (IsStandardColor(colorIndex))
            {
                // Standard-range indices are answered from the table only and never reach the
                // host, even when missing.
                if (StandardColors.TryGetValue(colorIndex, out Argb))
                    return true;
                return false;
            }

            // The host returns a non-zero integer for success.
            return Convert.ToBoolean(DelegateProxy.Delegate.ExportGetARGBFromColorIndex(colorIndex, ref Argb));
        }

        /// <summary>
        /// Get color index from ARGB value.
        /// </summary>
        /// <param name="ARGB"> ARGB values of the color. </param>
        /// <returns>Color index. </returns>
        private static int GetColorIndexFromARGB(ref dotARGBColor_t ARGB)
        {
            int colorIdx;

            // Table first, so standard colours resolve without a host call and always to their
            // table index.
            if (StandardColors.TryGetKey(ARGB, out colorIdx))
                return colorIdx;

            return DelegateProxy.Delegate.ExportGetColorIndexFromARGB(ref ARGB);
        }
        #endregion
    }
}
