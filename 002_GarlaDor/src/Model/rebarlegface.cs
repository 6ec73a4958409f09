/*
 * Describes one leg face of a rebar: an ordered contour together with an offset, a layer order
 * number and a reversed flag. It converts to and from a native dotLegFace_t whose points are kept
 * in a separate point list shared with other faces. ToStructs appends this face's points to that
 * list and records where they start, and FromStructs reads the same slice back.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("856B0E90-178E-48EF-8909-A8AD8AA19DD4")]
    public class RebarLegFace
    {
        public RebarLegFace()
        {
            AdditonalOffset = 0.0;
            LayerOrderNumber = 0;
            Reversed = false;
            Contour = new Contour();
        }
        /// <summary>
        /// A null contour is replaced by an empty one, so Contour is never null right after either
        /// constructor.
        /// </summary>
        public RebarLegFace(Contour contour)
        {
            AdditonalOffset = 0.0;
            LayerOrderNumber = 0;
            Reversed = false;
            Contour = contour ?? new Contour();
        }
        public int Id { get; set; }

        public double AdditonalOffset { get; set; }

        public int LayerOrderNumber { get; set; }

        public bool Reversed { get; set; }

        public Contour Contour { get; set; }
        /// <summary>
        /// Points are appended to the Contour already held, not swapped in for it. Only a Reversed
        /// value above zero reads as true.
        /// </summary>
        internal void FromStructs(dotLegFace_t dotLegFace, List<dotContourPoint_t> dotContourPointList)
        {
            Id = dotLegFace.Id;
            AdditonalOffset = dotLegFace.AdditionalOffset;
            LayerOrderNumber = dotLegFace.LayerOrderNumber;
            Reversed = dotLegFace.Reversed > 0;
            
            for (int i = dotLegFace.FirstPoint; i < (dotLegFace.FirstPoint + dotLegFace.NumberOfPoints); i++)
            {
                ContourPoint bPoint = new ContourPoint();
                bPoint.FromStruct(dotContourPointList[i]);
                Contour.AddContourPoint(bPoint);
            }
        }

        internal void ToStructs(ref dotLegFace_t dotLegFace, List<dotContourPoint_t> dotContourPointList)
        {
            dotLegFace.Id = Id;
            dotLegFace.AdditionalOffset = AdditonalOffset;
            dotLegFace.LayerOrderNumber = LayerOrderNumber;
            dotLegFace.Reversed = Reversed ? 1 : 0;
            // FirstPoint is the list length before appending, which lets several faces share one
            // list. For example, with 5 points already listed and 3 in this contour, FirstPoint is
            // 5 and the points take indexes 5 to 7.
            dotLegFace.FirstPoint = dotContourPointList.Count;
            dotLegFace.NumberOfPoints = Contour.ContourPoints.Count;
            foreach (ContourPoint cPoint in Contour.ContourPoints)
            {
                dotContourPoint_t dotContourPoint = new dotContourPoint_t();
                cPoint.ToStruct(ref dotContourPoint);
                dotContourPointList.Add(dotContourPoint);
            }
        }
    }
}
