/*
 * Exports one named analysis model from the GarlaDor host into a StruXML database object and saves
 * it to a file. SaveModel drives the run. It resets the counters, builds an empty database and
 * indexes the supplied material and section databases by guid. It then finds the analysis model by
 * name and loads a per-model cache. After that it converts each analysis part to a bar or slab,
 * each node link to a virtual bar and, when enabled, each grid plane to an axis or storey. Every
 * converter passes its exported values through a SavedData and calls AdministrateExportData, which
 * compares the hash with the cache to keep a stable guid and change date. Cache entries left
 * unused are written as removed. The progress and event delegates are stored by SaveModel, and
 * every converter calls evn, so the converters only work during a SaveModel call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using GarlaDor.Analysis;

using T3D = GarlaDor.Geometry3d;
using GarlaDor.Geometry3d;
using System.Windows.Forms;
using femfunc;
using PribeDex.Geometry;

namespace PribeDex.Interop.Tekla.Analysis
{
    public partial class StruXMLExport
    {
        #region Unique IDs for events reporting.

        // VIKTIGT, gör aldrig om en GUID som används som eventcode. ändra i så fall i GUID:en så det blir en ny kod.

        private static readonly Guid cannotCommunicateWithTekla = new Guid("{3BB3B2DD-B238-440E-9C0E-1B42CAE61BC8}");//"Kan inte kommunicera med Tekla."
        private static readonly Guid analysisModelNotFound = new Guid("{C5197078-46D4-4F4D-ADF4-C1A1DD4B8EF7}");//"Kan inte hitta den valda analysis modellen.";
        /// <summary>
        /// Sent before each bar conversion, with the parent part GUID in upper case and the bar's
        /// father object ID.
        /// </summary>
        private static readonly Guid processingBarEvent = new Guid("{2814E6B6-9764-414A-995A-95B38068CFD0}");
        /// <summary>
        /// Sent before each area conversion, with the same two arguments as processingBarEvent.
        /// </summary>
        private static readonly Guid processingAreaEvent = new Guid("{0070C22F-7687-4A5A-912C-AF54FD25B530}");
        /// <summary>
        /// Sent with the link's ID before each node link is converted.
        /// </summary>
        private static readonly Guid processingLinkEvent = new Guid("{B554B57F-3C20-4DEF-878A-4E285DF17BE2}");
        /// <summary>
        /// Sent with the grid plane's identifier ID before its orientation is tested.
        /// </summary>
        private static readonly Guid processingGridPlaneEvent = new Guid("{62464423-DC06-41D5-8DD7-599E7B1B276B}");
        /// <summary>
        /// Sent without arguments when GetOrientation classifies a grid plane as neither vertical
        /// nor horizontal; nothing is exported for that plane.
        /// </summary>
        private static readonly Guid skewGridPlaneEvent = new Guid("{275716E1-CBDA-4633-803E-030638284911}");

        /// <summary>
        /// Sent just before SaveDeleted writes the cache entries this run did not reach.
        /// </summary>
        private static readonly Guid processingDeletedObjectsEvent = new Guid("{C1B490C7-C12C-411B-AF53-B895EFDA14F5}");//"Struxml bearbeitas nu: ";
        /// <summary>
        /// Sent with the target file name before db.Save is called.
        /// </summary>
        private static readonly Guid savingStruxmlFileEvent = new Guid("{411CFE34-66FE-4220-B9F1-DDD2C89DD3DD}");
        /// <summary>
        /// Sent when db.Save returns false; SaveModel then returns false, although the cache has
        /// already been saved.
        /// </summary>
        private static readonly Guid savingStruxmlFileFailedEvent = new Guid("{DFCED229-61EF-4817-A939-28294EE5BB10}");

        // Material och Sectionsmappings
        private static readonly Guid noMaterialPairEvent = new Guid("{402C8765-7032-40FB-9662-60DF39D924C4}");
        /// <summary>
        /// Sent with the bar's start profile name when the section map yields no native section for
        /// it; the bar is skipped.
        /// </summary>
        private static readonly Guid noSectionPairEvent = new Guid("{5D778C91-F856-48A3-9BB8-E5B926C54DF4}");

        // Databasen
        private static readonly Guid wrongGuidEvent = new Guid("{E9E22756-EB7B-4FF9-BD55-8132F70C7BE5}");
        /// <summary>
        /// Sent when GetStandard falls back to Item6, or when the standard is not Item5 but the
        /// country falls back to Item9; the export stops.
        /// </summary>
        private static readonly Guid cantSetStandardEvent = new Guid("{9263C0D2-F3AD-4BA0-AF8F-F031AD1246C7}");
        /// <summary>
        /// Sent with the cached standard's Display when it differs from the current one; the export
        /// continues with the current standard.
        /// </summary>
        private static readonly Guid standardsDifferentEvent = new Guid("{0385BFD5-9A75-4B40-BC8C-3D8230E86BC9}");
        private static readonly Guid invalidAnalysisObjectEvent = new Guid("{399EC346-3229-4891-AFC7-6F11BCEEA5B4}");
        /// <summary>
        /// Sent by the catch-all in SaveModel for any exception raised inside its main try block.
        /// </summary>
        private static readonly Guid exportProcedureCrashEvent = new Guid("{4B08098D-B8CC-45D0-8FE1-E2AFD3DBEECB}");
        /// <summary>
        /// Sent when the outer contour or a hole yields fewer than three edges; the area is
        /// skipped.
        /// </summary>
        private static readonly Guid unableConvertingAreaGeometryEvent = new Guid("{31AA5E43-5A6A-4CB6-9495-7BD7346015BE}");
        /// <summary>
        /// Sent with processed and succeeded after all objects and removals have been handled.
        /// </summary>
        private static readonly Guid objectsProcessedEvent = new Guid("{1F62098F-9B41-451E-BADB-40BDFA522D82}");
        /// <summary>
        /// A warning only: the mapped material id is absent from the material database, yet the
        /// object is still exported.
        /// </summary>
        private static readonly Guid unknowMaterialMappedEvent = new Guid("{88739051-F5E3-45A0-AD8C-C4387E0632A5}");
        /// <summary>
        /// A warning only: the mapped section id is absent from the section database; the
        /// compatibility check is then skipped.
        /// </summary>
        private static readonly Guid unknownSectionMappedEvent = new Guid("{F3C5B744-BBCE-4203-8CE3-D33A1FFFF7AF}");
        /// <summary>
        /// Sent with the material and section names when ValidateMaterialSectionPair finds
        /// mismatched material families.
        /// </summary>
        private static readonly Guid incompatibleMaterialAndSectionEvent = new Guid("{986E128B-DE0D-4FAB-94B3-B2BEF73BA02B}");
        private static readonly Guid outOfPlaneContourVertexEvent = new Guid("{7D83EC60-E721-44A2-BDA9-91D29AC41783}");
        /// <summary>
        /// Sent once for each primitive that is visited in a part holding more than one bar or area
        /// in total.
        /// </summary>
        private static readonly Guid moreThanOneAnalysisPrimitive = new Guid("{42DCC36B-1430-4152-829D-F37016CB38A2}");
        /// <summary>
        /// Sent when reading Current from the link enumerator throws; the link counts as processed
        /// but not as a progress step.
        /// </summary>
        private static readonly Guid retrievingLinkFromTeklaFailed = new Guid("{CE409EF6-5A9E-4879-A1DC-439891D62A4B}");
        /// <summary>
        /// Sent when CheckPlane finds an edge outside the fitted plane.
        /// </summary>
        private static readonly Guid creationErrorImproperRegionEvent = new Guid("{33FBBDAE-3D81-45EA-8C57-EA1FDD03019C}");
        /// <summary>
        /// Sent when a slab typed W fails femFunc.IsHorizontal.
        /// </summary>
        private static readonly Guid wallCreationErrorNotIsHorizontalEvent = new Guid("{A020AE13-9F3F-4D28-98A5-8A7DC224689B}");
        /// <summary>
        /// Sent with the parent part GUID when the first and last bar positions coincide.
        /// </summary>
        private static readonly Guid barCreationErrorStartEndpointAreSameEvent = new Guid("{1449D212-9717-42ED-B7DE-723BC76B63C7}");

        #endregion

        /// <summary>
        /// Only SaveGrids is read here; it decides both the progress total and whether grid planes
        /// are exported.
        /// </summary>
        PribeDex.Interop.TeklaStruXMLSettings settings;
        /// <summary>
        /// Host connections created with the instance; SaveModel checks both with
        /// GetConnectionStatus before reading anything.
        /// </summary>
        private global::GarlaDor.Model.Model teklaModel = new global::GarlaDor.Model.Model();
        private global::GarlaDor.Analysis.Analysis teklaAnalysis = new global::GarlaDor.Analysis.Analysis();
        /// <summary>
        /// Set when SaveModel finds a model with the requested name, and never cleared afterwards.
        /// </summary>
        private global::GarlaDor.Analysis.AnalysisModel analysisModel;

        /// <summary>
        /// The output document; InitStruXMLDatabase replaces it at the start of each SaveModel, and
        /// all converted entities are appended to its lists.
        /// </summary>
        private PribeDex.Interop.StruXML.net.database db;

        /// <summary>
        /// Map foreign host names to native material and section definitions; GetMaterialDef and
        /// GetSectionDef take the first match.
        /// </summary>
        private PribeDex.Interop.MaterialMap matMap;
        private PribeDex.Interop.SectionMap secMap;
        /// <summary>
        /// Source databases that CollectMaterials and CollectSections index; either one may be
        /// null, which gives an empty dictionary.
        /// </summary>
        private PribeDex.Interop.StruXML.net.database matDb;
        private PribeDex.Interop.StruXML.net.database secDb;
        /// <summary>
        /// Keyed by the guid of each database entry, so that mapped Id values can be looked up; for
        /// a duplicate guid the later entry wins.
        /// </summary>
        private Dictionary<string, PribeDex.Interop.StruXML.net.material_type> materials;
        private Dictionary<string, PribeDex.Interop.StruXML.net.section_type> sections;
        private Standard standard;

        /// <summary>
        /// Receives nNo divided by one hundredth of the object total, so the value runs from near 0
        /// up to 100.
        /// </summary>
        public delegate void ProgressReport(double percentage);
        ProgressReport progress;

        /// <summary>
        /// The first argument is one of the event GUIDs above; the parameters depend on the event.
        /// </summary>
        public delegate void EventReport(Guid evn, params object[] prms);
        EventReport evn;

        /// <summary>
        /// processed counts objects attempted and succeeded counts entities added to db; both are
        /// reset per SaveModel and reported with objectsProcessedEvent.
        /// </summary>
        private int processed = 0;
        private int succeeded = 0;

        /// <summary>
        /// Builds a slab with one slab part from an analysis area. The steps run in this order:
        /// parent part, material map, database warning, geometry, thickness, material and
        /// alignment, type, name, plane check, cache data. It returns null at the first failed
        /// step, and only the material map failure reports an event here. A mapped material that is
        /// missing from the material database only triggers a warning. The slab guid is the parent
        /// part's GUID, while the part guid comes from the cache.
        /// </summary>
        private PribeDex.Interop.StruXML.net.slab_type Convert(
            global::GarlaDor.Analysis.AnalysisPart anaPart,
            global::GarlaDor.Analysis.AnalysisArea area)
        {
            PribeDex.Interop.StruXML.net.slab_part_type slab_part = new PribeDex.Interop.StruXML.net.slab_part_type();
            slab_part.action = StruXML.net.modification_type.Add;
            slab_part.end = new StruXML.net.empty_type();

            PribeDex.Interop.StruXML.net.slab_type slab = new PribeDex.Interop.StruXML.net.slab_type();
            slab.slab_part = new List<StruXML.net.slab_part_type>();
            slab.action = StruXML.net.modification_type.Add;
            slab.end = new StruXML.net.empty_type();
            slab.slab_part.Add(slab_part);

            global::GarlaDor.Model.Part parentPart = GetParentPart(anaPart);

            if (parentPart == null)
            {
                return null;
            }

            var matDef = GetMaterialDef(area.Material.Name);
            if (matDef == null)
            {
                evn.Invoke(noMaterialPairEvent, area.Material.Name);
                return null;
            }
            if (!materials.ContainsKey(matDef.Id))
            {
                evn.Invoke(unknowMaterialMappedEvent, matDef.Name);
            }
            SavedData data = new SavedData();

            // Also yields the centre and local axes of the outer contour, which GetThickness,
            // EvaluateVerticality and CheckPlane then use.
            slab_part.contour = this.GetGeom(area, out slab_part.local_pos, out slab_part.local_x, out slab_part.local_y, data);
            if (slab_part.contour == null)
            {
                return null;
            }

            // This reads slab_part.local_pos, so it must follow GetGeom.
            slab_part.thickness = GetThickness(area, slab_part.local_pos, data);

            slab_part.complex_material = data.Saved(matDef.Id);
            slab_part.alignment = data.Saved( StruXML.net.ver_align.middle );
            // Sets slab.type from the part's local axes, so the name chosen below and CheckPlane's
            // wall test both depend on it.
            EvaluateVerticality( slab, data );

            slab_part.name = slab.type == StruXML.net.slabtype.P ? data.Saved("P") : data.Saved("W");

            // Checks the contour points against a plane fitted by the FEM library; a failure has
            // already reported its own event.
            if (!CheckPlane(slab_part.contour, slab_part.local_pos, slab_part.local_x, slab_part.local_y, slab.type))
            {
                return null;
            }

            bool unchanged = false;
            // Every value passed through data above feeds the hash that decides whether the cached
            // change date is kept or renewed.
            var expData = AdministrateExportData(anaPart.ID, data, out unchanged);
            slab.last_change = expData.Date.Value;
            slab_part.last_change = slab.last_change;
            slab.guid = parentPart.Identifier.GUID.ToString().ToUpper();
            slab_part.guid = expData.StruXMLGuid.ToString();

            return slab;
        }

        /// <summary>
        /// Returns a single location value placed at the contour centre pos, carrying the area's
        /// thickness converted by ToMeter.
        /// </summary>
        private List<StruXML.net.location_value> GetThickness(global::GarlaDor.Analysis.AnalysisArea area, StruXML.net.point_type_3d pos, SavedData data)
        {
            List<StruXML.net.location_value> thickness = new List<StruXML.net.location_value>();
            StruXML.net.location_value thick = new StruXML.net.location_value();
            thick.x = data.Saved( pos.x );
            thick.y = data.Saved( pos.y );
            thick.z = data.Saved( pos.z );
            thick.val = data.Saved( area.Thickness.ToMeter() );
            thickness.Add(thick);
            return thickness;
        }

        /// <summary>
        /// Returns the outer contour first, followed by one contour per hole, or null if any of
        /// them has fewer than three edges. The outer contour's normal is handed to each hole so
        /// that GetContour can wind the hole the other way.
        /// </summary>
        private List<PribeDex.Interop.StruXML.net.contour_type> GetGeom(global::GarlaDor.Analysis.AnalysisArea area,
            out StruXML.net.point_type_3d pos, out StruXML.net.point_type_3d localX, out StruXML.net.point_type_3d localY,
            SavedData data)
        {
            List<PribeDex.Interop.StruXML.net.contour_type> geom = new List<StruXML.net.contour_type>();

            Vector contourNormal;

            StruXML.net.contour_type contour = GetContour(area.Area, out pos,
                out localX, out localY, out contourNormal, data);

            // GetContour returns an empty edge list for fewer than three positions; otherwise n
            // positions give n edges.
            if (contour.edge.Count < 3)
            {
                // Abort, das ist nicht richtig.
                evn.Invoke(unableConvertingAreaGeometryEvent);
                return null;
            }

            geom.Add(contour);

            foreach (AnalysisAreaPolygon poly in area.AreaHoles)
            {
                StruXML.net.contour_type hole = GetHole(poly, contourNormal, data);
                if (hole.edge.Count < 3)
                {
                    // Abort, das ist nicht richtig.
                    evn.Invoke(unableConvertingAreaGeometryEvent);
                    return null;
                }

                geom.Add(hole);
            }

            return geom;
        }

        /// <summary>
        /// For holes only the edges matter, so the centre, axes and normal outputs are thrown away.
        /// </summary>
        private StruXML.net.contour_type GetHole(AnalysisAreaPolygon poly, Vector contourNormal, SavedData data)
        {
            StruXML.net.point_type_3d unused; Vector unusedVector;
            return GetContour(poly, out unused, out unused, out unused, out unusedVector, data, true, contourNormal);
        }

        /// <summary>
        /// Turns a closed polygon into straight edges in metres. It accumulates a normal by
        /// crossing each edge direction with the previous one. For an outer contour it also returns
        /// the vertex mean as pos, plus a right-handed pair of local axes in the contour plane. For
        /// a hole it reverses the winding when its normal points the same way as contourNormal, so
        /// holes run opposite to the outline.
        /// </summary>
        private StruXML.net.contour_type GetContour(
            AnalysisAreaPolygon poly,
            out StruXML.net.point_type_3d pos,
            out StruXML.net.point_type_3d localX,
            out StruXML.net.point_type_3d localY,
            out Vector normal,
            SavedData data,
            bool isHole = false,
            Vector contourNormal = null)
        {
            StruXML.net.contour_type contour = new StruXML.net.contour_type();
            contour.edge = new List<StruXML.net.edge_type>();

            // The outputs get defaults first, because a hole or a short polygon leaves them
            // untouched.
            pos = new StruXML.net.point_type_3d();
            localX = new StruXML.net.point_type_3d();
            localY = new StruXML.net.point_type_3d();
            normal = new Vector();

            if (poly.Positions.Count < 3)
            {
                return contour;
            }

            Point center = new Point();
            List<T3D.Point> outline = new List<T3D.Point>();

            Vector previous = null;

            for (int i = 0; i < poly.Positions.Count; i++)
            {
                T3D.Point startPoint = poly.Positions[i].Node.Position;
                // Wraps to index 0 on the last vertex, so the closing edge direction is also
                // formed.
                int jj = (i < poly.Positions.Count - 1 ? i + 1 : 0);
                T3D.Point endPoint = poly.Positions[jj].Node.Position;
                outline.Add(startPoint);

                Vector edgeDirection = new Vector(endPoint - startPoint);

                center += startPoint;

                // The first edge has no predecessor, so with n vertices the sum holds n - 1 cross
                // products; the sum's direction is all that is used.
                if (previous != null)
                {
                    normal = new Vector(normal + previous.Cross(edgeDirection));
                }

                previous = edgeDirection;
            }

            // Repeating the first point closes the loop, so the edge loop below emits n edges for
            // n vertices.
            outline.Add(outline.First());

            if (isHole == true && contourNormal != null)
            {
                // A positive dot product means the hole winds the same way as the outline, so its
                // point order is reversed. The size of the dot product plays no part.
                if (normal.Dot(contourNormal) > 0)
                {
                    outline.Reverse();
                }
            }

            for (int i = 1; i < outline.Count; i++)
            {
                contour.edge.Add(MakeEdge(outline[i - 1], outline[i], data));
            }

            if (isHole == false)
            {
                // Vertex mean: a 4 by 2 rectangle with corners (0,0), (4,0), (4,2), (0,2) gives
                // the centre (2,1).
                center.X /= poly.Positions.Count;
                center.Y /= poly.Positions.Count;
                center.Z /= poly.Positions.Count;

                // The normal is an out parameter, so the outer normal that GetGeom hands to the
                // holes is this normalized vector.
                normal.Normalize();

                Vector localX0 = new Vector(1, 0, 0);
                // With the normal (0,0,1), this cross product gives (0,1,0), and the next steps
                // keep local x as (1,0,0).
                Vector localY0 = new Vector(normal.Cross(localX0));

                Vector zero = new Vector(0, 0, 0);

                // A normal parallel to the global X axis makes the cross product zero. Global Y is
                // then used, which for the normal (1,0,0) gives local x = (0,0,-1).
                if (Point.AreEqual(localY0, zero))
                {
                    localY0 = new Vector(0, 1, 0);
                }
                else
                {
                    localY0.Normalize();
                }

                // Rebuilding local x from y and the normal keeps the three axes mutually
                // perpendicular.
                localX0 = localY0.Cross(normal);
                localX0.Normalize();

                // The position is converted to metres, while the axes are unit vectors written as
                // they are.
                pos = ConvertPoint(center, data);
                localX = ConvertVector(localX0, data);
                localY = ConvertVector(localY0, data);
            }

            return contour;
        }

        /// <summary>
        /// Every edge is straight, typed Item, and holds its start and end points in metres.
        /// </summary>
        private StruXML.net.edge_type MakeEdge(Point sp, Point ep, SavedData data)
        {
            StruXML.net.edge_type edge = new StruXML.net.edge_type();
            edge.point = new List<StruXML.net.point_type_3d>();
            edge.type = PribeDex.Interop.StruXML.net.edgetype.Item;

            edge.point.Add(ConvertPoint(sp, data));
            edge.point.Add(ConvertPoint(ep, data));

            return edge;
        }

        /// <summary>
        /// Builds a third axis from the part's local x and y. If its Z component is below
        /// Accy.accLenM, the slab plane is vertical and the type is W; otherwise it is P. A
        /// horizontal slab with x (1,0,0) and y (0,1,0) gives z (0,0,1) and so P. Only the last
        /// slab part decides the type, and with no parts the type stays P.
        /// </summary>
        private void EvaluateVerticality(StruXML.net.slab_type slab, SavedData data)
        {
            bool? horizontal = null;
            foreach ( var part in slab.slab_part )
            {
                var vx = new PribeDex.Geometry.Vector3D(part.local_x.x, part.local_x.y, part.local_x.z).Unit;
                var vy = new PribeDex.Geometry.Vector3D(part.local_y.x, part.local_y.y, part.local_y.z).Unit;
                var vz = vx ^ vy;
                horizontal = Math.Abs(vz.Z) < Accy.accLenM;
            }
            var type = StruXML.net.slabtype.P;
            if (horizontal.HasValue && horizontal.Value)
            {
                type = StruXML.net.slabtype.W;
            }

            slab.type = data.Saved(type);
        }

        StruXMLData struXMLData = new StruXMLData();
        Dictionary<String, int> gridPlaneLabelMap = new Dictionary<String, int>();

        /// <summary>
        /// Tolerance for distances measured off the slab plane.
        /// </summary>
        const double outOfPlaneAccuracy = 5e-6;

        /// <summary>
        /// Collects every edge point of every contour, two per edge. The FEM library then fits a
        /// local system to them, filling outer and origin. Walls must pass IsHorizontal on
        /// outer[3]. Consecutive point pairs are then tested with IsLineInPlane against outer[0]
        /// and outer[3] at half the tolerance. The first failure reports an event and returns
        /// false.
        /// </summary>
        bool CheckPlane(List<StruXML.net.contour_type> geom,
            StruXML.net.point_type_3d pos,
            StruXML.net.point_type_3d localX,
            StruXML.net.point_type_3d localY,
            StruXML.net.slabtype slabType)
        {
            List<MPOINTW3> points = new List<MPOINTW3>();
            foreach (var contour in geom)
            {
                foreach (var edge in contour.edge)
                {
                    foreach (var point in edge.point)
                    {
                        MPOINTW3 pp = new MPOINTW3();
                        pp.x = point.x;
                        pp.y = point.y;
                        pp.z = point.z;
                        points.Add(pp);
                    }
                }
            }

            MPOINTW3[] outer = new MPOINTW3[4];
            for (int i = 0; i < outer.Length; i++)
            {
                outer[i] = new MPOINTW3();
            }
            MPOINTW3 origin = new MPOINTW3();
            double outofplaneTolerance = 1.0e-5;

            // The FEM library is constructed per call; if construction throws, a message box is
            // shown and the process is ended with FailFast, so femFunc is never null below.
            ManagedFemFunctions femFunc = null;
            try
            {
                femFunc = new ManagedFemFunctions();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message + "\nTekla StruXML Export has encountered a problem and needs to close.\nWe are sorry for the inconvenience!",
                    "Fatal error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Environment.FailFast(e.Message);
            }

            femFunc.PointsLocalSys(points.ToArray(), outer, origin, outofplaneTolerance);

            if (slabType == StruXML.net.slabtype.W)
            {
                if (!femFunc.IsHorizontal(outer[3]))
                {
                    evn.Invoke(wallCreationErrorNotIsHorizontalEvent);
                    return false;
                }
            }

            var outerOpposite = new MPOINTW3[] { outer[0], outer[3] };
            // The loop stops two points before the end. With three edges, and so six points, i
            // takes 0 and 2, so the first two edges are tested.
            for (int i = 0; i < points.Count - 2; i += 2)
            {
                if (!femFunc.IsLineInPlane(points[i], points[i + 1], outerOpposite, outofplaneTolerance / 2))
                {
                    evn.Invoke(creationErrorImproperRegionEvent);
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds a coordinate system for a contour from the first point of each edge. The first
        /// point is the origin. The point farthest from the origin sets the first axis, and the
        /// summed cross products of the origin-to-point vectors set the second. The points are then
        /// mapped into that system, their local X components are zeroed, and the longest remaining
        /// (0, Y, Z) vector, mapped back to world, becomes the second axis of the returned system.
        /// </summary>
        private global::GarlaDor.Geometry3d.CoordinateSystem GetFemDesignContourSystem(StruXML.net.contour_type contour)
        {
            global::GarlaDor.Geometry3d.Point origin = null, nearestPoint = null;
            global::GarlaDor.Geometry3d.Vector prev = null;
            global::GarlaDor.Geometry3d.Point normal = new global::GarlaDor.Geometry3d.Point(0, 0, 0);

            double maxLen = 0.0;

            foreach (StruXML.net.edge_type edge in contour.edge)
            {
                global::GarlaDor.Geometry3d.Point p = edge.point[0].ToTeklaPoint();

                if (origin == null)
                {
                    origin = p;
                }
                else if (nearestPoint == null)
                {
                    // The second point starts as the farthest point; later points replace it only
                    // when strictly farther from the origin.
                    nearestPoint = p;
                    global::GarlaDor.Geometry3d.Vector firstLen = new global::GarlaDor.Geometry3d.Vector(p - origin);
                    prev = new global::GarlaDor.Geometry3d.Vector((global::GarlaDor.Geometry3d.Point)firstLen);
                    maxLen = Length(firstLen);
                }
                else
                {
                    global::GarlaDor.Geometry3d.Vector next = new global::GarlaDor.Geometry3d.Vector(p - origin);
                    double len = Length(next);
                    if (len > maxLen) { nearestPoint = p; maxLen = Length(next); }

                    // Sums the crosses of consecutive origin-to-point vectors; the first vector is
                    // only stored in prev, so it is never crossed first.
                    normal += prev.Cross(next);

                    prev = next;
                }
            }

            global::GarlaDor.Geometry3d.Vector zAxis = new global::GarlaDor.Geometry3d.Vector(nearestPoint - origin);
            global::GarlaDor.Geometry3d.CoordinateSystem femCS = new global::GarlaDor.Geometry3d.CoordinateSystem(origin,
                zAxis.GetNormal(), new global::GarlaDor.Geometry3d.Vector(normal).GetNormal());

            global::GarlaDor.Geometry3d.Matrix worldToLocal = global::GarlaDor.Geometry3d.MatrixFactory.ToCoordinateSystem(femCS);
            global::GarlaDor.Geometry3d.Matrix localToWorld = global::GarlaDor.Geometry3d.MatrixFactory.FromCoordinateSystem(femCS);

            global::GarlaDor.Geometry3d.Vector xAxis = null;

            maxLen = 0.0;

            foreach (StruXML.net.edge_type edge in contour.edge)
            {
                global::GarlaDor.Geometry3d.Point p = worldToLocal * edge.point[0].ToTeklaPoint();
                // Dropping the local X component leaves the part of the offset that lies across
                // the first axis.
                global::GarlaDor.Geometry3d.Vector v1 = new global::GarlaDor.Geometry3d.Vector(0, p.Y, p.Z);

                if (Length(v1) > maxLen)
                {
                    // localToWorld moves points, so the origin is subtracted to turn the mapped
                    // point back into a direction.
                    xAxis = new global::GarlaDor.Geometry3d.Vector(localToWorld * v1 - femCS.Origin);
                    maxLen = Length(v1);
                }
            }

            return new global::GarlaDor.Geometry3d.CoordinateSystem(origin, zAxis.GetNormal(), xAxis.GetNormal());
        }

        /// <summary>
        /// Builds a bar with one bar part. The checks run in this order: material map, section map,
        /// material and section compatibility, parent part, distinct endpoints. Any failure returns
        /// null. A vertical bar becomes a column (C), and any other bar a beam (B). The rotation
        /// comes from GetRotation on the parent part position and only affects the local y axis.
        /// </summary>
        private StruXML.net.bar_type Convert(global::GarlaDor.Analysis.AnalysisPart anaPart,
            global::GarlaDor.Analysis.AnalysisBar bar, double rotation)
        {
            StruXML.net.bar_part_type bar_part = new StruXML.net.bar_part_type();
            bar_part.action = StruXML.net.modification_type.Add;
            bar_part.end = new StruXML.net.empty_type();

            StruXML.net.bar_type barr = new StruXML.net.bar_type();
            barr.bar_part = new List<StruXML.net.bar_part_type>();
            barr.action = StruXML.net.modification_type.Add;
            barr.end = new StruXML.net.empty_type();
            barr.bar_part.Add(bar_part);

            StruXML.net.steelmadetype? steelMade;
            var matDef = GetMaterialDef(bar.Material.Name);
            if (matDef == null)
            {
                evn.Invoke(noMaterialPairEvent, bar.Material.Name);
                return null;
            }
            var secDef = GetSectionDef(bar.ProfileStart.Name);
            if (secDef == null)
            {
                evn.Invoke(noSectionPairEvent, bar.ProfileStart.Name);
                return null;
            }
            // Returns true without checking families when either id is missing from its database;
            // steelMade is then null, so made is not set.
            if (!ValidateMaterialSectionPair(matDef, secDef, out steelMade))
            {
                return null;
            }

            global::GarlaDor.Model.Part parentPart = GetParentPart(anaPart);

            if (parentPart == null)
            {
                return null;
            }

            // A zero-length bar has no direction for GetGeom and DetermineYAxis, so it is rejected
            // with the part GUID.
            if ( Point.AreEqual( bar.Positions.First().Node.Position, bar.Positions.Last().Node.Position ) )
            {
                evn.Invoke(barCreationErrorStartEndpointAreSameEvent, parentPart.Identifier.GUID.ToString().ToUpper());
                return null;
            }

            SavedData data = new SavedData();
            bool? isColumn = null;
            // The bar's type is chosen from the geometry, so the name and type lines must follow
            // this call.
            bar_part.curve = this.GetGeom(bar, data, out isColumn);
            StruXML.net.beamtype type = (isColumn.HasValue && isColumn.Value) ? StruXML.net.beamtype.C : StruXML.net.beamtype.B;
            bar_part.name = (isColumn.HasValue && isColumn.Value) ? data.Saved("C") : data.Saved("B");
            barr.type = data.Saved(type);

            // Beam and column are passed in because DetermineYAxis only uses the plan direction
            // for beams.
            bar_part.localy = DetermineYAxis(bar, rotation, data, type);
            bar_part.connectivity = GetBarConnectivity(bar, data);
            bar_part.complex_material = data.Saved(matDef.Id);
            bar_part.complex_section = data.Saved(secDef.Id);
            bar_part.ecc_calc = data.Saved(true);
            if (steelMade.HasValue)
            {
                bar_part.made = data.Saved(steelMade.Value);
            }

            bool unchanged = false;
            var expData = AdministrateExportData(anaPart.ID, data, out unchanged);
            barr.last_change = expData.Date.Value;
            bar_part.last_change = barr.last_change;
            barr.guid = parentPart.Identifier.GUID.ToString().ToUpper();
            bar_part.guid = expData.StruXMLGuid.ToString();

            return barr;
        }

        /// <summary>
        /// Returns two connectivity entries, the first from the last member's end and the second
        /// from the first member's start. This matches GetGeom, which writes the last position
        /// first. In each entry the y fields read the Z index and the z fields read the Y index;
        /// the x fields keep X.
        /// </summary>
        private List<StruXML.net.connectivity_type> GetBarConnectivity(AnalysisBar bar, SavedData data)
        {
            List<StruXML.net.connectivity_type> connections = new List<StruXML.net.connectivity_type>();

            StruXML.net.connectivity_type con1 = new StruXML.net.connectivity_type();
            connections.Add(con1);
            StruXML.net.connectivity_type con2 = new StruXML.net.connectivity_type();
            connections.Add(con2);

            var endCon = bar.Members.Last().End.Connectivity;
            con1.m_x = data.Saved(Convert(endCon, (int)ConnectivityOrigin.DX));
            con1.m_y = data.Saved(Convert(endCon, (int)ConnectivityOrigin.DZ));
            con1.m_z = data.Saved(Convert(endCon, (int)ConnectivityOrigin.DY));
            con1.r_x = data.Saved(Convert(endCon, (int)ConnectivityOrigin.RX));
            con1.r_y = data.Saved(Convert(endCon, (int)ConnectivityOrigin.RZ));
            con1.r_z = data.Saved(Convert(endCon, (int)ConnectivityOrigin.RY));

            var startCon = bar.Members.First().Start.Connectivity;
            con2.m_x = data.Saved(Convert(startCon, (int)ConnectivityOrigin.DX));
            con2.m_y = data.Saved(Convert(startCon, (int)ConnectivityOrigin.DZ));
            con2.m_z = data.Saved(Convert(startCon, (int)ConnectivityOrigin.DY));
            con2.r_x = data.Saved(Convert(startCon, (int)ConnectivityOrigin.RX));
            con2.r_y = data.Saved(Convert(startCon, (int)ConnectivityOrigin.RZ));
            con2.r_z = data.Saved(Convert(startCon, (int)ConnectivityOrigin.RY));

            return connections;
        }

        /// <summary>
        /// Writes the last position first and the first position second, both in metres. The bar
        /// counts as a column when the unit direction crossed with global Z is shorter than
        /// Accy.accLenM, so it is parallel to Z in either sense.
        /// </summary>
        private StruXML.net.edge_type GetGeom(global::GarlaDor.Analysis.AnalysisBar bar, SavedData data, out bool? isColumn)
        {
            StruXML.net.edge_type edge = new StruXML.net.edge_type()
            {
                point = new List<StruXML.net.point_type_3d>(),
                type = StruXML.net.edgetype.Item,
            };

            var p1 = Convert(bar.Positions.Last().Node, data);
            var p2 = Convert(bar.Positions.First().Node, data);

            edge.point.Add(p1);
            edge.point.Add(p2);

            PribeDex.Geometry.Vector3D v = new PribeDex.Geometry.Vector3D(
                p2.x - p1.x, p2.y - p1.y, p2.z - p1.z).Unit;

            if ((v ^ PribeDex.Geometry.Vector3D.UnitZ).Length < Accy.accLenM)
            {
                isColumn = true;
                return edge;
            }
            else
            {
                isColumn = false;
                return edge;
            }
        }

        /// <summary>
        /// Starts from global Y, or for beams that are not vertical in plan from Z crossed with the
        /// bar direction. It then rotates that vector about the bar axis by -(rotate + π/2), and
        /// each component is rounded by Accy.roundRadian. The bar axis here runs from the first
        /// position to the last, the reverse of the edge order in GetGeom. A bar along (1,0,0)
        /// starts from (0,1,0).
        /// </summary>
        private StruXML.net.point_type_3d DetermineYAxis(AnalysisBar bar, double rotate, SavedData data,
            StruXML.net.beamtype type)
        {
            T3D.Point p1 = bar.Positions.First().Node.Position;
            T3D.Point p11 = new T3D.Point(p1.X, p1.Y, 0);
            T3D.Point p2 = bar.Positions.Last().Node.Position;
            T3D.Point p21 = new T3D.Point(p2.X, p2.Y, 0.0);

            T3D.Vector xAxis = new T3D.Vector(p2 - p1);
            xAxis.Normalize();

            T3D.Vector globalYAxis = new T3D.Vector(0, 1, 0);

            // The plan projections p11 and p21 coincide for a vertical bar, whose cross with Z
            // would vanish; such a bar keeps global Y.
            if (!T3D.Point.AreEqual(p11, p21) && type == StruXML.net.beamtype.B)
            {
                T3D.Vector upRight = new T3D.Vector(0, 0, 1).Cross(xAxis);
                upRight.Normalize();

                if (!T3D.Point.AreEqual(upRight, new T3D.Vector(0, 0, 0)))
                {
                    globalYAxis = upRight;
                }
            }

            // With FRONT and no offset, rotate is 0 and the angle is -π/2; with TOP it is -π.
            Point localY = T3D.MatrixFactory.Rotate(-(rotate + (Math.PI / 2)), xAxis) * globalYAxis;

            StruXML.net.point_type_3d localYY = new StruXML.net.point_type_3d();

            localYY.x = data.Saved(Accy.roundRadian(localY.X));
            localYY.y = data.Saved(Accy.roundRadian(localY.Y));
            localYY.z = data.Saved(Accy.roundRadian(localY.Z));

            return localYY;
        }

        /// <summary>
        /// Compares the material's family (concrete, steel or timber) with the family from the
        /// section's fdmat code. An unknown section family is always accepted. When the section
        /// family is known, only a matching material family passes. steelMade is filled from fdmat
        /// whenever both ids are found, even if the pair is then rejected.
        /// </summary>
        private bool ValidateMaterialSectionPair(PribeDex.Interop.MaterialMap.Material matDef,
            PribeDex.Interop.SectionMap.Section secDef, out StruXML.net.steelmadetype? steelMade)
        {
            steelMade = null;

            var ok = false;
            if (!materials.ContainsKey(matDef.Id))
            {
                evn.Invoke(unknowMaterialMappedEvent, matDef.Name);
                ok = true;
            }
            if (!sections.ContainsKey(secDef.Id))
            {
                evn.Invoke(unknownSectionMappedEvent, secDef.Name);
                ok = true;
            }
            // Here ok means that at least one lookup failed; the pair is accepted without a
            // compatibility check.
            if (ok)
            {
                return true;
            }
            var mat = materials[matDef.Id];
            var sec = sections[secDef.Id];

            bool compat = true;
            var sectionType = GetSecMatType(sec.fdmat, out steelMade);
            if (mat.Item is StruXML.net.material_typeConcrete)
            {
                if (sectionType == SecMatType.Steel || sectionType == SecMatType.Timber)
                {
                    compat = false;
                }
            }
            if (mat.Item is StruXML.net.material_typeSteel)
            {
                if (sectionType == SecMatType.Concrete || sectionType == SecMatType.Timber)
                {
                    compat = false;
                }
            }
            if (mat.Item is StruXML.net.material_typeTimber)
            {
                if (sectionType == SecMatType.Steel || sectionType == SecMatType.Concrete)
                {
                    compat = false;
                }
            }

            if (!compat)
            {
                evn.Invoke(incompatibleMaterialAndSectionEvent, matDef.Name, secDef.Name);
            }

            return compat;
        }

        private enum SecMatType { Unknown = 0, Steel, Concrete, Timber }

        /// <summary>
        /// The codes "0" to "2" are steel, with their made type; "3" is concrete and "4" is timber.
        /// Any other string, including null, gives Unknown with no made type.
        /// </summary>
        private SecMatType GetSecMatType(string fdmat, out StruXML.net.steelmadetype? steelMade)
        {
            steelMade = null;
            switch (fdmat)
            {
                case "0": steelMade = StruXML.net.steelmadetype.Hot_Rolled; return SecMatType.Steel;
                case "1": steelMade = StruXML.net.steelmadetype.Cold_Rolled; return SecMatType.Steel;
                case "2": steelMade = StruXML.net.steelmadetype.Welded; return SecMatType.Steel;
                case "3": return SecMatType.Concrete;
                case "4": return SecMatType.Timber;
            }
            return SecMatType.Unknown;
        }

        /// <summary>
        /// Any exception from the constructor is swallowed and null is returned, so callers must
        /// check the result.
        /// </summary>
        public static StruXMLExport Initialize(PribeDex.Interop.TeklaStruXMLSettings settings,
            PribeDex.Interop.MaterialMap matMap,
            PribeDex.Interop.SectionMap secMap,
            PribeDex.Interop.StruXML.net.database matDb,
            PribeDex.Interop.StruXML.net.database secDb,
            Standard standard)

        {
            try
            {
                return new StruXMLExport(settings, matMap, secMap, matDb, secDb, standard);
            }
            catch { }
            return null;
        }

        /// <summary>
        /// Only stores the arguments. The host connection fields are created by their initializers,
        /// and nothing is read from the host until SaveModel.
        /// </summary>
        private StruXMLExport(
            PribeDex.Interop.TeklaStruXMLSettings settings,
            PribeDex.Interop.MaterialMap matMap,
            PribeDex.Interop.SectionMap secMap,
            PribeDex.Interop.StruXML.net.database matDb,
            PribeDex.Interop.StruXML.net.database secDb,
            Standard standard)
        {
            this.settings = settings;
            this.matMap = matMap;
            this.secMap = secMap;
            this.matDb = matDb;
            this.secDb = secDb;
            this.standard = standard;
        }

        PribeDex.Interop.StruXML.net.material_type testMat;
        PribeDex.Interop.StruXML.net.complex_section_type testSec;

        /// <summary>
        /// Creates every list that the converters append to, except axes and storeys, which
        /// TransferGridPlane creates on first use. The guid stays empty until SaveModel reads it
        /// from the cache.
        /// </summary>
        private void InitStruXMLDatabase()
        {
            db = new StruXML.net.database();
            db.entities = new StruXML.net.databaseEntities();
            db.entities.bar = new List<StruXML.net.bar_type>();
            db.entities.slab = new List<StruXML.net.slab_type>();
            db.entities.advancedfem = new StruXML.net.databaseEntitiesAdvancedfem();
            db.entities.advancedfem.virtual_bar = new List<StruXML.net.virtual_bar_type>();
            db.entities.removed = new List<StruXML.net.removed_type>();

            db.materials = new StruXML.net.databaseMaterials();
            db.materials.material = new List<StruXML.net.material_type>();
            db.materials.complex_material = new List<StruXML.net.complex_material_type>();

            db.sections = new StruXML.net.databaseSections();
            db.sections.section = new List<StruXML.net.section_type>();
            db.sections.complex_section = new List<StruXML.net.complex_section_type>();

            db.end = new StruXML.net.empty_type();

            // The source names GarlaDor and the running program version.
            db.source_software = String.Format("{0} {1}", garlaDorText, global::GarlaDor.Internal.GarlaDorInfo.GetCurrentProgramVersion());
            db.struxml_version = struXMLVersion;

            db.guid = String.Empty;
            db.start_time = StruXML.net.database.AncientTime();
        }

        /// <summary>
        /// Rebuilt on every SaveModel; a null database or a null material list gives an empty
        /// dictionary, so every lookup then raises the unknown-material warning.
        /// </summary>
        void CollectMaterials()
        {
            materials = new Dictionary<string, StruXML.net.material_type>();
            if (matDb != null && matDb.materials != null && matDb.materials.material != null)
            {
                foreach (var material in matDb.materials.material)
                {
                    materials[material.guid] = material;
                }
            }
        }

        void CollectSections()
        {
            sections = new Dictionary<string, StruXML.net.section_type>();
            if (secDb != null && secDb.sections != null && secDb.sections.section != null)
            {
                foreach (var section in secDb.sections.section)
                {
                    sections[section.guid] = section;
                }
            }
        }

        /// <summary>
        /// All counters and lookup tables are rebuilt per call, but analysisModel and struXMLData
        /// keep state from earlier calls on the same instance.
        /// </summary>
        public bool SaveModel(string analysisModelName, string fileName, ProgressReport progressIn, EventReport evnIn, System.Threading.CancellationToken cancelToken)
        {
            // The delegates must be stored before anything else, because every converter and event
            // call below uses them.
            progress = progressIn;
            evn = evnIn;

            processed = 0;
            succeeded = 0;
            gridPlaneLabelMap.Clear();

            // Both the output database and the guid dictionaries must exist before any Convert
            // call adds to or reads from them.
            InitStruXMLDatabase();
            CollectMaterials();
            CollectSections();

            try
            {
                if (!teklaModel.GetConnectionStatus() || !teklaAnalysis.GetConnectionStatus())
                {
                    evn.Invoke(cannotCommunicateWithTekla);
                    return false;
                }

                AnalysisObjectEnumerator analyticalModelEnum = teklaAnalysis.GetAnalysisObjectSelector().GetAnalysisModels();

                while (analyticalModelEnum.MoveNext())
                {
                    if (analyticalModelEnum.Current is AnalysisModel)
                    {
                        AnalysisModel model = analyticalModelEnum.Current as AnalysisModel;

                        if (model.AnalysisModelName == analysisModelName)
                        {
                            analysisModel = model;
                            break;
                        }
                    }
                }

                if (analysisModel == null)
                {
                    evn.Invoke(analysisModelNotFound);
                    return false;
                }

                analysisModel.Select();

                string struXMLCachePath = AnalysisLink.GetAnalysisModelFolder(analysisModelName);
                // The cache is kept per model folder; ResetUsage lets SaveDeleted later pick out
                // entries that this run did not touch.
                struXMLData.Load(struXMLCachePath);
                struXMLData.ResetUsage();

                // A cached model with an empty or whitespace guid stops the export before any
                // object is converted.
                db.guid = struXMLData.GetGuid(analysisModel.ID.ID);
                if (string.IsNullOrWhiteSpace(db.guid))
                {
                    evn.Invoke(wrongGuidEvent);
                    return false;
                }
                var savedStandard = (Standard)struXMLData.StandardID;
                if (savedStandard != null && standard != savedStandard)
                {
                    evn.Invoke(standardsDifferentEvent, savedStandard.Display);
                }

                db.standard = GetStandard(standard);
                db.country = GetCountry(standard);

                // Item6 is GetStandard's fallback for unmapped codes and Item9 is GetCountry's
                // fallback. The export proceeds only if the standard is mapped and is either
                // Item5, code independent, or paired with a mapped country.
                if (db.standard == PribeDex.Interop.StruXML.net.standardtype.Item6 ||
                    (db.standard != PribeDex.Interop.StruXML.net.standardtype.Item5 && db.country == PribeDex.Interop.StruXML.net.eurocodetype.Item9))
                {
                    evn.Invoke(cantSetStandardEvent);
                    return false;
                }

                double dNoPart = 0.0;
                double nNo = 0.0;

                // The total covers parts and links, plus grid planes when SaveGrids is on.
                // Dividing by 100 turns nNo / dNoPart into a percentage. With 250 objects, dNoPart
                // is 2.5, and the 50th object reports 20.
                dNoPart = analysisModel.AnalysisParts.GetSize() + analysisModel.AnalysisNodeLinks.GetSize();
                if (settings.SaveGrids)
                {
                    global::GarlaDor.Model.ModelObjectSelector modelObjectSelector = teklaModel.GetModelObjectSelector();
                    if (modelObjectSelector != null)
                    {
                        global::GarlaDor.Model.ModelObjectEnumerator moe =
                            modelObjectSelector.GetAllObjectsWithType(global::GarlaDor.Model.ModelObject.ModelObjectEnum.GRIDPLANE);
                        dNoPart += moe != null ? moe.GetSize() : 0;
                    }
                }
                dNoPart = dNoPart / 100;

                foreach (AnalysisObject part in analysisModel.AnalysisParts)
                {
                    // A cancellation returns false before the cache or the file is saved, so
                    // nothing from this run is kept.
                    if (cancelToken.IsCancellationRequested)
                    {
                        return false;
                    }

                    // TransferPart adds to processed and succeeded itself; here only the progress
                    // step is counted.
                    TransferPart(part);

                    nNo = nNo + 1;
                    this.progress(nNo / dNoPart);
                }


                // Enumerated by hand so that a throwing Current can be caught per link and
                // skipped.
                AnalysisObjectEnumerator linkEnum = analysisModel.AnalysisNodeLinks;

                while (linkEnum.MoveNext())
                {
                    AnalysisObject link = null;
                    try
                    {
                        link = linkEnum.Current;
                    }
                    catch 
                    {
                        evn.Invoke(retrievingLinkFromTeklaFailed);
                        processed++;
                        continue;
                    }

                    if (cancelToken.IsCancellationRequested)
                    {
                        return false;
                    }

                    TransferLink(link);

                    nNo = nNo + 1;
                    this.progress(nNo / dNoPart);

                }

                if (settings.SaveGrids)
                {
                    global::GarlaDor.Model.ModelObjectSelector modelObjectSelector = teklaModel.GetModelObjectSelector();
                    if (modelObjectSelector != null)
                    {
                        global::GarlaDor.Model.ModelObjectEnumerator gridPlaneEnumerator =
                            modelObjectSelector.GetAllObjectsWithType(global::GarlaDor.Model.ModelObject.ModelObjectEnum.GRIDPLANE);

                        foreach (global::GarlaDor.Model.GridPlane gridPlane in gridPlaneEnumerator)
                        {
                            if (cancelToken.IsCancellationRequested)
                            {
                                return false;
                            }

                            TransferGridPlane(gridPlane);

                            nNo = nNo + 1;
                            this.progress(nNo / dNoPart);
                        }
                    }
                }

                // Cached objects that this export did not reach are written as removed.
                evn.Invoke(processingDeletedObjectsEvent);
                // Must run after all conversions, because only AdministrateExportData marks cache
                // entries as used.
                SaveDeleted();

                evn.Invoke(objectsProcessedEvent, processed, succeeded);
                db.end_time = DateTime.UtcNow;

                db.start_time = DateTime.UtcNow;

                // The cache is saved before the StruXML file, so the updated hashes, dates and
                // standard persist even if the file save fails.
                struXMLData.StandardID = standard.IDString;

                struXMLData.Save(struXMLCachePath);

                evn.Invoke(savingStruxmlFileEvent, fileName);

                if (db.Save(fileName) == false)
                {
                    evn.Invoke(savingStruxmlFileFailedEvent);
                    return false;
                }

                return true;
            }
            catch
            {
                evn.Invoke(exportProcedureCrashEvent);
            }

            return false;
        }

        /// <summary>
        /// Converts at most one primitive per analysis part: the first bar, or the first area if
        /// the part has no bar. processed still grows by the total count of bars and areas. Parts
        /// whose parent model object is not a Part are skipped without counting. Empty material or
        /// profile names on a bar are filled in from the parent part before mapping, which changes
        /// the bar object itself.
        /// </summary>
        private void TransferPart(AnalysisObject obj)
        {
            AnalysisPart part = obj as AnalysisPart;

            if (part == null)
            {
                return;
            }

            global::GarlaDor.Model.Part parentPart = GetParentPart(part);

            if (parentPart == null)
            {
                return;
            }

            int n = 0;
            // A part with one bar and one area counts as mixed, so moreThanOneAnalysisPrimitive is
            // sent for the bar that is converted.
            bool mix = part.AnalysisBars.Count + part.AnalysisAreas.Count > 1;

            processed += part.AnalysisBars.Count + part.AnalysisAreas.Count;

            foreach (global::GarlaDor.Analysis.AnalysisBar bar in part.AnalysisBars)
            {
                if (n > 0)
                {
                    break;
                }

                evn.Invoke(processingBarEvent, parentPart.Identifier.GUID.ToString().ToUpper(), bar.FatherObjectID.ID);
                if (mix)
                {
                    evn.Invoke(moreThanOneAnalysisPrimitive);
                }

                double rotation = GetRotation(parentPart.Position);

                if (bar.Material.Name == string.Empty)
                {
                    bar.Material.Name = parentPart.Material.MaterialString;
                }
                if (bar.ProfileStart.Name == string.Empty)
                {
                    bar.ProfileStart.Name = parentPart.Profile.ProfileString;
                }

                var b = Convert(part, bar, rotation);
                if (b != null)
                {
                    db.entities.bar.Add(b);
                    succeeded++;
                }
                n++;
            }

            foreach (global::GarlaDor.Analysis.AnalysisArea area in part.AnalysisAreas)
            {
                // A bar was already handled, so none of the part's areas are converted.
                if (n > 0)
                {
                    return;
                }

                evn.Invoke(processingAreaEvent, parentPart.Identifier.GUID.ToString().ToUpper(), area.FatherObjectID.ID);
                if (mix)
                {
                    evn.Invoke(moreThanOneAnalysisPrimitive);
                }

                var s = Convert(part, area);
                if (s != null)
                {
                    db.entities.slab.Add(s);
                    succeeded++;
                }
                n++;
            }
        }

        /// <summary>
        /// Objects that are not node links are ignored and not counted; a link whose conversion
        /// returns null counts as processed only.
        /// </summary>
        private void TransferLink(AnalysisObject obj)
        {
            AnalysisNodeLink nodeLink = obj as AnalysisNodeLink;

            if (nodeLink == null)
            {
                return;
            }

            evn.Invoke(processingLinkEvent, nodeLink.ID.ID);
            processed++;

            var vb =Convert(nodeLink);
            if (vb == null)
            {
                return;
            }
            db.entities.advancedfem.virtual_bar.Add(vb);
            succeeded++;
        }

        /// <summary>
        /// Vertical planes become axes and horizontal planes become storeys. Each is counted as
        /// succeeded only when its conversion returns non-null, and skew planes only report
        /// skewGridPlaneEvent. The axes and storeys lists are created on first use.
        /// </summary>
        private void TransferGridPlane(global::GarlaDor.Model.GridPlane gridPlane)
        {
            evn.Invoke(processingGridPlaneEvent, gridPlane.Identifier.ID);
            processed++;

            GridPlaneOrientation orientation = GetOrientation(gridPlane);

            switch (orientation)
            {
                case GridPlaneOrientation.Vertical:
                    StruXML.net.axis_type axis = ConvertToAxis(gridPlane);

                    if (axis != null)
                    {
                        if (db.entities.axes == null)
                        {
                            db.entities.axes = new List<StruXML.net.axis_type>();
                        }

                        db.entities.axes.Add(axis);
                        succeeded++;
                    }
                    else
                    {
                        // Unable to Transform Grid Plane into Struxml axis!
                    }
                    break;
                case GridPlaneOrientation.Horizontal:
                    StruXML.net.storey_type storey = ConvertToStorey(gridPlane);

                    if (storey != null)
                    {
                        if (db.entities.storeys == null)
                        {
                            db.entities.storeys = new List<StruXML.net.storey_type>();
                        }

                        db.entities.storeys.Add(storey);
                        succeeded++;
                    }
                    else
                    {
                        // Unable to transform Grid Plane into Struxml storey!
                    }
                    break;
                default:
                    // Unable to transform Grid Plane into Struxml axis or storey!
                    evn.Invoke(skewGridPlaneEvent);
                    break;
            }
        }

        /// <summary>
        /// Writes a removed record, stamped now, for each cache entry not marked used in this run
        /// that has a non-empty StruXML guid.
        /// </summary>
        private void SaveDeleted()
        {
            foreach (var teklaRemoved in struXMLData.GetNonUsed())
            {
                if (teklaRemoved.StruXMLGuid.HasValue && teklaRemoved.StruXMLGuid != System.Guid.Empty)
                {
                    StruXML.net.removed_type removed = new StruXML.net.removed_type();
                    removed.guid = teklaRemoved.StruXMLGuid.ToString();
                    removed.date = DateTime.UtcNow;
                    db.entities.removed.Add(removed);
                }
            }
        }

        /// <summary>
        /// Looks up the standard's Code; codes without an entry fall back to Item6, which SaveModel
        /// rejects.
        /// </summary>
        private StruXML.net.standardtype GetStandard(PribeDex.Interop.Standard standard)
        {
            StruXML.net.standardtype std = PribeDex.Interop.StruXML.net.standardtype.Item6;

            if (stdConv.ContainsKey(standard.Code))
            {
                std = stdConv[standard.Code];
            }

            return std;
        }

        /// <summary>
        /// Keyed by the Standard itself; standards without an entry fall back to Item9.
        /// </summary>
        private StruXML.net.eurocodetype GetCountry(PribeDex.Interop.Standard standard)
        {
            StruXML.net.eurocodetype cnt = PribeDex.Interop.StruXML.net.eurocodetype.Item9; // Use code independent as default.

            if (cntConv.ContainsKey(standard))
            {
                cnt = cntConv[standard];
            }

            return cnt;
        }

        static string garlaDorText = "GarlaDor";
        static string struXMLVersion = "01.00.000";

        /// <summary>
        /// Only the code-independent and Eurocode codes map; national Eurocode variants reach Item
        /// only if their Code matches Standard.Eurocode.Code.
        /// </summary>
        private static Dictionary<string, StruXML.net.standardtype> stdConv =
            new Dictionary<string, StruXML.net.standardtype>() 
        {
            { Standard.CodeIndependent.Code, StruXML.net.standardtype.Item5 }, 
            { Standard.Eurocode.Code,        StruXML.net.standardtype.Item }  
        };

        private static Dictionary<Standard, StruXML.net.eurocodetype> cntConv =
            new Dictionary<Standard, StruXML.net.eurocodetype>() 
        {
            { Standard.CodeIndependent, StruXML.net.eurocodetype.Item9 }, 
            { Standard.Eurocode,        StruXML.net.eurocodetype.Item },
            { Standard.EurocodeDE, StruXML.net.eurocodetype.Item7 },
            { Standard.EurocodeDK, StruXML.net.eurocodetype.Item2 },
            { Standard.EurocodeFI, StruXML.net.eurocodetype.Item5 },
            { Standard.EurocodeHU, StruXML.net.eurocodetype.Item1 },
            { Standard.EurocodeNO, StruXML.net.eurocodetype.Item4 },
            { Standard.EurocodeSE, StruXML.net.eurocodetype.Item3 },
            { Standard.EurocodePL, StruXML.net.eurocodetype.Item8 },
            { Standard.EurocodeUK, StruXML.net.eurocodetype.Item6 },
        };

        /// <summary>
        /// Returns null when the host finds no object for the part ID, or when the object is not a
        /// Part.
        /// </summary>
        private global::GarlaDor.Model.Part GetParentPart(AnalysisPart anaPart)
        {
            var modelObject = teklaModel.SelectModelObject(anaPart.PartID);

            if (modelObject == null)
            {
                return null;
            }

            return modelObject as global::GarlaDor.Model.Part;
        }

        /// <summary>
        /// Divides by 1000, so 2500 gives 2.5.
        /// </summary>
        double ToMeter(double lenInMM)
        {
            return lenInMM / 1000.0;
        }

        double ToRadian(double deg)
        {
            return deg / 180.0 * Math.PI;
        }

        /// <summary>
        /// Sets the base angle from the rotation enum: FRONT 0, TOP π/2, BACK π and BELOW 3π/2,
        /// with any other value giving 0. RotationOffset, converted by ToRadian, is then added; TOP
        /// with a zero offset gives π/2.
        /// </summary>
        double GetRotation(global::GarlaDor.Model.Position pos)
        {
            double rotation = 0.0;
            switch (pos.Rotation)
            {
                case global::GarlaDor.Model.Position.RotationEnum.FRONT:
                    rotation = 0;
                    break;
                case global::GarlaDor.Model.Position.RotationEnum.TOP:
                    rotation = Math.PI / 2.0;
                    break;
                case global::GarlaDor.Model.Position.RotationEnum.BACK:
                    rotation = Math.PI;
                    break;
                case global::GarlaDor.Model.Position.RotationEnum.BELOW:
                    rotation = Math.PI * 3 / 2;
                    break;
            }
            rotation += pos.RotationOffset.ToRadian();
            return rotation;
        }

        string Guid(global::GarlaDor.Identifier id)
        {
            if (teklaModel == null)
            {
                return string.Empty;
            }
            else
            {
                return teklaModel.GetGUIDByIdentifier(id);
            }
        }

        /// <summary>
        /// Returns the native definition of the first pair that FindForeign reports, or null when
        /// there is no map, no pair, or the first pair has no native side.
        /// </summary>
        private PribeDex.Interop.MaterialMap.Material GetMaterialDef(string foreignName)
        {
            if (matMap != null)
            {
                var pairs = matMap.FindForeign(foreignName, false);
                if (pairs.Count > 0 && pairs.First().Native != null)
                {
                    return pairs.First().Native;
                }
            }
            return null;
        }

        private PribeDex.Interop.SectionMap.Section GetSectionDef(string foreignName)
        {
            if (secMap != null)
            {
                var pairs = secMap.FindForeign(foreignName, false);
                if (pairs.Count > 0 && pairs.First().Native != null)
                {
                    return pairs.First().Native;
                }
            }
            return null;
        }
        /// <summary>
        /// Creates or updates the cache entry for an analysis object ID. A new entry gets the
        /// current date, a StruXMLGuid parsed from the host GUID of the identifier or a fresh
        /// random one if parsing fails, and the hash of data. An existing entry keeps its guid, and
        /// its date changes only when the hash differs. The entry is always marked used, so
        /// SaveDeleted will not report it.
        /// </summary>
        StruXMLData.AnalysisObjectData AdministrateExportData(global::GarlaDor.Identifier id, SavedData data, out bool unchanged)
        {
            unchanged = false;

            var h = data.GetHash();

            var analysisObjectData = struXMLData.GetData(id.ID);
            if (analysisObjectData == null)
            { // new objects, create data
                analysisObjectData = struXMLData.NewAnalysisObjectData(id.ID);
                analysisObjectData.Date = DateTime.UtcNow;
                System.Guid g;
                if (System.Guid.TryParse(teklaModel.GetGUIDByIdentifier(id), out g))
                {
                    analysisObjectData.StruXMLGuid = g;
                }
                else
                {
                    analysisObjectData.StruXMLGuid = System.Guid.NewGuid();
                }
                analysisObjectData.Hash = h;
            }
            else
            {
                // An equal hash keeps the old Date, so an object that has not changed keeps the
                // same last_change across exports.
                if (String.Compare(analysisObjectData.Hash, h) != 0)
                { // exported version differs from saved version
                    analysisObjectData.Hash = h;
                    analysisObjectData.Date = DateTime.UtcNow;
                }
                else
                {
                    unchanged = true;
                }
            }
            analysisObjectData.Used = true;

            return analysisObjectData;
        }

        /// <summary>
        /// idx indexes the Connectivity array; callers pass ConnectivityOrigin members cast to int.
        /// </summary>
        private static bool Convert(global::GarlaDor.Analysis.AnalysisConnectivity teklaCon, int idx)
        {
            // Only FREE gives false; FIXED, SPRING, PARTIAL_RELEASE and any unknown value are
            // treated as rigid.
            switch ((global::GarlaDor.Analysis.AnalysisConnectivity.ConnectivityEnum)teklaCon.Connectivity[idx])
            {
                case global::GarlaDor.Analysis.AnalysisConnectivity.ConnectivityEnum.CONNECTIVITY_FIXED:
                    return true;
                case global::GarlaDor.Analysis.AnalysisConnectivity.ConnectivityEnum.CONNECTIVITY_FREE:
                    return false;
                default: return true;
            }
        }

        /// <summary>
        /// Writes the start node first and the end node second, both in metres, as one straight
        /// edge.
        /// </summary>
        private StruXML.net.edge_type GetGeom(global::GarlaDor.Analysis.AnalysisNode start, global::GarlaDor.Analysis.AnalysisNode end, SavedData data)
        {
            StruXML.net.edge_type edge = new StruXML.net.edge_type();
            edge.point = new List<StruXML.net.point_type_3d>();
            edge.type = StruXML.net.edgetype.Item;

            edge.point.Add(this.Convert(start, data));
            edge.point.Add(this.Convert(end, data));

            return edge;
        }

        /// <summary>
        /// Converts a node position to metres; each coordinate goes through data, so moving a node
        /// changes the owner's hash.
        /// </summary>
        private StruXML.net.point_type_3d Convert(global::GarlaDor.Analysis.AnalysisNode node, SavedData data)
        {
            StruXML.net.point_type_3d p = new StruXML.net.point_type_3d();
            p.x = data.Saved(node.Position.X.ToMeter());
            p.y = data.Saved(node.Position.Y.ToMeter());
            p.z = data.Saved(node.Position.Z.ToMeter());
            return p;
        }

        private StruXML.net.point_type_3d ConvertPoint(global::GarlaDor.Geometry3d.Point point, SavedData data)
        {
            StruXML.net.point_type_3d p = new StruXML.net.point_type_3d();
            p.x = data.Saved(point.X.ToMeter());
            p.y = data.Saved(point.Y.ToMeter());
            p.z = data.Saved(point.Z.ToMeter());
            return p;
        }

        private StruXML.net.point_type_2d ConvertPointTo2D(global::GarlaDor.Geometry3d.Point point, SavedData data)
        {
            StruXML.net.point_type_2d p = new StruXML.net.point_type_2d();
            p.x = data.Saved(point.X.ToMeter());
            p.y = data.Saved(point.Y.ToMeter());
            return p;
        }

        /// <summary>
        /// Copies the components without any unit conversion, which suits the unit direction
        /// vectors passed in.
        /// </summary>
        static StruXML.net.point_type_3d ConvertVector(T3D.Vector vector, SavedData data)
        {
            StruXML.net.point_type_3d p = new StruXML.net.point_type_3d();
            p.x = data.Saved(vector.X);
            p.y = data.Saved(vector.Y);
            p.z = data.Saved(vector.Z);
            return p;
        }

        /// <summary>
        /// Euclidean length; a vector (3,4,0) gives 5.
        /// </summary>
        public static double Length(global::GarlaDor.Geometry3d.Vector self)
        {
            return Math.Sqrt(self.X * self.X + self.Y * self.Y + self.Z * self.Z);
        }

        /// <summary>
        /// The C# ^ operator is left-associative, so the expression is (X ^ Y) ^ UnitZ: the plane
        /// normal crossed with global Z. A normal along Z gives a length near 0, so the plane is
        /// horizontal. A normal lying flat gives a length near 1, so the plane is vertical.
        /// Anything in between is Arbitrary, and Unknown is never returned.
        /// </summary>
        GridPlaneOrientation GetOrientation(global::GarlaDor.Model.GridPlane gridPlane)
        {
            var vectorX = gridPlane.Plane.AxisX.ToVector3D().Unit;
            var vectorY = gridPlane.Plane.AxisY.ToVector3D().Unit;
            double norm = (vectorX ^ vectorY ^ PribeDex.Geometry.Vector3D.UnitZ).Length;
            if (norm < Accy.accLenM)
            {
                return GridPlaneOrientation.Horizontal;
            }
            if (norm >= (1.0 - Accy.accLenM))
            {
                return GridPlaneOrientation.Vertical;
            }
            return GridPlaneOrientation.Arbitrary;
        }

        enum GridPlaneOrientation
        {
            Vertical,
            Horizontal,
            Arbitrary,
            Unknown
        };

        /// <summary>
        /// Builds the axis line in plan from the plane origin minus the left extension, out to the
        /// origin plus AxisX plus the right extension. Both ends drop Z. The label, cut to its
        /// first 15 characters, becomes the prefix, and the id counts repeats of that label in this
        /// run.
        /// </summary>
        private StruXML.net.axis_type ConvertToAxis(global::GarlaDor.Model.GridPlane gridPlane)
        {
            StruXML.net.axis_type axis = new StruXML.net.axis_type()
            {
                action = StruXML.net.modification_type.Add,
                id_is_letter = false,
            };

            T3D.Vector x = gridPlane.Plane.AxisX.GetNormal();
            T3D.Vector y = gridPlane.Plane.AxisY.GetNormal();

            T3D.Point endPoint = gridPlane.Plane.Origin + gridPlane.Plane.AxisX + gridPlane.ExtensionRight * x;
            T3D.Point startPoint = gridPlane.Plane.Origin - gridPlane.ExtensionLeft * x;

            string teklaLabel = gridPlane.Label;
            if (teklaLabel.Length > 15)
            {
                teklaLabel = teklaLabel.Substring(0, 15);
            }

            // The labels "A", "A" and "B" get the ids 1, 2 and 1; the map is cleared at the start
            // of each SaveModel.
            int labelID = MapTeklaGridPlaneLabel(teklaLabel);

            SavedData data = new SavedData();
            axis.start_point = ConvertPointTo2D(startPoint, data);
            axis.end_point = ConvertPointTo2D(endPoint, data);
            axis.prefix = data.Saved(teklaLabel);
            axis.id = data.Saved(labelID);

            bool unchanged = false;
            var expData = AdministrateExportData(gridPlane.Identifier, data, out unchanged);
            axis.last_change = expData.Date.Value;
            axis.guid = expData.StruXMLGuid.ToString();

            return axis;
        }

        /// <summary>
        /// The storey's origin is the plane corner shifted by the left and below extensions. Its
        /// direction is the X and Y of the unit X axis. Its dimensions are the axis lengths from
        /// ToVector3D plus both extensions in each direction, converted by ToMeter. The full label
        /// is used as the name, without the 15-character cut applied to axes.
        /// </summary>
        private StruXML.net.storey_type ConvertToStorey(global::GarlaDor.Model.GridPlane gridPlane)
        {
            StruXML.net.storey_type storey = new StruXML.net.storey_type()
            {
                action = StruXML.net.modification_type.Add,
                direction = new StruXML.net.point_type_2d(),
            };

            T3D.Vector x = gridPlane.Plane.AxisX.GetNormal();
            T3D.Vector y = gridPlane.Plane.AxisY.GetNormal();

            T3D.Point origo = gridPlane.Plane.Origin - gridPlane.ExtensionLeft * x - gridPlane.ExtensionBelow * y;

            PribeDex.Geometry.Vector3D vx = gridPlane.Plane.AxisX.ToVector3D();
            PribeDex.Geometry.Vector3D vy = gridPlane.Plane.AxisY.ToVector3D();

            double lenx = vx.Length + gridPlane.ExtensionLeft.ToMeter() + gridPlane.ExtensionRight.ToMeter();
            double leny = vy.Length + gridPlane.ExtensionAbove.ToMeter() + gridPlane.ExtensionBelow.ToMeter();

            SavedData data = new SavedData();
            storey.origo = ConvertPoint(origo, data);
            storey.direction.x = data.Saved(x.X);
            storey.direction.y = data.Saved(x.Y);
            storey.dimension_x = data.Saved(lenx);
            storey.dimension_y = data.Saved(leny);
            storey.name = data.Saved(gridPlane.Label);

            bool unchanged = false;
            var expData = AdministrateExportData(gridPlane.Identifier, data, out unchanged);
            storey.last_change = expData.Date.Value;
            storey.guid = expData.StruXMLGuid.ToString();

            return storey;
        }

        private int MapTeklaGridPlaneLabel(string label)
        {
            if (!gridPlaneLabelMap.ContainsKey(label))
            {
                gridPlaneLabelMap[label] = 0;
            }

            // The compound assignment stores the incremented count and also returns it.
            return gridPlaneLabelMap[label] += 1;
        }

        /// <summary>
        /// Builds a virtual bar named after the link ID, running from the start node to the end
        /// node. Its local y comes from the link's coordinate system, and it gets the same constant
        /// for AE, I1E, I2E and ItG. Its guid and date come from the export cache like every other
        /// entity.
        /// </summary>
        private StruXML.net.virtual_bar_type Convert(global::GarlaDor.Analysis.AnalysisNodeLink link)
        {
            StruXML.net.virtual_bar_type vb = new StruXML.net.virtual_bar_type()
                {
                    action = StruXML.net.modification_type.Add
                };

            SavedData data = new SavedData();
            vb.name = data.Saved(String.Format("TeklaID:{0}", link.ID.ID));
            vb.edge = GetGeom(link.StartNode, link.EndNode, data);
            vb.localy = ConvertVector(link.CoordinateSystem.AxisY, data);

            T3D.Vector axisZ = T3D.Vector.Cross(link.CoordinateSystem.AxisX, link.CoordinateSystem.AxisY);

            vb.connectivity = GetVirtaulBarConnectivity(link, data);

            vb.AE = data.Saved(10000000.0);
            vb.I1E = data.Saved(10000000.0);
            vb.I2E = data.Saved(10000000.0);
            vb.ItG = data.Saved(10000000.0);

            bool unchanged = false;
            var expData = AdministrateExportData(link.ID, data, out unchanged);
            vb.last_change = expData.Date.Value;
            vb.guid = expData.StruXMLGuid.ToString();

            return vb;
        }

        /// <summary>
        /// The first entry is the start connectivity and the second the end, matching the edge
        /// order in GetGeom. As for bars, the y fields read the Z index and the z fields read the Y
        /// index.
        /// </summary>
        private List<StruXML.net.connectivity_type> GetVirtaulBarConnectivity(global::GarlaDor.Analysis.AnalysisNodeLink link, SavedData data)
        {
            List<StruXML.net.connectivity_type> connections = new List<StruXML.net.connectivity_type>();

            StruXML.net.connectivity_type con1 = new StruXML.net.connectivity_type();
            connections.Add(con1);
            StruXML.net.connectivity_type con2 = new StruXML.net.connectivity_type();
            connections.Add(con2);

            var connStart = link.StartConnectivity;

            con1.m_x = data.Saved(Convert(connStart, (int)ConnectivityOrigin.DX));
            con1.m_y = data.Saved(Convert(connStart, (int)ConnectivityOrigin.DZ));
            con1.m_z = data.Saved(Convert(connStart, (int)ConnectivityOrigin.DY));
            con1.r_x = data.Saved(Convert(connStart, (int)ConnectivityOrigin.RX));
            con1.r_y = data.Saved(Convert(connStart, (int)ConnectivityOrigin.RZ));
            con1.r_z = data.Saved(Convert(connStart, (int)ConnectivityOrigin.RY));

            var connEnd = link.EndConnectivity;
            con2.m_x = data.Saved(Convert(connEnd, (int)ConnectivityOrigin.DX));
            con2.m_y = data.Saved(Convert(connEnd, (int)ConnectivityOrigin.DZ));
            con2.m_z = data.Saved(Convert(connEnd, (int)ConnectivityOrigin.DY));
            con2.r_x = data.Saved(Convert(connEnd, (int)ConnectivityOrigin.RX));
            con2.r_y = data.Saved(Convert(connEnd, (int)ConnectivityOrigin.RZ));
            con2.r_z = data.Saved(Convert(connEnd, (int)ConnectivityOrigin.RY));

            return connections;
        }


        #region Not using

        /// <summary>
        /// Builds a rectangular concrete section once and caches it in testSec. The outline spans
        /// -0.1 to 0.1 in x and -0.15 to 0.15 in y. It also adds a complex section that refers to
        /// it at pos 0 and at pos 1 with zero eccentricity. Later calls just return the cached
        /// guid. Both objects are appended to db, so db must already exist.
        /// </summary>
        private string TestSection()
        {
            if (testSec != null)
            {
                return testSec.guid;
            }
            StruXML.net.section_type sec = new StruXML.net.section_type();
            sec = new StruXML.net.section_type();
            sec.guid = StruXML.net.database.NewGuid();
            sec.last_change = StruXML.net.database.AncientTime();
            sec.action = StruXML.net.modification_type.Add;
            sec.name = "Concrete sections, Rectangle, 200x400";
            sec.type = StruXML.net.sectiontype.R;
            sec.fdmat = "3";
            sec.fd_name_code = "Concrete sections";
            sec.fd_name_type = "Rectangle";
            sec.fd_name_size = "200x400";
            StruXML.net.point_type_3d kip1 = new StruXML.net.point_type_3d();
            kip1.x = -0.1; kip1.y = -0.15; kip1.z = 0.0;
            StruXML.net.point_type_3d kip2 = new StruXML.net.point_type_3d();
            kip2.x = 0.1; kip2.y = -0.15; kip2.z = 0.0;
            StruXML.net.point_type_3d kip3 = new StruXML.net.point_type_3d();
            kip3.x = 0.1; kip3.y = 0.15; kip3.z = 0.0;
            StruXML.net.point_type_3d kip4 = new StruXML.net.point_type_3d();
            kip4.x = -0.1; kip4.y = 0.15; kip4.z = 0.0;
            StruXML.net.point_type_3d p1 = new StruXML.net.point_type_3d();
            p1.x = -0.1; p1.y = -0.15; p1.z = 0.0;
            StruXML.net.point_type_3d p2 = new StruXML.net.point_type_3d();
            p2.x = 0.1; p2.y = -0.15; p2.z = 0.0;
            StruXML.net.point_type_3d p3 = new StruXML.net.point_type_3d();
            p3.x = 0.1; p3.y = 0.15; p3.z = 0.0;
            StruXML.net.point_type_3d p4 = new StruXML.net.point_type_3d();
            p4.x = -0.1; p4.y = 0.15; p4.z = 0.0;
            StruXML.net.edge_type edge1 = new StruXML.net.edge_type();
            edge1.type = StruXML.net.edgetype.Item;
            edge1.point = new List<StruXML.net.point_type_3d>();
            // The four edges run around the corners kip1 to kip4 and back to kip1, each with its
            // own normal vector.
            edge1.point.Add(kip1);
            edge1.point.Add(kip2);
            edge1.normal = new StruXML.net.point_type_3d();
            edge1.normal.x = 0.0; edge1.normal.y = 1.0; edge1.normal.z = 0.0;
            StruXML.net.edge_type edge2 = new StruXML.net.edge_type();
            edge2.type = StruXML.net.edgetype.Item;
            edge2.point = new List<StruXML.net.point_type_3d>();
            edge2.point.Add(kip2);
            edge2.point.Add(kip3);
            edge2.normal = new StruXML.net.point_type_3d();
            edge2.normal.x = -1.0; edge2.normal.y = 0.0; edge2.normal.z = 0.0;
            StruXML.net.edge_type edge3 = new StruXML.net.edge_type();
            edge3.type = StruXML.net.edgetype.Item;
            edge3.point = new List<StruXML.net.point_type_3d>();
            edge3.point.Add(kip3);
            edge3.point.Add(kip4);
            edge3.normal = new StruXML.net.point_type_3d();
            edge3.normal.x = 0.0; edge3.normal.y = -1.0; edge3.normal.z = 0.0;
            StruXML.net.edge_type edge4 = new StruXML.net.edge_type();
            edge4.type = StruXML.net.edgetype.Item;
            edge4.point = new List<StruXML.net.point_type_3d>();
            edge4.point.Add(kip4);
            edge4.point.Add(kip1);
            edge4.normal = new StruXML.net.point_type_3d();
            edge4.normal.x = 1.0; edge4.normal.y = 0.0; edge4.normal.z = 0.0;

            sec.region_group = new StruXML.net.region_group_type();
            sec.region_group.region = new List<StruXML.net.region_type>();
            StruXML.net.region_type reg1 = new StruXML.net.region_type();
            sec.region_group.region.Add(reg1);
            reg1.contour = new List<StruXML.net.contour_type>();
            StruXML.net.contour_type con1 = new StruXML.net.contour_type();
            reg1.contour.Add(con1);
            con1.edge = new List<StruXML.net.edge_type>();
            con1.edge.Add(edge1);
            con1.edge.Add(edge2);
            con1.edge.Add(edge3);
            con1.edge.Add(edge4);

            db.sections.section.Add(sec);

            testSec = new StruXML.net.complex_section_type();
            testSec.section = new List<StruXML.net.complex_section_typeSection>();
            testSec.guid = StruXML.net.database.NewGuid();
            testSec.last_change = StruXML.net.database.AncientTime();

            StruXML.net.complex_section_typeSection comp1 = new StruXML.net.complex_section_typeSection();
            comp1.guid = sec.guid;
            comp1.pos = 0.0;
            comp1.ecc = new StruXML.net.point_type_3d();
            comp1.ecc.x = 0.0;
            comp1.ecc.y = 0.0;
            comp1.ecc.z = 0.0;
            comp1.end = new StruXML.net.empty_type();

            testSec.section.Add(comp1);

            StruXML.net.complex_section_typeSection comp2 = new StruXML.net.complex_section_typeSection();
            comp2.guid = sec.guid;
            comp2.pos = 1.0;
            comp2.ecc = new StruXML.net.point_type_3d();
            comp2.ecc.x = 0.0;
            comp2.ecc.y = 0.0;
            comp2.ecc.z = 0.0;
            comp2.end = new StruXML.net.empty_type();

            testSec.section.Add(comp2);

            db.sections.complex_section.Add(testSec);

            return testSec.guid;
        }

        /// <summary>
        /// Creates one concrete material with fixed values, adds it to db and caches it; later
        /// calls return the same guid.
        /// </summary>
        private string TestMaterial()
        {
            if (testMat != null)
            {
                return testMat.guid;
            }
            testMat = new StruXML.net.material_type();

            testMat.guid = StruXML.net.database.NewGuid();
            testMat.last_change = StruXML.net.database.AncientTime();
            testMat.action = StruXML.net.modification_type.Add;
            testMat.standard = StruXML.net.standardtype.Item;
            testMat.country = StruXML.net.eurocodetype.Item;
            testMat.name = "C25/30";

            StruXML.net.material_typeConcrete concrete = new StruXML.net.material_typeConcrete();
            testMat.Item = concrete;
            concrete.Fck = 25;
            concrete.Fctk = 1.8;
            concrete.Fctm = 2.6;
            concrete.Ecm = 31000;
            concrete.gammaC_0 = 1.5;
            concrete.gammaC_1 = 1.2;
            concrete.gammaCE = 1.2;
            concrete.gammaS_0 = 1.15;
            concrete.gammaS_1 = 1.0;
            concrete.alfaCc = 1.0;
            concrete.alfaCt = 1.0;
            // The design values are the characteristic ones divided by the partial factors: 25 /
            // 1.5 gives 16.67 and 25 / 1.2 gives 20.83. Likewise Fctd is 1.8 / 1.5 = 1.2 and 1.8 /
            // 1.2 = 1.5, and Ecd is 31000 / 1.5 and 31000 / 1.2.
            concrete.Fcd_0 = 16.6666666666667;
            concrete.Fcd_1 = 20.8333333333333;
            concrete.Fctd_0 = 1.2;
            concrete.Fctd_1 = 1.5;
            concrete.Ecd_0 = 20666.6666666667;
            concrete.Ecd_1 = 25833.3333333333;
            concrete.Epsc3 = 0.00175;
            concrete.Epscu3 = 0.0035;
            concrete.environment = "0";
            concrete.creep = 0;
            concrete.shrinkage = 0;
            concrete.nu = 0.2;
            concrete.alfa = 0.00001;

            db.materials.material.Add(testMat);

            return testMat.guid;
        }

        #endregion
    }
}
