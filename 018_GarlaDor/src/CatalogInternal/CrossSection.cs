/*
 * Wraps a profile's cross section. Select copies the profile name, location and length into an
 * interop struct and asks DelegateProxy.Delegate for contours one index at a time. FromStruct
 * turns each reply into a Contour and appends it to contours. The first stored contour is exposed
 * as the outer surface and every later one as an inner surface, either as raw points with chamfers
 * or as points of a polygon the contour computes. Select must succeed before any surface property
 * is read, because each of them calls ValidateCrossSection first.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GarlaDor.Catalogs;
using GarlaDor.Geometry3d;
using GarlaDor.Model;

namespace GarlaDor.CatalogInternal {
    /// <summary>
    /// The geometric representation of a profile according to GarlaDor.Catalogs.ProfileItem.
    /// </summary>
    [System.Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("762afca6-c7bf-4994-bfb6-6feef63ed987")]
    public sealed class CrossSection {
        /// <summary>
        /// Caps how many points FromStruct copies from one contour reply.
        /// </summary>
        internal const int MAX_CROSS_SECTION_POINTS = 300;

        public CrossSection() {
            Profile = new GarlaDor.Catalogs.ProfileName();
            Location = 0.0;
            Length = 1000.0;
        }

        public CrossSection(ProfileName Profile) {
            this.Profile = Profile;
            Location = 0.0;
            Length = 1000.0;
        }

        /// <summary>
        /// Returns true as soon as the first delegate request gives a positive result, whether or
        /// not any further contours follow.
        /// </summary>
        public bool Select(double Location = 0.0, double Length = 1000.0) {
            bool retValue = false;
            this.Location = Location;
            this.Length = Length;
            // Location and Length are stored even when this test fails. For example, Location 1000
            // with Length 1000 returns false without calling the delegate.
            if (Location < Length) {
                if (Profile.Name != string.Empty) {
                    dotcatCrossSection_t s = new dotcatCrossSection_t();

                    ToStruct(ref s);
                    if (DelegateProxy.Delegate.ExportGetProfileCrossSection(ref s) > 0) {
                        FromStruct(s);
                        // The index is advanced before each further request. The loop stops at the
                        // first non-positive result or when the index reaches MaxContours.
                        s.Index++;
                        while ((s.Index < s.MaxContours) && (DelegateProxy.Delegate.ExportGetProfileCrossSection(ref s) > 0)) {
                            s.Index++;
                            FromStruct(s);
                        }
                        retValue = true;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Returns an empty list when the contour is null or CalculatePolygon reports false.
        /// </summary>
        private List<Point> GetPointsFromContour(GarlaDor.Model.Contour c) {
            List<Point> points = new List<Point>();
            if (c != null) {
                Polygon pol = new GarlaDor.Model.Polygon();
                if (c.CalculatePolygon(out pol)) {
                    foreach (Point p in pol.Points) {
                        points.Add(p);
                    }
                }
            }
            return points;
        }

        private List<CrossSectionPoint> GetCrossSectionPointsFromContour(GarlaDor.Model.Contour c) {
            List<CrossSectionPoint> points = new List<CrossSectionPoint>();
            if (c != null) {
                foreach (GarlaDor.Model.ContourPoint cPoint in c.ContourPoints) {
                    points.Add(new CrossSectionPoint(cPoint.X, cPoint.Y, cPoint.Z, cPoint.Chamfer));
                }
            }
            return points;
        }

        public GarlaDor.Catalogs.ProfileName Profile { get; set; }
        public double Location { get; private set; }
        public double Length { get; private set; }

        public List<CrossSectionPoint> OuterSurface {
            get {
                ValidateCrossSection();
                // Index 0 is the first contour Select received, which these properties treat as
                // the outer surface.
                return GetCrossSectionPointsFromContour(contours[0]);
            }
        }

        public List<Point> OuterSurfacePoints {
            get {
                ValidateCrossSection();
                return GetPointsFromContour(contours[0]);
            }
        }

        public List<List<CrossSectionPoint>> InnerSurfaces {
            get {
                ValidateCrossSection();
                List<List<CrossSectionPoint>> surfaces = new List<List<CrossSectionPoint>>();
                int i = 0;
                foreach (GarlaDor.Model.Contour c in contours) {
                    // i++ > 0 is false only for the first contour, so the outer surface is skipped
                    // and all later contours are listed in the order they were received.
                    if (i++>0)
                        surfaces.Add(GetCrossSectionPointsFromContour(c));
                }
                return surfaces;
            }
        }

        public List<List<Point>> InnerSurfacePoints {
            get {
                ValidateCrossSection();
                List<List<Point>> surfaces = new List<List<Point>>();
                int i = 0;
                foreach (GarlaDor.Model.Contour c in contours) {
                    if (i++ > 0)
                        surfaces.Add(GetPointsFromContour(c));
                }
                return surfaces;
            }
        }

        private void ValidateCrossSection() {
            if (contours.Count == 0) {
                // Thrown whenever no contour has been stored, for example before Select has
                // succeeded.
                throw new System.IndexOutOfRangeException("Cross section either not valid or not found. Is selection missing?");
            }
        }

        internal void ToStruct(ref dotcatCrossSection_t P) {
            P.Length = Length;
            P.Location = Location;
            P.Profile.aName = Profile.Name;
        }

        internal void FromStruct(dotcatCrossSection_t P) {
            GarlaDor.Model.Contour contour = new GarlaDor.Model.Contour();
            // Points beyond the cap are dropped. For example, NumberOfPoints 450 copies only the
            // first 300 points.
            for (int i = 0; i < System.Math.Min(P.NumberOfPoints, MAX_CROSS_SECTION_POINTS); i++) {
                GarlaDor.Model.ContourPoint point = new GarlaDor.Model.ContourPoint();
                point.Chamfer.X = P.aCrossSectionPoints[i].Chamfer.X;
                point.Chamfer.Y = P.aCrossSectionPoints[i].Chamfer.Y;
                // The chamfer type arrives as an integer and is cast straight to the enum.
                point.Chamfer.Type = (GarlaDor.Model.Chamfer.ChamferTypeEnum)P.aCrossSectionPoints[i].Chamfer.Type;
                point.X = P.aCrossSectionPoints[i].Point.X;
                point.Y = P.aCrossSectionPoints[i].Point.Y;
                point.Z = P.aCrossSectionPoints[i].Point.Z;
                contour.AddContourPoint(point);
            }
            contours.Add(contour);
        }

        /// <summary>
        /// Filled only by FromStruct and read by every surface property.
        /// </summary>
        internal List<Contour> contours = new List<GarlaDor.Model.Contour>();
    }
}
