using System;
using System.Collections.Generic;
using System.Linq;

using GarlaDor;
using GarlaDor.CatalogInternal;
using m = GarlaDor.Model;
using SG = GarlaDor.Geometry3d;
using System.Runtime.InteropServices;
using GarlaDor.Model;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Cross section found from library.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("3F1B27B8-CEDE-440B-B219-8686A3FE9C4A")]
    public sealed class CrossSection
    {

        /// <summary>
        /// Upper bound on points read from one contour. FromStruct ignores any point count reported
        /// above this.
        /// </summary>
        internal const int MAX_CROSS_SECTION_POINTS = 300;

        /// <summary>
        /// List of points in cross section. Read only.
        /// </summary>
        public List<CrossSectionPoint> OuterSurface
        {
            get
            {
                // Throws IndexOutOfRangeException when no contour has been selected, so
                // contours[0] is reached only when it exists.
                ValidateCrossSection();
                // Index 0 is always the outer contour, because Select adds the first result before
                // any holes.
                return GetCrossSectionPointsFromContour(contours[0]);
            }
        }

        /// <summary>
        /// List of surface points in cross section. Read only.
        /// </summary>
        public List<GarlaDor.Geometry3d.Point> OuterSurfacePoints
        {
            get
            {
                ValidateCrossSection();
                return GetPointsFromContour(contours[0]);
            }
        }

        /// <summary>
        /// List of points in inner surface, if any. If no holes found, is empty. Read only.
        /// </summary>
        public List<List<CrossSectionPoint>> InnerSurfaces
        {
            get
            {
                // Returns an empty list when the section has only its outer contour.
                ValidateCrossSection();
                List<List<CrossSectionPoint>> innerContoursPoints = new List<List<CrossSectionPoint>>();
                int index = 0;
                foreach (var contour in contours)
                {
                    // Skips the outer contour at index 0. Every later contour is a hole, so three
                    // contours give two inner lists.
                    if (index > 0)
                    {
                        List<CrossSectionPoint> points = GetCrossSectionPointsFromContour(contour);
                        innerContoursPoints.Add(points);
                    }
                    index++;
                }
                return innerContoursPoints;
            }
        }

        /// <summary>
        /// List of points in inner surface points, if any. Read only.
        /// </summary>
        public List<List<GarlaDor.Geometry3d.Point>> InnerSurfacePoints
        {
            get
            {
                ValidateCrossSection();
                List<List<GarlaDor.Geometry3d.Point>> innerContoursPoints = new List<List<GarlaDor.Geometry3d.Point>>();
                int index = 0;
                foreach (var contour in contours)
                {
                    // Index 0 is the outer contour, so it is left out here as well.
                    if (index > 0)
                    {
                        List<GarlaDor.Geometry3d.Point> points = GetPointsFromContour(contour);
                        innerContoursPoints.Add(points);
                    }
                    index++;
                }
                return innerContoursPoints;
            }
        }

        /// <summary>
        /// Contours are appended by FromStruct. Select clears them after a successful first fetch,
        /// so index 0 always holds the outer contour of the latest selection.
        /// </summary>
        internal List<m.Contour> contours = new List<m.Contour>(); // All contours, 0 is always outer.
        /// <summary>
        /// Name of profile. Setting this doesn't change.
        /// </summary>
        public ProfileName Profile { get; set; }
        /// <summary>
        /// Spesifies position of the cross-section along its local X-axis. Read only.
        /// </summary>
		public double Location { get; private set; }
        /// <summary>
        /// Spesifies length of the chamfered section along the local X-axis. Read only.
        /// </summary>
		public double Length { get; private set; }
        /// <summary>
        /// Return more accurate polygon if true. Read only.
        /// </summary>
        public bool HighAccuracy { get; private set; }

        /// <summary>
        /// Constructor for initializing struct explicitly.
        /// </summary>
        internal CrossSection()
        {
            Profile = new ProfileName();
            Location = 0;
            // The default Length of 1000 is greater than the default Location of 0, so the
            // Location < Length check in Select passes.
            Length = 1000;
        }

        /// <summary>
        /// Constructor for initializing struct with profile.
        /// </summary>
        /// <param name="Profile">Name of profile.</param>
        public CrossSection(ProfileName Profile)
        {
            this.Profile = Profile;
            this.Location = 0;
            this.Length = 1000;
            this.HighAccuracy = false;
        }

        /// <summary>
        /// Constructor for initializing struct with profile name in string.
        /// </summary>
        /// <param name="ProfileString">Name of the profile.</param>
        public CrossSection(string ProfileString)
        {
            this.Profile = new ProfileName();
            this.Profile.Name = ProfileString;
            this.Location = 0;
            this.Length = 1000;
            this.HighAccuracy = false;
        }

        /// <summary>
        ///  Constructor for initializing struct with profile item.
        /// </summary>
        /// <param name="Profile">Profile getting from profile item.</param>
        internal CrossSection(ProfileItem Profile)
        {
            this.Profile = new ProfileName();
            // Any ProfileItem that is not parametric is cast to LibraryProfileItem. If it is
            // neither, the cast yields null and the property access throws.
            if (Profile is ParametricProfileItem)
            {
                this.Profile.Name = (Profile as ParametricProfileItem).CreateProfileString();
            }
            else
            {
                this.Profile.Name = (Profile as LibraryProfileItem).ProfileName;
            }
            this.Location = 0;
            this.Length = 1000;
            this.HighAccuracy = false;
        }

        /// <summary>
        /// Select the cross section. Selects automatically item used the last time CrossSection was used.
        /// Location and Length don't do anything for now.
        /// </summary>
        /// <param name="Location">Not used.</param>
        /// <param name="Length">Not used.</param>
        /// <returns>True, if selecting item succeeded.</returns>
        public bool Select(double Location = 0, double Length = 1000)
        {
            bool success = false;

            // Cannot work with straight profiles. If that's the case then don't bother to return anything.
            this.Location = Location;
            this.Length = Length;
            this.HighAccuracy = false;
            // Nothing is fetched when Location is not below Length or when the name is empty. The
            // method then returns false and the contours stay unchanged.
            if ((Location < Length) && (this.Profile.Name != String.Empty))
            {
                dotcatCrossSection_t P = new dotcatCrossSection_t();
                this.ToStruct(ref P);

                // The first call fetches the outer contour at index 0. A non-positive result means
                // the profile has no cross section, and the method returns false.
                if (DelegateProxy.Delegate.ExportGetProfileCrossSection(ref P) > 0)
                {
                    this.contours.Clear();
                    this.FromStruct(P);
                    P.Index++; // There might be more contours found.
                    // Asks for further contours one index at a time. It stops at MaxContours or at
                    // the first failed fetch, and each success is appended as a hole.
                    while (P.Index < P.MaxContours && DelegateProxy.Delegate.ExportGetProfileCrossSection(ref P) > 0)
                    {
                        // The index is advanced before the fetched contour is stored. This is fine
                        // because FromStruct reads only the points, not the index.
                        P.Index++;
                        this.FromStruct(P);
                    }
                    success = true;
                }
            }
            return success;
        }

        /// <summary>
        /// Select the cross section. Selects automatically item used the last time CrossSection was used.
        /// Location and Length don't do anything for now.
        /// </summary>
        /// <param name="HighAccuracy">Select, if more accurate polygon is to be used.</param>
        /// <param name="Location">Not used.</param>
        /// <param name="Length">Not used.</param>
        /// <returns>True, if selecting item succeeded.</returns>
        public bool Select(bool HighAccuracy, double Location = 0, double Length = 1000)
        {
            bool success = false;

            // Cannot work with straight profiles. If that's the case then don't bother to return anything.
            this.Location = Location;
            this.Length = Length;
            // Works like the overload without HighAccuracy, except that the flag is passed to the
            // catalog in the struct.
            this.HighAccuracy = HighAccuracy;
            if ((Location < Length) && (this.Profile.Name != String.Empty))
            {
                dotcatCrossSection_t P = new dotcatCrossSection_t();
                this.ToStruct(ref P);

                if (DelegateProxy.Delegate.ExportGetProfileCrossSection(ref P) > 0)
                {
                    this.contours.Clear();
                    this.FromStruct(P);
                    P.Index++; // There might be more contours found.
                    while ((P.Index < P.MaxContours) && (DelegateProxy.Delegate.ExportGetProfileCrossSection(ref P) > 0))
                    {
                        P.Index++;
                        this.FromStruct(P);
                    }
                    success = true;
                }
            }
            return success;
        }

        /// <summary>
        /// Returns the cross section outer line polyline.
        /// </summary>
        /// <returns>Cross section outer line.</returns>
        public SG.Polycurve GetOuterContour()
        {
            ValidateCrossSection();
            return contours[0].GetPolycurve();
        }

        /// <summary>
        /// Returns the cross section inner line polylines.
        /// </summary>
        /// <returns>Cross section inner lines</returns>
        public List<SG.Polycurve> GetInnerContours()
        {
            ValidateCrossSection();
            List<SG.Polycurve> polyCurves = new List<SG.Polycurve> { };
            using (List<m.Contour>.Enumerator inners = this.contours.GetEnumerator())
            {
                // The first MoveNext steps past the outer contour, so the loop sees only holes.
                // With a single contour the result is empty.
                if (inners.MoveNext())
                {
                    while (inners.MoveNext())
                    {
                        m.Contour inner = inners.Current;
                        polyCurves.Add(inner.GetPolycurve());
                    }
                }
            }
            return polyCurves;
        }

        private List<SG.Point> GetPointsFromContour(m.Contour c)
        {
            List<SG.Point> points = new List<SG.Point>();
            if (c != null)
            {
                m.Polygon poly = new m.Polygon();
                // If polygon calculation fails, an empty list is returned rather than an
                // exception.
                if (c.CalculatePolygon(out poly))
                {
                    foreach (SG.Point p in poly.Points)
                    {
                        points.Add(p);
                    }
                }
            }
            return points;
        }

        /// <summary>
        /// Gives the raw contour points with their chamfers, unlike GetPointsFromContour, which
        /// returns the calculated polygon points.
        /// </summary>
        private List<CrossSectionPoint> GetCrossSectionPointsFromContour(m.Contour c)
        {
            List<CrossSectionPoint> points = new List<CrossSectionPoint>();
            if (c != null)
            {
                foreach (m.ContourPoint p in c.ContourPoints)
                {
                    points.Add(new CrossSectionPoint(p.X, p.Y, p.Z, p.Chamfer));
                }
            }
            return points;
        }

        private void ValidateCrossSection()
        {
            if (this.contours.Count == 0)
            {
                throw new IndexOutOfRangeException("Cross section either not valid or not found. Is selection missing?");
            }
        }

        /// <summary>
        /// Converts CrossSection to catalcore aware struct format.
        /// </summary>
        /// <param name="P">Structure to converted format.</param>
        internal void ToStruct(ref dotcatCrossSection_t P)
        {
            P.Length = this.Length;
            P.Location = this.Location;
            // Only the name, location, length and accuracy are sent. Index and MaxContours keep
            // the values set by the caller of ToStruct.
            P.Profile.aName = this.Profile.Name;
            P.HighAccuracy = this.HighAccuracy;
        }

        /// <summary>
        /// Converts from catalcore aware struct format to structure from Catalog.
        /// </summary>
        /// <param name="P">Structure in catalcore friendly format.</param>
        internal void FromStruct(dotcatCrossSection_t P)
        {
            // Convert to new format from array.
            m.Contour contour = new m.Contour();
            // Point count is clamped to MAX_CROSS_SECTION_POINTS, so a reported count of 350 reads
            // only 300 entries.
            for (int i = 0; i < Math.Min(P.NumberOfPoints, CrossSection.MAX_CROSS_SECTION_POINTS); ++i)
            {
                m.ContourPoint cp = new m.ContourPoint();
                cp.Chamfer.X = P.aCrossSectionPoints[i].Chamfer.X;
                cp.Chamfer.Y = P.aCrossSectionPoints[i].Chamfer.Y;
                // Takes the absolute value of the raw chamfer type before casting, so a negative
                // code maps to the same enum member as its positive counterpart.
                cp.Chamfer.Type = (m.Chamfer.ChamferTypeEnum)(Math.Abs(P.aCrossSectionPoints[i].Chamfer.Type));
                cp.X = P.aCrossSectionPoints[i].Point.X;
                cp.Y = P.aCrossSectionPoints[i].Point.Y;
                cp.Z = P.aCrossSectionPoints[i].Point.Z;
                contour.AddContourPoint(cp);
            }
            // Each call appends one contour, so the order of calls sets the contour order: the
            // first call gives the outer contour.
            this.contours.Add(contour);
        }

    }

    #region Contour

    /// <summary>
	/// Define point in cross section
	/// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("D324B89B-87CA-4993-8467-7F7F1D80FAF3")]
    public sealed class CrossSectionPoint : GarlaDor.Geometry3d.Point
    {
        /// <summary>
        /// Defines chamfers in points. What is used depends on ChamferTypeEnum value in Chamfer.
        /// </summary>
        public GarlaDor.Model.Chamfer Chamfer { get; set; }

        /// <summary>
        /// Constructor for point initialization.
        /// </summary>
        public CrossSectionPoint()
        {
            this.Chamfer = new GarlaDor.Model.Chamfer();
        }

        internal CrossSectionPoint(double X, double Y, double Z, GarlaDor.Model.Chamfer Chamfer)
        {
            // The chamfer object passed in is stored as is, so the point and the source contour
            // point share it.
            this.Chamfer = Chamfer;
            this.X = X;
            this.Y = Y;
            this.Z = Z;
        }

        /// <summary>
        /// Convert CrossSectionPoint to catalcore comptabile format
        /// </summary>
        /// <param name="P">CrossSectionPoint to convert.</param>
        internal void ToStruct(ref dotCrossSectionPoint_t P)
        {
            P.Chamfer.Type = (int)this.Chamfer.Type;
            // Writes the chamfer's X and Y into the chamfer fields, and FromStruct reads them back
            // from the same fields. The two methods mirror each other.
            P.Chamfer.X = this.Chamfer.X;
            P.Chamfer.Y = this.Chamfer.Y;
            P.Point.ToStruct(this);
        }

        /// <summary>
        /// Convert CrossSectionPoint from catalcore struct format.
        /// </summary>
        /// <param name="P">Structure in catalcore compabile format.</param>
        internal void FromStruct(dotCrossSectionPoint_t P)
        {
            this.Chamfer.Type = (m.Chamfer.ChamferTypeEnum)P.Chamfer.Type;
            // Reads chamfer X and Y from the chamfer fields, matching where ToStruct wrote them.
            this.Chamfer.X = P.Chamfer.X;
            this.Chamfer.Y = P.Chamfer.Y;
            P.Point.FromStruct(this);
        }
    }
    #endregion
}
