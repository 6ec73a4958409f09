/*
 * Exports and imports the five tag content lists (TagA1 to TagA5) of detail marks, section marks
 * and views by handing each list to ListExporter. Every export method walks the lists from TagA1
 * to TagA5, and every import method walks them from TagA5 back to TagA1. Each method folds the
 * per-list results into one success flag. The class keeps no state of its own, so any state
 * between an export and a later import lives outside it.
 */
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing.Internal
{
    /// <summary>
    /// Helper class for mark tag related events
    /// </summary>
    internal static class MarkTagsExporter
    {
        #region export markTagsAttributes

        /// <summary>
        /// Exports DetailMarkTags
        /// <returns>Returns true if exports OK</returns>
        /// </summary>
        public static bool ExportDetailMarkTags(DetailMarkTagsAttributes MarkTagsAttributes)
        {
            // The flag starts true and is combined with the non-short-circuiting &= operator, so
            // all five lists are always attempted even after one fails; for example, if TagA2
            // fails, TagA3 to TagA5 are still exported and the method returns false.
            bool bResult = true;

            bResult &= ListExporter.ExportMarkElementList(MarkTagsAttributes.TagA1.TagContent);
            bResult &= ListExporter.ExportMarkElementList(MarkTagsAttributes.TagA2.TagContent);
            bResult &= ListExporter.ExportMarkElementList(MarkTagsAttributes.TagA3.TagContent);
            bResult &= ListExporter.ExportMarkElementList(MarkTagsAttributes.TagA4.TagContent);
            bResult &= ListExporter.ExportMarkElementList(MarkTagsAttributes.TagA5.TagContent);
            
            // True only when every one of the five export calls returned true.
            return bResult;
        }

        /// <summary>
        /// Imports DetailMarkTags
        /// <returns>Returns true if import OK</returns>
        /// </summary>
        public static bool ImportDetailMarkTags(DetailMarkTagsAttributes MarkTagsAttributes)
        {
            bool bResult = true;
            
            // Import visits the tags in the reverse of the export order, TagA5 first, so
            // ListExporter sees the lists mirrored; a new tag added to one side should keep this
            // mirror.
            bResult &= ListExporter.ImportMarkElementList(MarkTagsAttributes.TagA5.TagContent);
            bResult &= ListExporter.ImportMarkElementList(MarkTagsAttributes.TagA4.TagContent);
            bResult &= ListExporter.ImportMarkElementList(MarkTagsAttributes.TagA3.TagContent);
            bResult &= ListExporter.ImportMarkElementList(MarkTagsAttributes.TagA2.TagContent);
            bResult &= ListExporter.ImportMarkElementList(MarkTagsAttributes.TagA1.TagContent);
            
            // As with export, one failed list makes the result false without skipping the
            // remaining lists.
            return bResult;
        }

        /// <summary>
        /// Exports SectionMarkTags
        /// <returns>Returns true if exports OK</returns>
        /// </summary>
        public static bool ExportSectionMarkTags(SectionMarkBase.SectionMarkTagsAttributes MarkTagsAttributes)
        {
            // Same accumulation as the detail mark export, but applied to the tag set nested in
            // SectionMarkBase.
            bool bResult = true;

            bResult &= ListExporter.ExportMarkElementList(MarkTagsAttributes.TagA1.TagContent);
            bResult &= ListExporter.ExportMarkElementList(MarkTagsAttributes.TagA2.TagContent);
            bResult &= ListExporter.ExportMarkElementList(MarkTagsAttributes.TagA3.TagContent);
            bResult &= ListExporter.ExportMarkElementList(MarkTagsAttributes.TagA4.TagContent);
            bResult &= ListExporter.ExportMarkElementList(MarkTagsAttributes.TagA5.TagContent);

            return bResult;
        }

        /// <summary>
        /// Imports SectionMarkTags
        /// <returns>Returns true if import OK</returns>
        /// </summary>
        public static bool ImportSectionMarkTags(SectionMarkBase.SectionMarkTagsAttributes MarkTagsAttributes)
        {
            bool bResult = true;

            // Reverse order again, mirroring ExportSectionMarkTags.
            bResult &= ListExporter.ImportMarkElementList(MarkTagsAttributes.TagA5.TagContent);
            bResult &= ListExporter.ImportMarkElementList(MarkTagsAttributes.TagA4.TagContent);
            bResult &= ListExporter.ImportMarkElementList(MarkTagsAttributes.TagA3.TagContent);
            bResult &= ListExporter.ImportMarkElementList(MarkTagsAttributes.TagA2.TagContent);
            bResult &= ListExporter.ImportMarkElementList(MarkTagsAttributes.TagA1.TagContent);

            return bResult;
        }

        /// <summary>
        /// Exports ViewTags
        /// <returns>Returns true if exports OK</returns>
        /// </summary>
        public static bool ExportViewTags(View.ViewMarkTagsAttributes ViewTagsAttributes)
        {
            // View tags use the same TagA1 to TagA5 shape and the same non-short-circuiting
            // result, so every list is always exported.
            bool bResult = true;
            
            bResult &= ListExporter.ExportMarkElementList(ViewTagsAttributes.TagA1.TagContent);
            bResult &= ListExporter.ExportMarkElementList(ViewTagsAttributes.TagA2.TagContent);
            bResult &= ListExporter.ExportMarkElementList(ViewTagsAttributes.TagA3.TagContent);
            bResult &= ListExporter.ExportMarkElementList(ViewTagsAttributes.TagA4.TagContent);
            bResult &= ListExporter.ExportMarkElementList(ViewTagsAttributes.TagA5.TagContent);
            
            return bResult;
        }

        /// <summary>
        /// Imports ViewTags
        /// <returns>Returns true if import OK</returns>
        /// </summary>
        public static bool ImportViewTags(View.ViewMarkTagsAttributes ViewTagsAttributes)
        {
            bool bResult = true;
            
            // Mirrors ExportViewTags by importing from TagA5 down to TagA1.
            bResult &= ListExporter.ImportMarkElementList(ViewTagsAttributes.TagA5.TagContent);
            bResult &= ListExporter.ImportMarkElementList(ViewTagsAttributes.TagA4.TagContent);
            bResult &= ListExporter.ImportMarkElementList(ViewTagsAttributes.TagA3.TagContent);
            bResult &= ListExporter.ImportMarkElementList(ViewTagsAttributes.TagA2.TagContent);
            bResult &= ListExporter.ImportMarkElementList(ViewTagsAttributes.TagA1.TagContent);
            // False if any of the five view tag imports failed.
            return bResult;
        }

        #endregion
    }
}
