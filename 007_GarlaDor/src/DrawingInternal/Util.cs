/*
 * Extension methods on Drawing that forward to the drawing's own methods, to an export delegate or
 * to a database query. A marshalling struct copies LayoutAttributes field by field to and from a
 * flat layout for unmanaged code. Its ToStruct fills the struct from the managed object, and
 * FromStruct writes the struct's values back onto it.
 */
using System;
using GarlaDor.Drawing.Internal;
using GarlaDor.Drawing;
using GarlaDor.Geometry3d;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GarlaDor.DrawingInternal
{
    public static class DrawingExtensions
    {
        /// <summary>
        /// The explicit check turns a null receiver into an ArgumentNullException naming the
        /// parameter, rather than a NullReferenceException from the forwarded call.
        /// </summary>
        static public bool CachedSelect(this Drawing.Drawing drawing)
        {
            if (drawing == null)
            {
                throw new ArgumentNullException("drawing");
            }
            return drawing.CachedSelect();
        }

        static public bool CachedModify(this Drawing.Drawing drawing)
        {
            if (drawing == null)
            {
                throw new ArgumentNullException("drawing");
            }
            return drawing.CachedModify();
        }

        static public string GetPlotFileName(this Drawing.Drawing drawing, bool includeRevisionInfo)
        {
            // Starts empty, so a drawing that is null, has no Identifier or has ID 0 gets an empty
            // string without the export delegate being called.
            string fileName = String.Empty;
            if (drawing != null && drawing.Identifier != null && drawing.Identifier.ID != 0)
            {
                // The delegate writes its result through the ref argument; the null argument and
                // the two false flags are fixed here for every caller.
                DelegateProxy.Delegate.ExportGetDrawingExportFileName(drawing.Identifier.ID, drawing.Name, null,
                    includeRevisionInfo, false, false, ref fileName); 
            }
            return fileName;
        }

        static public string GetPlotFileNameExt(this Drawing.Drawing drawing, Drawing.IncludeRevisionMarkEnum includeRevisionInfo)
        {
            string fileName = String.Empty;
            if (drawing != null && drawing.Identifier != null && drawing.Identifier.ID != 0)
            {
                // Same flow as GetPlotFileName, but the revision-mark enum is passed as its
                // integer value instead of a bool.
                DelegateProxy.Delegate.ExportGetDrawingExportFileNameExt(drawing.Identifier.ID, drawing.Name, null,
                    (int)includeRevisionInfo, false, false, ref fileName);
            }
            return fileName;
        }

        /// <summary>
        /// Returns whether the numbering of the drawing is up to date.
        /// </summary>
        static public bool IsDrawingNumberingUpToDate(this Drawing.Drawing drawing)
        {
            // Unlike the methods above there is no null check, so a null drawing or Identifier
            // throws NullReferenceException.
            int id              = drawing.Identifier.ID;
            int drawingType     = (int)(drawing.DrawingType);
            // DbOperation requires this out argument, but its value is discarded; only the boolean
            // result is returned.
            int somethingWeDontCareAbout;
            return drawing.DbOperation(QueryTypeEnum.DRAWING_CHECK_NUMBERING_IS_UPTODATE,
                                        id,
                                        ref drawingType,
                                        out somethingWeDontCareAbout);
        }

        /// <summary>
        /// Returns the cloning source data of the drawing as a tuple of strings of Collection, Library and Drawing.
        /// </summary>
        /// <returns>Returns Tuple&lt;Collection, Library, Drawing&gt;</returns>
        public static Tuple<String, String, String> GetDrawingCloningSourceData(this Drawing.Drawing drawing)
        {
            // Null-conditional plus coalescing: a null drawing, or any null source property,
            // yields String.Empty, so the tuple never holds null.
            var collection  = drawing?.SourceCollection ?? String.Empty;
            var library     = drawing?.SourceLibrary    ?? String.Empty;
            var source      = drawing?.SourceDrawing    ?? String.Empty;
            return new Tuple<String, String, String>(collection, library, source);
        }

        public static Guid GetDgGuid(this Drawing.Drawing drawing)
        {
            // No null check: a null drawing or Identifier throws before the GUID lookup.
            return DgUtil.GetDgGuidByDrawingGuid(drawing.Identifier.GUID);
        }
    }

    /// <summary>
    /// LayoutAttributes_t to be used in unmanaged code
    /// Note: GrAttributes_t must match GrAttributesData_t.
    /// </summary>
    [Guid("321571DE-E9C0-4F33-97F1-59B85018B27F")]
    [Serializable]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "short", Justification = "API user must know to whom the value belongs for backwards compability")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("StyleCop.CSharp.NamingRules", "SA1311:StaticReadonlyFieldsMustBeginWithUpperCaseLetter")]
    public struct dotGrLayoutAttributes_t
    {
        public dotGrAttributes_t CommonAttributes;
        /// <summary>
        /// ByValTStr with SizeConst 64 marshals Layout as an inline fixed buffer of 64 characters
        /// including the terminator, so longer strings are truncated on the way to unmanaged code.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string Layout;
        public int TableLayoutId;
        public dotGrSize_t SheetSize;
        /// <summary>
        /// Kept as an int flag for the native layout: 1 for true, 0 otherwise.
        /// </summary>
        public int ListHiddenObjectsInTemplates;
        public SizeDefinitionMode SizeDefinitionMode;

        public void ToStruct(LayoutAttributes attributes)
        {
            CommonAttributes.ToStruct(attributes);
            Layout = attributes.InternalLayout;
            TableLayoutId = attributes.InternalTableLayoutId;
            // Only a value equal to true maps to 1; anything else maps to 0.
            ListHiddenObjectsInTemplates = attributes.ListHiddenObjectsInTemplates == true ? 1 : 0;
            SizeDefinitionMode = attributes.SizeDefinitionMode;
            SheetSize.ToStruct(attributes.SheetSize);
        }

        public void FromStruct(LayoutAttributes attributes)
        {
            CommonAttributes.FromStruct(attributes);
            attributes.InternalLayout = Layout;
            attributes.InternalTableLayoutId = TableLayoutId;
            // Only exactly 1 reads back as true; 0, 2 or any other value becomes false.
            attributes.ListHiddenObjectsInTemplates = ListHiddenObjectsInTemplates == 1 ? true : false;
            attributes.SizeDefinitionMode = SizeDefinitionMode;
            // A fresh Size is filled and assigned, replacing attributes.SheetSize instead of
            // mutating the existing object.
            Size size = new Size();
            SheetSize.FromStruct(size);
            attributes.SheetSize = size;
        }
    }
}
