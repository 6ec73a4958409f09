using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model.Welding
{
    /// <summary>
    /// A class representing the geometry of a weld. Weld geometry consists
    /// one or more polygons that represent the "stamp" of the weld. E.g.
    /// for a fillet weld the geometry always consists of two polygons with
    /// the first polygon representing the "upper" weld and the second the
    /// "lower" weld.
    /// <seealso cref="Weld.GetUpperGeometry"/>
    /// <seealso cref="Weld.GetLowerGeometry"/>
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("2D19986E-2F5A-46D8-BC24-243ABA132DE3")]
    public sealed class WeldGeometry
    {
        /// <summary>
        /// Fixed at construction; it tells which of the two seams these polygons belong to.
        /// </summary>
        private readonly WeldSeamPositionEnum position;

        /// <summary>
        /// Polygons in this geometry. The first polygon is the "first" part of the weld
        /// that was created. Usually the "firstPart/upper" weld that is above
        /// the "lowerPart".
        /// <remarks>The endpoints of the polygons will be the same.</remarks>
        /// </summary>
        private ArrayList polygons;

        /// <summary>
        /// Defaults to the seam above.
        /// </summary>
        internal WeldGeometry()
            : this(WeldSeamPositionEnum.SEAM_ABOVE)
        {
        }

        internal WeldGeometry(WeldSeamPositionEnum position)
        {
            this.polygons = new ArrayList();
            this.position = position;
        }

        /// <summary>
        /// Gets the position of the welding seam.
        /// </summary>
        /// <value>Position of the welding seam.</value>
        public WeldSeamPositionEnum Position
        {
            get { return this.position; }
        }

        /// <summary>
        /// Gets the polygons in this geometry.
        /// <remarks>The polygons are returned in a read only collection.</remarks>
        /// </summary>
        /// <value>Collection of polygons.</value>
        public ArrayList Polygons
        {
            get
            {
                // Rebuilds an empty list if the field is null, so callers never get null.
                if (this.polygons == null)
                {
                    this.polygons = new ArrayList();
                }

                // Add and Remove on the wrapper throw NotSupportedException. The Polygon objects
                // inside can still be changed, and later changes to the internal list show through
                // the wrapper.
                return ArrayList.ReadOnly(this.polygons);
            }
        }

        /// <summary>
        /// Always returns two entries, seam above first and seam below second. With a null weldId
        /// both are empty.
        /// </summary>
        internal static ArrayList GetWeldGeometries(Identifier weldId)
        {
            return new ArrayList()
            {
                WeldGeometry.GetWeldGeometry(weldId, WeldSeamPositionEnum.SEAM_ABOVE),
                WeldGeometry.GetWeldGeometry(weldId, WeldSeamPositionEnum.SEAM_BELOW)
            };
        }

        private static WeldGeometry GetWeldGeometry(Identifier weldId, WeldSeamPositionEnum seamPosition)
        {
            WeldGeometry weldGeometry = new WeldGeometry(seamPosition);

            if (weldId != null)
            {
                List<dotWeldGeometry_t> structList= new List<dotWeldGeometry_t>();
                var tempStruct = new dotWeldGeometry_t(weldId, (int)seamPosition, 99);
                var modelDelegate = DelegateProxy.Delegate;

                // Each export call fills one chunk of points for the current polygon. Chunks are
                // gathered until MorePoints is 0 and then merged into one polygon. The loop ends
                // when PolygonIndex reaches NumberOfPolygons.
                while (true)
                {
                    if (modelDelegate.ExportGetWeldGeometry(ref tempStruct) > 0)
                    {
                        structList.Add(tempStruct);

                        tempStruct = tempStruct.CopyAndInitialize();
                    }

                    if (tempStruct.MorePoints == 0)
                    {
                        var weldGeometryPolygon = CreateWeldGeometryPolygon(structList);

                        if (weldGeometryPolygon != null)
                        {
                            weldGeometry.polygons.Add(weldGeometryPolygon);
                        }

                        // Cleared so the next polygon starts without the previous one's chunks.
                        structList.Clear();

                        // Moves to the next polygon and restarts its points from index 0.
                        ++tempStruct.PolygonIndex;
                        tempStruct.PointIndex = 0;
                        if (tempStruct.PolygonIndex >= tempStruct.NumberOfPolygons)
                        {
                            break;
                        }
                    }
                }
            }

            return weldGeometry;
        }

        /// <summary>
        /// Joins the chunks in order into one polygon; for example, chunks of 3 and 2 points give 5
        /// points. Returns null for a null or empty list, which the caller skips.
        /// </summary>
        private static Polygon CreateWeldGeometryPolygon(IList<dotWeldGeometry_t> weldGeometryStructs)
        {
            Polygon weldGeometryPolygon = null;
            if (weldGeometryStructs != null && weldGeometryStructs.Count > 0)
            {
                for (int i = 0; i < weldGeometryStructs.Count; i++)
                {
                    if (weldGeometryStructs.Count > 1)
                    {
                        if (i == 0)
                        {
                            weldGeometryPolygon = weldGeometryStructs[i].Polygon.ToPolygon();
                        }
                        else if (weldGeometryPolygon != null && weldGeometryPolygon.Points != null)
                        {
                            weldGeometryPolygon.Points.AddRange(weldGeometryStructs[i].Polygon.ToPolygon().Points);
                        }
                    }
                    else
                    {
                        weldGeometryPolygon = weldGeometryStructs[i].Polygon.ToPolygon();
                    }    
                }
            }

            return weldGeometryPolygon;
        }
    }
}
