/*
 * Converts between bool and int: false maps to 0 and true to 1, while only positive integers read
 * back as true, so 0 and negatives give false.
 */
using GarlaDor.Drawing;
using GarlaDor.Geometry3d;
namespace GarlaDor.DrawingInternal.Tools
{
    class Tool
    {
        public static int BoolToInt(bool Value)
        {
            if (Value == false) return 0;
            else return 1;
        }

        public static bool IntToBool(int Value)
        {
            if (Value > 0) return true;
            else return false;
        }
    }
}
