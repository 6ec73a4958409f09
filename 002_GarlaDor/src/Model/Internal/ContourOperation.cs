/*
 * Gets contours as Polycurve objects from the native side through DelegateProxy.Delegate.
 * GetPartContour asks for a part's contour by its numeric identifier, and
 * GetPolycurveFromContourPoints asks for a polycurve computed from contour points; both
 * deserialize the returned polycurve points.
 */
namespace GarlaDor.Model.Internal
{
	using System.Collections.Generic;

    using GarlaDor.Geometry3d;
    using GarlaDor.ModelInternal;

    public class ContourOperation
	{
		public static Polycurve GetPartContour(Identifier PartId)
		{
			List<dotPolycurvePoint_t> DotPolycurvePoints = new List<dotPolycurvePoint_t>();
			if (DelegateProxy.Delegate.ExportGetPartContour(PartId.ID, ref DotPolycurvePoints) > 0)
			{
				return PolycurveSerialization.DeserializeGeometries(DotPolycurvePoints);
			}
			// A failed export gives null here, but the contour-point overload gives an empty
			// Polycurve, so callers must handle both results.
			return null;
		}

		public static Polycurve GetPolycurveFromContourPoints(List<dotContourPoint_t> DotContourPoints)
		{
			List<dotPolycurvePoint_t> DotPolycurvePoints = new List<dotPolycurvePoint_t>();
			if (DelegateProxy.Delegate.ExportCalculateContourPolycurve(ref DotContourPoints, ref DotPolycurvePoints) > 0)
			{
				return PolycurveSerialization.DeserializeGeometries(DotPolycurvePoints);
			}
            return new Polycurve();
        }
	}
}
