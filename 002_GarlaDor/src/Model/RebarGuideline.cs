using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Describes a guideline of a rebar group of shape type MESH_GROUP. Contains information on its path, chamfering and spacing.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("E89E1871-B717-45B6-BF44-826ABD9F21C9")]
    public sealed class RebarGuideline
    {
        /// <summary>
        /// Defines the chamfer type for the first and last points of the guide line
        /// <para>NONE: NO CHAMFER</para>
        /// <para>ARC_POINT: CHAMFERING WHERE DISTANCE VALUES ARE USED AS WIDTH AND HEIGHT OF THE ARC</para>
        /// </summary>
        public enum GuidelineChamferTypeEnum
{
            /// <summary>
            /// The value is stored as an int on the native side, so the numbering must not change.
            /// </summary>
            NONE = 0,
            ARC_POINT,
        };

        /// <summary>
        /// Constructs a new instance of <see cref="RebarGuideline"/>
        /// </summary>
        public RebarGuideline()
        {
            Curve = new Contour();
            Spacing = new RebarSpacing();
            FollowEdges = false;
            ChamferType = GuidelineChamferTypeEnum.NONE;
        }

        /// <summary>
        /// Gets or sets the Id of the guideline
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the path of the guideline. Contains only points but Contour is used for convenience.
        /// </summary>
        public Contour Curve { get; set; }

        /// <summary>
        /// Gets or sets the spacing of the guideline
        /// </summary>
        public RebarSpacing Spacing { get; set; }

        /// <summary>
        /// Gets or sets the flag indicating whether the path of the guideline follows the end-cut lines of the rebar; true indicates following the edges, false indicates following the start-line.
        /// </summary>
        public bool FollowEdges { get; set; }

        /// <summary>
        /// Gets or sets the chamfer type of the guideline
        /// </summary>
        public GuidelineChamferTypeEnum ChamferType { get; set; }

        /// <summary>
        /// Reads NumberOfPoints points from a point list shared by all guidelines, starting at
        /// FirstPoint. The points are appended to whatever Curve already holds.
        /// </summary>
        internal void FromStructs(dotGuideline_t dotGuideline, List<dotContourPoint_t> dotContourPointList, List<dotSpacingZone_t> dotSpacingZoneList, List<dotSpacingElement_t> dotSpacingElementList)
        {
            this.Id = dotGuideline.Id;
            this.FollowEdges = (dotGuideline.FollowEdges != 0);
            // The stored number is cast straight to the enum, with no range check.
            this.ChamferType = (GuidelineChamferTypeEnum)dotGuideline.ChamferType;

            for (int index = dotGuideline.FirstPoint; index < dotGuideline.FirstPoint + dotGuideline.NumberOfPoints; index++)
            {
                ContourPoint point = new ContourPoint();
                point.FromStruct(dotContourPointList[index]);
                this.Curve.AddContourPoint(point);
            }

            // Spacing is replaced by a new object built from the shared zone and element lists.
            this.Spacing = RebarSpacing.FromStructs(ref dotGuideline.Spacing, dotSpacingZoneList, dotSpacingElementList);
        }

        /// <summary>
        /// Appends this guideline's points to the shared list and records where they start.
        /// Example: with 5 points already stored and a 3-point curve, FirstPoint is 5,
        /// NumberOfPoints is 3, and the points land at indices 5 to 7.
        /// </summary>
        internal void ToStructs(ref dotGuideline_t dotGuideline, List<dotContourPoint_t> dotContourPointList, List<dotSpacingZone_t> dotSpacingZoneList, List<dotSpacingElement_t> dotSpacingElementList)
        {
            dotGuideline.Id = this.Id;
            dotGuideline.FollowEdges = this.FollowEdges ? 1 : 0;
            dotGuideline.ChamferType = (int)this.ChamferType;

            dotGuideline.FirstPoint = dotContourPointList.Count;
            dotGuideline.NumberOfPoints = this.Curve.ContourPoints.Count;

            foreach (ContourPoint point in this.Curve.ContourPoints)
            {
                dotContourPoint_t dotPoint = new dotContourPoint_t();
                point.ToStruct(ref dotPoint);
                dotContourPointList.Add(dotPoint);
            }

            // With no spacing, the spacing struct is left as the caller passed it.
            if (this.Spacing != null)
            {
                this.Spacing.ToStructs(ref dotGuideline.Spacing, dotSpacingZoneList, dotSpacingElementList);
            }
        }
    }

}
