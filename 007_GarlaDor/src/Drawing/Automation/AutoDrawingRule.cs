using System;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing.Automation
{
    /// <summary>
    /// An automatic drawing rule: the rule file that DrawingCreator hands to the host, and who asks
    /// for the drawings (reported with the creation event).
    /// </summary>
    [Serializable]
    public class AutoDrawingRule
    {
        public string Filename { get; set; }

        internal grDrawingCreationSource_e Source { get; set; } = grDrawingCreationSource_e.OpenAPIDrawingCreation;

        public AutoDrawingRule(string Filename)
        {
            this.Filename = Filename;
        }
    }
}
