using System.Linq;

using RemotingPrivate = GarlaDor.DrawingInternal.RemotingPrivate;

namespace GarlaDor.DrawingInternal
{	
    /// <summary>
    /// 
    /// <para>
    /// Contains delegate methods used for exporting.
    /// </para>
    /// 
    /// </summary>
    public interface ICDelegate
    {
        /// <summary>
        /// Exports the enumerate objects.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportEnumerateObjects(ref global::GarlaDor.DrawingInternal.dotEnumerator_t arg0);

        /// <summary>
        /// Exports the line handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportLineHandler(ref global::GarlaDor.DrawingInternal.dotGrLine_t arg0);

        /// <summary>
        /// Exports the arc handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportArcHandler(ref global::GarlaDor.DrawingInternal.dotGrArc_t arg0);

        /// <summary>
        /// Exports the polyline handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportPolylineHandler(ref global::GarlaDor.DrawingInternal.dotGrPolyline_t arg0);

        /// <summary>
        /// Exports the polygon handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportPolygonHandler(ref global::GarlaDor.DrawingInternal.dotGrPolygon_t arg0);

        /// <summary>
        /// Exports the cloud handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportCloudHandler(ref global::GarlaDor.DrawingInternal.dotGrCloud_t arg0);

        /// <summary>
        /// Exports the rectangle handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportRectangleHandler(ref global::GarlaDor.DrawingInternal.dotGrRectangle_t arg0);

        /// <summary>
        /// Exports the circle handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportCircleHandler(ref global::GarlaDor.DrawingInternal.dotGrCircle_t arg0);

        /// <summary>
        /// Exports the open graphic object attributes handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
        /// <param name="arg1">The argument1.</param>
		int ExportOpenGraphicObjectAttributesHandler(ref global::GarlaDor.DrawingInternal.dotGrOpenGraphicObjectAttributes_t arg0, int arg1);

        /// <summary>
        /// Exports the closed graphic object attributes handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
        /// <param name="arg1">The argument1.</param>
		int ExportClosedGraphicObjectAttributesHandler(ref global::GarlaDor.DrawingInternal.dotGrClosedGraphicObjectAttributes_t arg0, int arg1);

        /// <summary>
        /// Exports the point list handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportPointListHandler(ref global::GarlaDor.DrawingInternal.dotGrPointList_t arg0);

        /// <summary>
        /// Exports the get color index from ARGB.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportGetColorIndexFromARGB(ref global::GarlaDor.DrawingInternal.dotARGBColor_t arg0);

        /// <summary>
        /// Exports the get ARGB from color index.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
        /// <param name="arg1">The argument1.</param>
		int ExportGetARGBFromColorIndex(int arg0, ref global::GarlaDor.DrawingInternal.dotARGBColor_t arg1);

        /// <summary>
        /// Exports the is standard color.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportIsStandardColor(int arg0);

        /// <summary>
        /// Exports the get color index from save format.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportGetColorIndexFromSaveFormat(string arg0);

        /// <summary>
        /// Exports the get save format from color index.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
        /// <param name="arg1">The argument1.</param>
		int ExportGetSaveFormatFromColorIndex(int arg0, ref string arg1);

        /// <summary>
        /// Imports the point list handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ImportPointListHandler(ref global::GarlaDor.DrawingInternal.dotGrPointList_t arg0);

        /// <summary>
        /// Imports the int list handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ImportIntListHandler(ref global::GarlaDor.DrawingInternal.dotGrIntList_t arg0);

        /// <summary>
        /// Exports the int list handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportIntListHandler(ref global::GarlaDor.DrawingInternal.dotGrIntList_t arg0);

        /// <summary>
        /// Imports the double list handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ImportDoubleListHandler(ref global::GarlaDor.DrawingInternal.dotGrDoubleList_t arg0);

        /// <summary>
        /// Exports the double list handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportDoubleListHandler(ref global::GarlaDor.DrawingInternal.dotGrDoubleList_t arg0);

        /// <summary>
        /// Exports the string list handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ExportStringListHandler(ref global::GarlaDor.DrawingInternal.dotGrStringList_t arg0);

        /// <summary>
        /// Imports the string list handler.
        /// </summary>
        /// <param name="arg0">The argument0.</param>
		int ImportStringListHandler(ref global::GarlaDor.DrawingInternal.dotGrStringList_t arg0);
    }
}
