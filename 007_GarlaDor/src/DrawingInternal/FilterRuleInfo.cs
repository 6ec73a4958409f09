/*
 * Plain value holder for a type name, an object name and a main-part flag.
 */
namespace GarlaDor.DrawingInternal
{
    internal struct FilterRuleInfo
    {
        public string TypeName;
        public string ObjectName;
        public bool IsMainDrawingPart;
    }
}
