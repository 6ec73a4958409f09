using System;
using System.Collections.Generic;
using System.Linq;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;
using Line = GarlaDor.Geometry3d.Line;
using Point = GarlaDor.Geometry3d.Point;
using TeklaModel = GarlaDor.Model.Model;

namespace GarlaDor.Model
{
    /// <summary>
    /// Every operation follows one order: export the current geometry, call the native delegate
    /// with a client id, then import the result. The native calls receive only section indexes and
    /// plain values, so the geometry they act on has to be exported first.
    /// </summary>
    public sealed class BentPlateGeometrySolver
    {
        /// <summary>
        /// Bend operation status.
        /// </summary>
        public enum OperationStatus
        {
            /// <summary>
            /// Native calls return these values as plain ints, and they are cast back here, so each
            /// member's position is its code: Success is 0, Failure 1, and so on. Inserting or
            /// reordering members would map every status to the wrong exception.
            /// </summary>
            Success,
            Failure,
            FacePerpendicularToIntersectionLine,
            PlateIntersectsWithIntersectionLine,
            ExtensionIntersectsWithPlate,
            FacesTooNearEachOther,
            FacesAtAnObtuseAngle,
            UndefinedCurveDirection,
            UnsupportedChamfer,
            InvalidRadius,
            InvalidFacePoints,
        }

        public BentPlateGeometrySolver()
        {
        }

        /// <summary>
        /// Add a leg to an existing section.
        /// The default bend shape is cylindrical, and the default radius is clearance.
        /// </summary>
        /// <param name="geometry">The existing section geometry.</param>
        /// <param name="polygon">The polygon to add.</param>
        /// <param name="bendShape">The bend shape. It could be cylindrical or spherical. Other shapes defaulted to cylindrical.</param>
        /// <returns>With the new leg added, return the modified ConnectiveGeometry.</returns>
        /// <exception cref="ExtensionIntersectsWithPlateException">Thrown when extension intersects with plate.</exception>
        /// <exception cref="FacesTooNearEachOtherException">Thrown when faces are too near to each other.</exception>
        /// <exception cref="FacePerpendicularToIntersectionLineException">Thrown when face is perpendicular to intersection line.</exception>
        /// <exception cref="FacesAtAnObtuseAngleException">Thrown when faces are at an obtuse angle.</exception>
        /// <exception cref="UndefinedCurveDirectionException">Thrown when curve direction could not be determined.</exception>
        /// <exception cref="PlateIntersectsWithIntersectionLineException">Thrown when plate intersects with intersection line.</exception>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public ConnectiveGeometry AddLeg(ConnectiveGeometry geometry, Contour polygon, BentPlate.BendShape bendShape)
        {
            // Checked before anything is wrapped or exported, so a geometry rooted at a bend
            // surface gets ArgumentException rather than a native status.
            if (IsStandAloneGeometry(geometry))
            {
                throw new ArgumentException("Stand-alone geometry cannot be used in this function.");
            }

            // The polygon is wrapped in its own ConnectiveGeometry so that the private overloads
            // can connect two trees.
            var geometryToAdd = new ConnectiveGeometry(polygon);

            return AddLeg(geometry, geometryToAdd, bendShape);
        }

        /// <summary>
        /// Add a leg to an existing section.
        /// The default bend shape is cylindrical, and the default radius is clearance.
        /// </summary>
        /// <param name="geometry">The existing section geometry.</param>
        /// <param name="polygon">The polygon to add.</param>
        /// <returns>With the new leg added, return the modified ConnectiveGeometry.</returns>
        /// <exception cref="ExtensionIntersectsWithPlateException">Thrown when extension intersects with plate.</exception>
        /// <exception cref="FacesTooNearEachOtherException">Thrown when faces are too near to each other.</exception>
        /// <exception cref="FacePerpendicularToIntersectionLineException">Thrown when face is perpendicular to intersection line.</exception>
        /// <exception cref="FacesAtAnObtuseAngleException">Thrown when faces are at an obtuse angle.</exception>
        /// <exception cref="UndefinedCurveDirectionException">Thrown when curve direction could not be determined.</exception>
        /// <exception cref="PlateIntersectsWithIntersectionLineException">Thrown when plate intersects with intersection line.</exception>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public ConnectiveGeometry AddLeg(ConnectiveGeometry geometry, Contour polygon)
        {
            if (IsStandAloneGeometry(geometry))
            {
                throw new ArgumentException("Stand-alone geometry cannot be used in this function.");
            }

            var geometryToAdd = new ConnectiveGeometry(polygon);

            // Without a bend shape argument, the leg is connected with a cylindrical bend.
            return AddLeg(geometry, geometryToAdd, BentPlate.BendShape.Cylindrical);
        }

        /// <summary>
        /// Add a leg to an existing section.
        /// The default radius is clearance.
        /// </summary>
        /// <param name="geometry">The existing section geometry.</param>
        /// <param name="polygon">The polygon to add.</param>
        /// <param name="radius">The bend radius.</param>
        /// <returns>With the new leg added, return the modified ConnectiveGeometry.</returns>
        /// <exception cref="ExtensionIntersectsWithPlateException">Thrown when extension intersects with plate.</exception>
        /// <exception cref="FacesTooNearEachOtherException">Thrown when faces are too near to each other.</exception>
        /// <exception cref="FacePerpendicularToIntersectionLineException">Thrown when face is perpendicular to intersection line.</exception>
        /// <exception cref="FacesAtAnObtuseAngleException">Thrown when faces are at an obtuse angle.</exception>
        /// <exception cref="UndefinedCurveDirectionException">Thrown when curve direction could not be determined.</exception>
        /// <exception cref="PlateIntersectsWithIntersectionLineException">Thrown when plate intersects with intersection line.</exception>
        /// <exception cref="InvalidRadiusException">Thrown when the provided radius is less than or equal to zero.</exception>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public ConnectiveGeometry AddLeg(ConnectiveGeometry geometry, Contour polygon, double radius)
        {
            if (IsStandAloneGeometry(geometry))
            {
                throw new ArgumentException("Stand-alone geometry cannot be used in this function.");
            }

            var geometryToAdd = new ConnectiveGeometry(polygon);

            return AddLeg(geometry, geometryToAdd, radius);
        }

        /// <summary>
        /// Add a leg to an existing geometry with a given radius and half-aperture.
        /// Half-aperture is an angle between a contour plane and one of the chord planes.
        ///
        /// Below is a 2D example of this leg, where:
        /// * radius is a radius of an arc between a surface of the leg and one of its tangents;
        /// * halfAperture is an angle that determines the direction of the normal (red normal N1) towards which intersection region would be extended;
        /// * N* are the normals of an arc curve;
        /// * Blue box is one of the faces tangent with the arc curve.
        /// 
        ///
        ///                     ║
        ///                     ║           N3
        ///                     ║          →
        ///                     N4          ╳----->
        ///                     ↓         ╱
        ///                  ...╳        ╱    █ N6  
        ///                 '           ╱↙   ↙ ░░░░
        ///                ╱halfAperture  ░░████
        ///        N1↙    ╱               radius
        ///    ___╳             ┌círcle
        /// ___╱░░░░░        N5 ↓
        ///   ░░░░░░░██████████╳
        ///             radius
        /// </summary>
        /// <param name="geometry">An existing section geometry.</param>
        /// <param name="polygon">A polygon to add.</param>
        /// <param name="largestRadius">The larger of the two bend radii to be added.</param>
        /// <param name="halfAperture">The half-aperture.</param>
        /// <returns>With the new leg added, return the modified ConnectiveGeometry.</returns>
        /// <exception cref="ExtensionIntersectsWithPlateException">Thrown when extension intersects with plate.</exception>
        /// <exception cref="FacesTooNearEachOtherException">Thrown when faces are too near to each other.</exception>
        /// <exception cref="FacePerpendicularToIntersectionLineException">Thrown when face is perpendicular to intersection line.</exception>
        /// <exception cref="FacesAtAnObtuseAngleException">Thrown when faces are at an obtuse angle.</exception>
        /// <exception cref="UndefinedCurveDirectionException">Thrown when curve direction could not be determined.</exception>
        /// <exception cref="PlateIntersectsWithIntersectionLineException">Thrown when plate intersects with intersection line.</exception>
        /// <exception cref="InvalidRadiusException">Thrown when the provided radius is less than or equal to zero.</exception>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public ConnectiveGeometry AddLeg(ConnectiveGeometry geometry, Contour polygon, double largestRadius,
            double halfAperture)
        {
            if (IsStandAloneGeometry(geometry))
            {
                throw new ArgumentException("Stand-alone geometry cannot be used in this function.");
            }

            var geometryToAdd = new ConnectiveGeometry(polygon);

            return AddLeg(geometry, geometryToAdd, largestRadius, halfAperture);
        }

        /// <summary>
        /// Add a leg to an existing section using a 2D approach where the geometry to be added is a segment.
        /// </summary>
        /// <param name="geometry">The existing section geometry.</param>
        /// <param name="segment1">The threshold of the section where to add the new geometry.</param>
        /// <param name="polygon">The leg section geometry.</param>
        /// <param name="segment2">The threshold of the leg section geometry.</param>
        /// <param name="bendShape">The bend shape. It could be cylindrical or spherical. Other shapes defaulted to cylindrical.</param>
        /// <returns>With the new leg added, return the modified ConnectiveGeometry.</returns>
        /// <exception cref="ExtensionIntersectsWithPlateException">Thrown when extension intersects with plate.</exception>
        /// <exception cref="FacesTooNearEachOtherException">Thrown when faces are too near to each other.</exception>
        /// <exception cref="FacePerpendicularToIntersectionLineException">Thrown when face is perpendicular to intersection line.</exception>
        /// <exception cref="FacesAtAnObtuseAngleException">Thrown when faces are at an obtuse angle.</exception>
        /// <exception cref="UndefinedCurveDirectionException">Thrown when curve direction could not be determined.</exception>
        /// <exception cref="PlateIntersectsWithIntersectionLineException">Thrown when plate intersects with intersection line.</exception>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public ConnectiveGeometry AddLeg(
            ConnectiveGeometry geometry,
            LineSegment segment1,
            Contour polygon,
            LineSegment segment2,
            BentPlate.BendShape bendShape)
        {
            if (IsStandAloneGeometry(geometry))
            {
                throw new ArgumentException("Stand-alone geometry cannot be used in this function.");
            }

            var geometryToAdd = new ConnectiveGeometry(polygon);

            return AddLeg(geometry, segment1, geometryToAdd, segment2, bendShape);
        }

        /// <summary>
        /// Add a leg to an existing section using a 2D approach where the geometry to be added is a segment.
        /// The default bend shape is cylindrical, and the default radius is clearance.
        /// </summary>
        /// <param name="geometry">The existing section geometry.</param>
        /// <param name="segment1">The threshold of the section where to add the new geometry.</param>
        /// <param name="polygon">The leg section geometry.</param>
        /// <param name="segment2">The threshold of the leg section geometry.</param>
        /// <returns>With the new leg added, return the modified ConnectiveGeometry.</returns>
        /// <exception cref="ExtensionIntersectsWithPlateException">Thrown when extension intersects with plate.</exception>
        /// <exception cref="FacesTooNearEachOtherException">Thrown when faces are too near to each other.</exception>
        /// <exception cref="FacePerpendicularToIntersectionLineException">Thrown when face is perpendicular to intersection line.</exception>
        /// <exception cref="FacesAtAnObtuseAngleException">Thrown when faces are at an obtuse angle.</exception>
        /// <exception cref="UndefinedCurveDirectionException">Thrown when curve direction could not be determined.</exception>
        /// <exception cref="PlateIntersectsWithIntersectionLineException">Thrown when plate intersects with intersection line.</exception>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public ConnectiveGeometry AddLeg(
            ConnectiveGeometry geometry,
            LineSegment segment1,
            Contour polygon,
            LineSegment segment2)
        {
            if (IsStandAloneGeometry(geometry))
            {
                throw new ArgumentException("Stand-alone geometry cannot be used in this function.");
            }

            var geometryToAdd = new ConnectiveGeometry(polygon);

            return AddLeg(geometry, segment1, geometryToAdd, segment2, BentPlate.BendShape.Cylindrical);
        }

        /// <summary>
        /// Add a leg to an existing section using a 2D approach where the geometry to be added is a segment.
        /// The default radius is clearance.
        /// </summary>
        /// <param name="geometry">The existing section geometry.</param>
        /// <param name="segment1">The threshold of the section where to add the new geometry.</param>
        /// <param name="polygon">The leg section geometry.</param>
        /// <param name="segment2">The threshold of the leg section geometry.</param>
        /// <param name="radius">The bend radius.</param>
        /// <returns>With the new leg added, return the modified ConnectiveGeometry.</returns>
        /// <exception cref="ExtensionIntersectsWithPlateException">Thrown when extension intersects with plate.</exception>
        /// <exception cref="FacesTooNearEachOtherException">Thrown when faces are too near to each other.</exception>
        /// <exception cref="FacePerpendicularToIntersectionLineException">Thrown when face is perpendicular to intersection line.</exception>
        /// <exception cref="FacesAtAnObtuseAngleException">Thrown when faces are at an obtuse angle.</exception>
        /// <exception cref="UndefinedCurveDirectionException">Thrown when curve direction could not be determined.</exception>
        /// <exception cref="PlateIntersectsWithIntersectionLineException">Thrown when plate intersects with intersection line.</exception>
        /// <exception cref="InvalidRadiusException">Thrown when the provided radius is less than or equal to zero.</exception>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public ConnectiveGeometry AddLeg(
            ConnectiveGeometry geometry,
            LineSegment segment1,
            Contour polygon,
            LineSegment segment2,
            double radius)
        {
            if (IsStandAloneGeometry(geometry))
            {
                throw new ArgumentException("Stand-alone geometry cannot be used in this function.");
            }

            var geometryToAdd = new ConnectiveGeometry(polygon);

            return AddLeg(geometry, segment1, geometryToAdd, segment2, radius);
        }

        /// <summary>
        /// Add a leg to an existing geometry with a given radius and half-aperture using a 2D approach where the geometry to be added is a segment.
        /// Half-aperture is an angle between a contour plane and one of the chord planes.
        ///
        /// Below is a 2D example of this leg, where:
        /// * radius is a radius of an arc between a surface of the leg and one of its tangents;
        /// * halfAperture is an angle that determines the direction of the normal (red normal N1) towards which intersection region would be extended;
        /// * N* are the normals of an arc curve;
        /// * Blue box is one of the faces tangent with the arc curve.
        /// 
        ///
        ///                     ║
        ///                     ║           N3
        ///                     ║          →
        ///                     N4          ╳----->
        ///                     ↓         ╱
        ///                  ...╳        ╱    █ N6  
        ///                 '           ╱↙   ↙ ░░░░
        ///                ╱halfAperture  ░░████
        ///        N1↙    ╱               radius
        ///    ___╳             ┌círcle
        /// ___╱░░░░░        N5 ↓
        ///   ░░░░░░░██████████╳
        ///             radius
        /// </summary>
        /// <param name="geometry">An existing section geometry.</param>
        /// <param name="segment1">The threshold of the section where to add the new geometry.</param>
        /// <param name="polygon">A polygon to add.</param>
        /// <param name="segment2">The threshold of the leg section geometry.</param>
        /// <param name="largestRadius">The larger of the two bend radii to be added.</param>
        /// <param name="halfAperture">The half-aperture.</param>
        /// <returns>With the new leg added, return the modified ConnectiveGeometry.</returns>
        /// <exception cref="ExtensionIntersectsWithPlateException">Thrown when extension intersects with plate.</exception>
        /// <exception cref="FacesTooNearEachOtherException">Thrown when faces are too near to each other.</exception>
        /// <exception cref="FacePerpendicularToIntersectionLineException">Thrown when face is perpendicular to intersection line.</exception>
        /// <exception cref="FacesAtAnObtuseAngleException">Thrown when faces are at an obtuse angle.</exception>
        /// <exception cref="UndefinedCurveDirectionException">Thrown when curve direction could not be determined.</exception>
        /// <exception cref="PlateIntersectsWithIntersectionLineException">Thrown when plate intersects with intersection line.</exception>
        /// <exception cref="InvalidRadiusException">Thrown when the provided radius is less than or equal to zero.</exception>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public ConnectiveGeometry AddLeg(
            ConnectiveGeometry geometry,
            LineSegment segment1,
            Contour polygon,
            LineSegment segment2,
            double largestRadius,
            double halfAperture)
        {
            if (IsStandAloneGeometry(geometry))
            {
                throw new ArgumentException("Stand-alone geometry cannot be used in this function.");
            }

            var geometryToAdd = new ConnectiveGeometry(polygon);

            return AddLeg(geometry, segment1, geometryToAdd, segment2, largestRadius, halfAperture);
        }

        /// <summary>
        /// Removes the leg.
        /// </summary>
        /// <param name="geometry">The existing section geometry.</param>
        /// <param name="legSection">The leg section geometry.</param>
        /// <returns>With the existing leg removed, return the modified ConnectiveGeometry.</returns>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public ConnectiveGeometry RemoveLeg(ConnectiveGeometry geometry, GeometrySection legSection)
        {
            if (IsStandAloneGeometry(geometry))
            {
                throw new ArgumentException("Stand-alone geometry cannot be used in this function.");
            }

            // Only a section the tree reports as a removable leaf is accepted; any other section
            // gets ArgumentException before anything is split.
            if (geometry.InternalGeometry.IsValidLeafToRemove(legSection))
            {
                // Removing a leg is a split at that section. The first geometry in the split
                // result is returned, or null if the split yields none.
                return Split(geometry, legSection).FirstOrDefault();
            }

            throw new ArgumentException("section is invalid leg section.");
        }

        /// <summary>
        /// Splits the selected geometry into multiple geometries from the root of the (sub-)tree.
        /// </summary>
        /// <param name="geometry">The base ConnectiveGeometery that should be split.</param>
        /// <param name="geometrySection">GeometrySection that will become a new root section, and will be removed from the base ConnectiveGeometry.</param>
        /// <returns>IList of new split geometries.</returns>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public IList<ConnectiveGeometry> Split(ConnectiveGeometry geometry, GeometrySection geometrySection)
        {
            if (IsStandAloneGeometry(geometry))
            {
                throw new ArgumentException("Stand-alone geometry cannot be used in this function.");
            }

            var geometriesToReturn = new List<ConnectiveGeometry>();

            // The split works on the section index, and each resulting tree is wrapped in a new
            // ConnectiveGeometry in the order returned.
            var geometries = geometry.InternalGeometry.Split(geometrySection.Index);

            foreach (var internalGeometry in geometries)
            {
                geometriesToReturn.Add(new ConnectiveGeometry(internalGeometry));
            }

            return geometriesToReturn;
        }

        /// <summary>
        /// Modifies the ConnectiveGeometry with new BendSurface.    
        /// </summary>
        /// <param name="geometry">The base ConnectiveGeometry of the BentPlate.</param>
        /// <param name="bendSection">Section to modify BendSurface of.</param>
        /// <param name="surface">Modified bend surface.</param>
        /// <returns>With the selected BendSurface modified, return the modified ConnectiveGeometry.</returns>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public ConnectiveGeometry ModifyBendSurface(ConnectiveGeometry geometry, GeometrySection bendSection, BendSurface surface)
        {
            // Only bend surface sections are accepted; any other node type gets ArgumentException
            // before anything is exported.
            if (bendSection.GeometryNode is BendSurfaceNode)
            {
                var geometryResult = geometry;
                var callbackClientId = dotClientId_t.GetClientId();

                var exporter = new GeometryExporter();
                exporter.ExportGeometry(geometryResult.InternalGeometry);

                var lateralBoundary1 = surface.LateralBoundary1;
                var lateralBoundary2 = surface.LateralBoundary2;

                // One contour carries the whole surface: lateralBoundary1 points, then
                // lateralBoundary2 points, then the two normals. With 3 and 4 boundary points it
                // holds 9 entries, 0 to 2, 3 to 6, then 7 and 8. The two counts passed to the
                // native call are what split it back, so this order must match them.
                var endFaceNormal1 = new Contour();
                foreach (var point in lateralBoundary1.Concat(lateralBoundary2))
                {
                    endFaceNormal1.AddContourPoint(new ContourPoint(TransformPointToGlobal(point), null));
                }

                var origin = TransformPointToGlobal(new Point(0, 0, 0));

                // The end face normals are direction vectors, so the transformed origin is
                // subtracted to drop the work plane offset and keep only its rotation. Example:
                // with the work plane origin at global (1000, 0, 0) and no rotation, normal (0, 0,
                // 1) transforms to (1000, 0, 1), and subtracting (1000, 0, 0) gives back (0, 0,
                // 1).
                endFaceNormal1.AddContourPoint(new ContourPoint(TransformPointToGlobal(surface.EndFaceNormal1) - origin,
                    null));
                endFaceNormal1.AddContourPoint(new ContourPoint(TransformPointToGlobal(surface.EndFaceNormal2) - origin,
                    null));

                // The struct is sized from the full point count, including the two normals
                // appended above.
                var boundary1struct = new dotContour_t(endFaceNormal1.ContourPoints.Count);
                endFaceNormal1.ToStruct(ref boundary1struct);

                var operationStatus = DelegateProxy.Delegate.ExportModifyBendSurfaceNode(
                    bendSection.Index,
                    lateralBoundary1.Count,
                    lateralBoundary2.Count,
                    ref boundary1struct,
                    ref callbackClientId);

                // Import is attempted only when the status is Success; with any other code the
                // native result is never read.
                if (operationStatus == (int)OperationStatus.Success &&
                    GeometryImporter.ImportGeometry(out geometryResult))
                {
                    return geometryResult;
                }

                // A Success code whose result cannot be imported is reported as Failure, so the
                // caller gets GeneralConnectiveGeometryException instead of an unchanged geometry.
                ThrowConnectiveGeometryException(
                    operationStatus == (int)OperationStatus.Success ? OperationStatus.Failure : (OperationStatus)operationStatus);

                return geometry;

            }

            throw new ArgumentException("geometrySection should be a bend surface section.");
        }

        /// <summary>
        /// Modifies the ConnectiveGeometry with new CylindricalSurface.    
        /// </summary>
        /// <param name="geometry">The base ConnectiveGeometry of the BentPlate.</param>
        /// <param name="cylindricalSection">Section to modify CylindricalSurface of.</param>
        /// <param name="surface">Modified cylindrical surface.</param>
        /// <returns>With the selected CylindricalSurface modified, return the modified ConnectiveGeometry.</returns>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public ConnectiveGeometry ModifyCylindricalSurface(ConnectiveGeometry geometry, GeometrySection cylindricalSection, CylindricalSurface surface)
        {
            // The section still has to pass the BendSurfaceNode check in ModifyBendSurface,
            // otherwise ArgumentException is thrown there.
            return this.ModifyBendSurface(geometry, cylindricalSection, surface);
        }

        /// <summary>
        /// Modifies the ConnectiveGeometry with new radius.
        /// </summary>
        /// <param name="geometry">The base ConnectiveGeometry of the BentPlate.</param>
        /// <param name="cylindricalSection">Section to modify CylindricalGeometryNode of.</param>
        /// <param name="radius">Radius of the CylindricalGeometryNode.</param>
        /// <returns>With the Section provided modified, return the modified ConnectiveGeometry.</returns>
        /// <exception cref="InvalidRadiusException">Thrown when the provided radius is less than or equal to zero.</exception>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public ConnectiveGeometry ModifyRadius(ConnectiveGeometry geometry, GeometrySection cylindricalSection, double radius)
        {
            // Any node other than a cylindrical surface node gets ArgumentException before export.
            if (cylindricalSection.GeometryNode is CylindricalSurfaceNode)
            {
                var geometryResult = geometry;
                var callbackClientId = dotClientId_t.GetClientId();

                var exporter = new GeometryExporter();
                exporter.ExportGeometry(geometry.InternalGeometry);

                var operationStatus = DelegateProxy.Delegate.ExportModifyGeometryTreeCylindricalNodeRadius(
                    cylindricalSection.Index,
                    radius,
                    ref callbackClientId);

                if (operationStatus == (int)OperationStatus.Success &&
                    GeometryImporter.ImportGeometry(out geometryResult))
                {
                    return geometryResult;
                }

                // Same mapping as in ModifyBendSurface: Success with a failed import becomes
                // Failure.
                ThrowConnectiveGeometryException(
                    operationStatus == (int)OperationStatus.Success
                        ? OperationStatus.Failure
                        : (OperationStatus)operationStatus);

                return geometryResult;
            }

            throw new ArgumentException("geometrySection should be a cylindrical surface section.");
        }

        /// <summary>
        /// Modifies the ConnectiveGeometry with new radius.
        /// </summary>
        /// <param name="geometry">The base ConnectiveGeometry of the BentPlate.</param>
        /// <param name="conicalSection">Section to modify ConicalGeometryNode of.</param>
        /// <param name="radius1">Radius #1 of the ConicalGeometryNode.</param>
        /// <param name="radius2">Radius #2 of the ConicalGeometryNode.</param>
        /// <returns>With the Section provided modified, return the modified ConnectiveGeometry.</returns>
        /// <exception cref="InvalidRadiusException">Thrown when the provided radiuses are less than or equal to zero.</exception>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public ConnectiveGeometry ModifyConicalRadiuses(ConnectiveGeometry geometry, GeometrySection conicalSection, double radius1, double radius2)
        {
            // Any node other than a conical surface node gets ArgumentException before export.
            if (conicalSection.GeometryNode is ConicalSurfaceNode)
            {
                var geometryResult = geometry;
                var callbackClientId = dotClientId_t.GetClientId();

                var exporter = new GeometryExporter();
                exporter.ExportGeometry(geometry.InternalGeometry);

                // The radii may be given in either order; the native call always gets the smaller
                // one first. Example: radius1 = 50 and radius2 = 20 are sent as 20 and 50.
                var minRadius = Math.Min(radius1, radius2);
                var maxRadius = Math.Max(radius1, radius2);

                var operationStatus = DelegateProxy.Delegate.ExportModifyConicalNodeRadiuses(
                    conicalSection.Index,
                    minRadius,
                    maxRadius,
                    ref callbackClientId);

                if (operationStatus == (int)OperationStatus.Success &&
                    GeometryImporter.ImportGeometry(out geometryResult))
                {
                    return geometryResult;
                }

                // Same mapping as in ModifyBendSurface: Success with a failed import becomes
                // Failure.
                ThrowConnectiveGeometryException(
                    operationStatus == (int)OperationStatus.Success
                        ? OperationStatus.Failure
                        : (OperationStatus)operationStatus);

                return geometryResult;
            }

            throw new ArgumentException("geometrySection should be a conical surface section.");
        }

        /// <summary>
        /// Scales down the input conical section.
        /// </summary>
        /// <param name="geometry">The base ConnectiveGeometry of the BentPlate.</param>
        /// <param name="conicalSection">Section to scale ConicalGeometryNode of.</param>
        /// <param name="scale">The scale in which the ConicalGeometryNode would be scaled.</param>
        /// <returns>With the Section provided scaled, return the modified ConnectiveGeometry.</returns>
        /// <exception cref="InvalidRadiusException">Thrown when the provided radiuses are less than or equal to zero.</exception>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public ConnectiveGeometry ScaleConeSection(ConnectiveGeometry geometry, GeometrySection conicalSection, double scale)
        {
            if (conicalSection.GeometryNode is ConicalSurfaceNode)
            {
                var geometryResult = geometry;
                var callbackClientId = dotClientId_t.GetClientId();

                var exporter = new GeometryExporter();
                exporter.ExportGeometry(geometry.InternalGeometry);

                var operationStatus = DelegateProxy.Delegate.ExportModifyGeometryTreeConicalNodeByScale(
                    conicalSection.Index,
                    scale,
                    ref callbackClientId);

                if (operationStatus == (int)OperationStatus.Success &&
                    GeometryImporter.ImportGeometry(out geometryResult))
                {
                    return geometryResult;
                }

                // Same mapping as in ModifyBendSurface: Success with a failed import becomes
                // Failure.
                ThrowConnectiveGeometryException(
                    operationStatus == (int)OperationStatus.Success
                        ? OperationStatus.Failure
                        : (OperationStatus)operationStatus);

                return geometryResult;
            }

            throw new ArgumentException("geometrySection should be a conical surface section.");
        }

        /// <summary>
        /// Modifies the ConnectiveGeometry with new polygon. 
        /// </summary>
        /// <param name="geometry">The base ConnectiveGeometry of the BentPlate.</param>
        /// <param name="polygonSection">Section to modify PolygonGeometryNode of.</param>
        /// <param name="points">Points of polygon to modify.</param>
        /// <returns>With the Section provided modified, return the modified ConnectiveGeometry.</returns>
        /// <exception cref="FacesTooNearEachOtherException">Thrown when faces are too near to each other.</exception>
        /// <exception cref="UnsupportedChamferException">Thrown when Section contour contains unsupported chamfer.</exception>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public ConnectiveGeometry ModifyPolygon(ConnectiveGeometry geometry, GeometrySection polygonSection, Contour points)
        {
            var geometryResult = geometry;
            var callbackClientId = dotClientId_t.GetClientId();

            var exporter = new GeometryExporter();
            exporter.ExportGeometry(geometry.InternalGeometry);

            // Each point is checked and then replaced in place by a global ContourPoint, so the
            // caller's contour is changed by this call. If a later point throws, the earlier ones
            // are already converted.
            for (int i = 0; i < points.ContourPoints.Count; i++)
            {
                var chamfer = (points.ContourPoints[i] as ContourPoint).Chamfer;

                // Arc-point chamfers are rejected outright, and DZ1 and DZ2 count as zero only
                // within 0.0001 in magnitude. For example, a DZ1 of 0.00005 passes while 0.001
                // throws.
                if (chamfer.Type == Chamfer.ChamferTypeEnum.CHAMFER_ARC_POINT ||
                    Math.Abs(chamfer.DZ1) > 0.0001 || Math.Abs(chamfer.DZ2) > 0.0001)
                {
                    throw new UnsupportedChamferException();
                }

                // The chamfer read above is carried over unchanged; only the coordinates are
                // transformed to global.
                points.ContourPoints[i] = new ContourPoint(TransformPointToGlobal(points.ContourPoints[i] as Point),
                    chamfer);
            }

            var contourStruct = new dotContour_t(points.ContourPoints.Count);
            points.ToStruct(ref contourStruct);

            var operationStatus = DelegateProxy.Delegate.ExportModifyGeometryTreePolygonNode(
                polygonSection.Index,
                ref contourStruct,
                ref callbackClientId);

            if (operationStatus == (int)OperationStatus.Success &&
                GeometryImporter.ImportGeometry(out geometryResult))
            {
                return geometryResult;
            }

            // Same mapping as in ModifyBendSurface: Success with a failed import becomes Failure.
            ThrowConnectiveGeometryException(
                operationStatus == (int)OperationStatus.Success
                    ? OperationStatus.Failure
                    : (OperationStatus)operationStatus);

            return geometry;
        }

        /// <summary>
        /// Chooses a different section from the tree to be the root.
        /// The original polygon of said section becomes the base PlatePart polygon.
        /// The original root section when the operation succeeds is a PolygonGeometryNode.
        /// </summary>
        /// <param name="newMainSection">GeometrySection that is of PolygonGeometryNode type and will become the new root node and put to the core.</param>
        /// <param name="geometry">ConnectiveGeometry which tree will be changed.</param>
        /// <returns>With the Section provided modified, return the modified ConnectiveGeometry.</returns>
        /// <exception cref="GeneralConnectiveGeometryException">Thrown when the operation could not be done because of other bugs in the system.</exception>
        public ConnectiveGeometry SetMainSection(GeometrySection newMainSection, ConnectiveGeometry geometry)
        {
            // A null section is rejected with ArgumentException here, whereas SetBendAngle returns
            // the input unchanged for the same case.
            if (newMainSection == null)
            {
                throw new ArgumentException("newMainSection GeometryNode should not be null!");
            }

            if (newMainSection.GeometryNode is PolygonNode)
            {
                var workingGeometry = geometry;
                var callbackClientId = dotClientId_t.GetClientId();

                var exporter = new GeometryExporter();
                exporter.ExportGeometry(workingGeometry.InternalGeometry);

                // The native status is not read here. A failure only shows as a failed import, and
                // then the input geometry is returned without an exception.
                DelegateProxy.Delegate.ExportSetNewBentPlateRoot(newMainSection.Index, ref callbackClientId);

                if (GeometryImporter.ImportGeometry(out workingGeometry))
                {
                    return workingGeometry;
                }

                return geometry;
            }

            throw new ArgumentException("newMainSection GeometryNode should be of PolygonNode type!");
        }

        /// <summary>
        /// Modifies all bend surface angles which attach selected geometry to its parent section in the tree.
        /// </summary>
        /// <param name="angle">Bend angle to modify to (in degrees).</param>
        /// <param name="sectionToSetAngle">Section to set parent bend angle to.</param>
        /// <param name="sectionToMove">The smallest subtree that should be rotated to get the desired angle.
        /// It could be one of two geometry objects that this subtree corresponds to.
        /// If the sectionToMove is not a child of the parent section, then the smallest subtree is rotated
        /// that contains sectionToMove.
        /// </param>
        /// <param name="geometry">Base connective geometry to be modified.</param>
        /// <returns>ConnectiveGeometry with modified bend angles.</returns>
        public ConnectiveGeometry SetBendAngle(double angle, GeometrySection sectionToSetAngle, GeometrySection sectionToMove, ConnectiveGeometry geometry)
        {
            // Null sections or a stand-alone geometry return the input as it is, with no exception
            // and no native call.
            if (sectionToSetAngle == null || sectionToMove == null || IsStandAloneGeometry(geometry))
            {
                return geometry;
            }
            
            var workingGeometry = geometry;
            var callbackClientId = dotClientId_t.GetClientId();

            var exporter = new GeometryExporter();
            exporter.ExportGeometry(workingGeometry.InternalGeometry);

            // The angle is in degrees and passed on as given. As in SetMainSection, the status is
            // not read: a failed import returns the input geometry and raises no exception for it.
            DelegateProxy.Delegate.ExportModifyBendAngle(angle, sectionToSetAngle.Index, sectionToMove.Index, ref callbackClientId);

            if (GeometryImporter.ImportGeometry(out workingGeometry))
            {
                return workingGeometry;
            }

            return geometry;
        }

        private ConnectiveGeometry AddLeg(ConnectiveGeometry originalGeometry, ConnectiveGeometry geometryToAdd, BentPlate.BendShape bendShape)
        {
            // to be able to add to an empty geometry
            if (originalGeometry.IsEmpty())
            {
                // This reassigns the caller's originalGeometry, after which both entries of the
                // tree list below hold the same tree.
                originalGeometry.InternalGeometry = geometryToAdd.InternalGeometry;
            }

            var id = dotClientId_t.GetClientId();
            // The existing tree goes first and the new leg second. The connect call gets no other
            // argument that tells them apart, so this order must be kept.
            var trees = new List<GeometryTree> { originalGeometry.InternalGeometry, geometryToAdd.InternalGeometry };

            var exporter = new GeometryExporter();
            exporter.ExportGeometries(trees);

            var operationStatus = DelegateProxy.Delegate.ExportConnectGeometryTrees(ref id, (int)bendShape);

            if (operationStatus == (int)OperationStatus.Success)
            {
                // Success with a failed import still throws GeneralConnectiveGeometryException, so
                // any geometry returned from here comes from the import.
                if (GeometryImporter.ImportGeometry(out var importedGeometry))
                    return importedGeometry;

                throw new GeneralConnectiveGeometryException();
            }

            ThrowConnectiveGeometryException((OperationStatus)operationStatus);

            return originalGeometry;
        }

        private ConnectiveGeometry AddLeg(ConnectiveGeometry originalGeometry, ConnectiveGeometry geometryToAdd, double radius)
        {
            // to be able to add to an empty geometry
            if (originalGeometry.IsEmpty())
            {
                // As in the bend shape overload, an empty original takes over the new leg's tree,
                // and the caller's object is reassigned.
                originalGeometry.InternalGeometry = geometryToAdd.InternalGeometry;
            }

            var id = dotClientId_t.GetClientId();
            var trees = new List<GeometryTree> { originalGeometry.InternalGeometry, geometryToAdd.InternalGeometry };

            var exporter = new GeometryExporter();
            exporter.ExportGeometries(trees);

            var operationStatus = DelegateProxy.Delegate.ExportConnectGeometryTreesWithRadius(radius, ref id);

            if (operationStatus == (int)OperationStatus.Success)
            {
                if (GeometryImporter.ImportGeometry(out var importedGeometry))
                    return importedGeometry;

                throw new GeneralConnectiveGeometryException();
            }

            ThrowConnectiveGeometryException((OperationStatus)operationStatus);

            return originalGeometry;
        }

        private ConnectiveGeometry AddLeg(ConnectiveGeometry originalGeometry, ConnectiveGeometry geometryToAdd, double largestRadius, double halfAperture)
        {
            // to be able to add to an empty geometry
            if (originalGeometry.IsEmpty())
            {
                // As in the bend shape overload, an empty original takes over the new leg's tree,
                // and the caller's object is reassigned.
                originalGeometry.InternalGeometry = geometryToAdd.InternalGeometry;
            }

            var id = dotClientId_t.GetClientId();
            var trees = new List<GeometryTree> { originalGeometry.InternalGeometry, geometryToAdd.InternalGeometry };

            var exporter = new GeometryExporter();
            exporter.ExportGeometries(trees);

            var operationStatus =
                DelegateProxy.Delegate.ExportConnectGeometryTreesWithRadiusAperture(largestRadius, halfAperture, ref id);

            if (operationStatus == (int)OperationStatus.Success)
            {
                if (GeometryImporter.ImportGeometry(out var importedGeometry))
                    return importedGeometry;

                throw new GeneralConnectiveGeometryException();
            }

            ThrowConnectiveGeometryException((OperationStatus)operationStatus);

            return originalGeometry;
        }

        private ConnectiveGeometry AddLeg(ConnectiveGeometry originalGeometry, LineSegment segment1,
            ConnectiveGeometry geometryToAdd, LineSegment segment2, BentPlate.BendShape bendShape)
        {
            // An empty original takes over the new leg's tree so that there is something to
            // connect to; this reassigns the caller's object, as in the overloads above.
            if (originalGeometry.IsEmpty())
            {
                originalGeometry.InternalGeometry = geometryToAdd.InternalGeometry;
            }

            var id = dotClientId_t.GetClientId();
            var trees = new List<GeometryTree> { originalGeometry.InternalGeometry, geometryToAdd.InternalGeometry };

            var exporter = new GeometryExporter();
            exporter.ExportGeometries(trees);

            // Segment end points are taken in the current work plane and converted to global
            // before marshalling, like the polygon and boundary points elsewhere in this class.
            // segment1 marks the existing section and segment2 the new leg.
            var point11 = new GarlaDor.Internal.dotPoint_t(TransformPointToGlobal(segment1.Point1));
            var point12 = new GarlaDor.Internal.dotPoint_t(TransformPointToGlobal(segment1.Point2));
            var point21 = new GarlaDor.Internal.dotPoint_t(TransformPointToGlobal(segment2.Point1));
            var point22 = new GarlaDor.Internal.dotPoint_t(TransformPointToGlobal(segment2.Point2));

            var operationStatus = DelegateProxy.Delegate.ExportConnectGeometryTreesByPoints(
                ref point11, ref point12, ref point21, ref point22, ref id, (int)bendShape);

            if (operationStatus == (int)OperationStatus.Success)
            {
                if (GeometryImporter.ImportGeometry(out var importedGeometry))
                    return importedGeometry;

                throw new GeneralConnectiveGeometryException();
            }

            ThrowConnectiveGeometryException((OperationStatus)operationStatus);

            return originalGeometry;
        }

        private ConnectiveGeometry AddLeg(ConnectiveGeometry originalGeometry, LineSegment segment1,
            ConnectiveGeometry geometryToAdd, LineSegment segment2, double radius)
        {
            if (originalGeometry.IsEmpty())
            {
                originalGeometry.InternalGeometry = geometryToAdd.InternalGeometry;
            }

            var id = dotClientId_t.GetClientId();
            var trees = new List<GeometryTree> { originalGeometry.InternalGeometry, geometryToAdd.InternalGeometry };

            var exporter = new GeometryExporter();
            exporter.ExportGeometries(trees);

            var point11 = new GarlaDor.Internal.dotPoint_t(TransformPointToGlobal(segment1.Point1));
            var point12 = new GarlaDor.Internal.dotPoint_t(TransformPointToGlobal(segment1.Point2));
            var point21 = new GarlaDor.Internal.dotPoint_t(TransformPointToGlobal(segment2.Point1));
            var point22 = new GarlaDor.Internal.dotPoint_t(TransformPointToGlobal(segment2.Point2));

            var operationStatus = DelegateProxy.Delegate.ExportConnectGeometryTreesByPointsWithRadius(
                radius, ref point11, ref point12, ref point21, ref point22, ref id);

            if (operationStatus == (int)OperationStatus.Success)
            {
                if (GeometryImporter.ImportGeometry(out var importedGeometry))
                    return importedGeometry;

                throw new GeneralConnectiveGeometryException();
            }

            ThrowConnectiveGeometryException((OperationStatus)operationStatus);

            return originalGeometry;
        }

        private ConnectiveGeometry AddLeg(ConnectiveGeometry originalGeometry, LineSegment segment1,
            ConnectiveGeometry geometryToAdd, LineSegment segment2, double largestRadius, double halfAperture)
        {
            if (originalGeometry.IsEmpty())
            {
                originalGeometry.InternalGeometry = geometryToAdd.InternalGeometry;
            }

            var id = dotClientId_t.GetClientId();
            var trees = new List<GeometryTree> { originalGeometry.InternalGeometry, geometryToAdd.InternalGeometry };

            var exporter = new GeometryExporter();
            exporter.ExportGeometries(trees);

            var point11 = new GarlaDor.Internal.dotPoint_t(TransformPointToGlobal(segment1.Point1));
            var point12 = new GarlaDor.Internal.dotPoint_t(TransformPointToGlobal(segment1.Point2));
            var point21 = new GarlaDor.Internal.dotPoint_t(TransformPointToGlobal(segment2.Point1));
            var point22 = new GarlaDor.Internal.dotPoint_t(TransformPointToGlobal(segment2.Point2));

            var operationStatus = DelegateProxy.Delegate.ExportConnectGeometryTreesByPointsWithRadiusAperture(
                largestRadius, halfAperture, ref point11, ref point12, ref point21, ref point22, ref id);

            if (operationStatus == (int)OperationStatus.Success)
            {
                if (GeometryImporter.ImportGeometry(out var importedGeometry))
                    return importedGeometry;

                throw new GeneralConnectiveGeometryException();
            }

            ThrowConnectiveGeometryException((OperationStatus)operationStatus);

            return originalGeometry;
        }

        /// <summary>
        /// A new Model is created and the current work plane is read on every call. Each point is
        /// therefore converted with whatever transformation plane is active at that moment, and
        /// changing the work plane between calls changes the results.
        /// </summary>
        private Point TransformPointToGlobal(Point point)
        {
            var model = new TeklaModel();
            return model.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToGlobal.Transform(point);
        }

        /// <summary>
        /// A geometry whose root is a bend surface node counts as stand-alone. AddLeg, RemoveLeg
        /// and Split reject it with ArgumentException, while SetBendAngle returns it unchanged.
        /// </summary>
        private bool IsStandAloneGeometry(ConnectiveGeometry geometry)
        {
            if (geometry.InternalGeometry.Root is BendSurfaceNode)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Always throws, whatever the status. Failure, an unmapped code and even Success all end
        /// in GeneralConnectiveGeometryException, so a call to this method is terminal for the
        /// caller.
        /// </summary>
        internal static void ThrowConnectiveGeometryException(OperationStatus status)
        {
            switch (status)
            {
                case OperationStatus.ExtensionIntersectsWithPlate:
                    throw new ExtensionIntersectsWithPlateException();
                case OperationStatus.FacesTooNearEachOther:
                    throw new FacesTooNearEachOtherException();
                case OperationStatus.FacePerpendicularToIntersectionLine:
                    throw new FacePerpendicularToIntersectionLineException();
                case OperationStatus.FacesAtAnObtuseAngle:
                    throw new FacesAtAnObtuseAngleException();
                case OperationStatus.UndefinedCurveDirection:
                    throw new UndefinedCurveDirectionException();
                case OperationStatus.PlateIntersectsWithIntersectionLine:
                    throw new PlateIntersectsWithIntersectionLineException();
                case OperationStatus.UnsupportedChamfer:
                    throw new UnsupportedChamferException();
                case OperationStatus.InvalidRadius:
                    throw new InvalidRadiusException();
                case OperationStatus.InvalidFacePoints:
                    throw new InvalidFacePointsException();
                // Failure shares the default branch, so a code added to the enum without its own
                // case also becomes GeneralConnectiveGeometryException.
                case OperationStatus.Failure:
                default:
                    throw new GeneralConnectiveGeometryException();
            }
        }

    }
}
