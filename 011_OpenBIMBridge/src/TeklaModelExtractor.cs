/*
 * Walks the connected model and builds a ModelExportData snapshot of its parts, bolt groups,
 * assemblies, welds, cut planes and fittings. ExtractAll asks the selector for all objects of six
 * types: each part becomes a StructuralObject and also leads to its assembly, welds and booleans,
 * while each bolt group becomes a BoltGroupData. Assemblies, welds and booleans can be reached
 * from several parts, so ExtractAll keeps one ID set for each and the helpers skip IDs already
 * seen. Failures are caught per run, per object and per helper and recorded in a shared error
 * list, so the run continues and the result may be partial.
 */
using System;
using System.Collections.Generic;
using GarlaDor.Geometry3d;
using GarlaDor.Model;

namespace OpenBIM.Bridge
{
    public class TeklaModelExtractor
    {
        private Model _model;
        /// <summary>
        /// Shared by all helpers for the extractor's lifetime and copied into the result at the end
        /// of ExtractAll.
        /// </summary>
        private List<string> _errors = new List<string>();

        public TeklaModelExtractor()
        {
            _model = new Model();
        }

        public ModelExportData ExtractAll()
        {
            var data = new ModelExportData();

            try
            {
                // When disconnected, the result carries only the status and this error, and
                // data.Errors is replaced by the shared list itself rather than a copy.
                if (!_model.GetConnectionStatus())
                {
                    data.ConnectionStatus = "Disconnected";
                    _errors.Add("Failed to connect to GarlaDor.");
                    data.Errors = _errors;
                    return data;
                }

                data.ConnectionStatus = "Connected";

                // Read Project Info
                var metaMan = new TeklaMetadataManager();
                // Read before the object walk; if it throws, the walk is skipped and the outer
                // catch records the message.
                data.ProjectInfo = metaMan.ReadProjectInfo(_model);

                var selector = _model.GetModelObjectSelector();
                // Three part types and three bolt group types; the loop matches them only as Part
                // or BoltGroup.
                var types = new Type[]
                {
                    typeof(Beam),
                    typeof(PolyBeam),
                    typeof(ContourPlate),
                    typeof(BoltArray),
                    typeof(BoltCircle),
                    typeof(BoltXYList)
                };

                var enumerator = selector.GetAllObjectsWithType(types);

                // Each set lives for one ExtractAll call and is shared across all parts, so an
                // assembly with a main part and three secondaries is reached up to four times but
                // recorded once.
                var processedAssemblies = new HashSet<int>();
                var processedWelds = new HashSet<int>();
                var processedBooleans = new HashSet<int>();

                while (enumerator.MoveNext())
                {
                    // A failure on one object is logged and the loop moves on to the next object.
                    try
                    {
                        var obj = enumerator.Current;

                        if (obj is Part part)
                        {
                            // Extract Assembly hierarchy
                            ExtractAssemblyHierarchy(part, data.Assemblies, processedAssemblies);

                            // The checks run in this order and the first match wins; a part that
                            // matches none of them still has its assembly and connections
                            // extracted but gets no StructuralObject.
                            if (part is Beam beam)
                            {
                                data.StructuralObjects.Add(ExtractBeam(beam));
                            }
                            else if (part is PolyBeam polyBeam)
                            {
                                data.StructuralObjects.Add(ExtractPolyBeam(polyBeam));
                            }
                            else if (part is ContourPlate plate)
                            {
                                data.StructuralObjects.Add(ExtractContourPlate(plate));
                            }

                            // Extract Connections & Attachments
                            ExtractPartConnections(part, data, processedWelds, processedBooleans);
                        }
                        else if (obj is BoltGroup boltGroup)
                        {
                            data.BoltGroups.Add(ExtractBoltGroup(boltGroup));
                        }
                    }
                    catch (Exception ex)
                    {
                        _errors.Add($"Error extracting object: {ex.Message}");
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when the connection check, project info or the selector fails; whatever
                // was gathered before is kept.
                _errors.Add($"Error during extraction: {ex.Message}");
            }

            // On the connected path data.Errors is still its own list here, so the shared messages
            // are appended to it.
            data.Errors.AddRange(_errors);
            return data;
        }

        /// <summary>
        /// Records the part's assembly once, with its main part, secondaries and direct
        /// sub-assemblies as IDs only; it does not descend into the sub-assemblies.
        /// </summary>
        private void ExtractAssemblyHierarchy(Part part, List<AssemblyData> assemblies, HashSet<int> processed)
        {
            try
            {
                var assembly = part.GetAssembly();
                if (assembly != null && !processed.Contains(assembly.Identifier.ID))
                {
                    // The ID is marked before the record is built, so if building throws, the
                    // assembly is not retried from its other parts and stays absent from the
                    // output.
                    processed.Add(assembly.Identifier.ID);

                    var assemblyData = new AssemblyData
                    {
                        Id = assembly.Identifier.ID,
                        GUID = assembly.Identifier.GUID.ToString(),
                        AssemblyMark = assembly.AssemblyNumber.Prefix + assembly.AssemblyNumber.StartNumber.ToString(),
                        Type = assembly.GetAssemblyType().ToString()
                    };

                    // MainPartId stays 0 when there is no main part.
                    var mainPart = assembly.GetMainPart();
                    if (mainPart != null)
                        assemblyData.MainPartId = mainPart.Identifier.ID;

                    var secondaries = assembly.GetSecondaries();
                    if (secondaries != null)
                    {
                        foreach (ModelObject sec in secondaries)
                        {
                            assemblyData.SecondaryIds.Add(sec.Identifier.ID);
                        }
                    }

                    var subAssemblies = assembly.GetSubAssemblies();
                    if (subAssemblies != null)
                    {
                        // The foreach casts each entry to Assembly; an entry of another type
                        // throws and is logged by the catch below.
                        foreach (Assembly subAss in subAssemblies)
                        {
                            assemblyData.SubAssemblyIds.Add(subAss.Identifier.ID);
                        }
                    }

                    assemblies.Add(assemblyData);
                }
            }
            catch (Exception ex)
            {
                _errors.Add($"Error extracting assembly for part {part.Identifier.ID}: {ex.Message}");
            }
        }

        /// <summary>
        /// Collects the welds and booleans of one part using the shared sets, so a weld that both
        /// of its parts report is exported once.
        /// </summary>
        private void ExtractPartConnections(Part part, ModelExportData data, HashSet<int> processedWelds, HashSet<int> processedBooleans)
        {
            try
            {
                // Welds
                var weldEnumerator = part.GetWelds();
                while (weldEnumerator.MoveNext())
                {
                    if (weldEnumerator.Current is Weld weld && !processedWelds.Contains(weld.Identifier.ID))
                    {
                        processedWelds.Add(weld.Identifier.ID);
                        // A missing main or secondary object is stored as ID 0.
                        data.Welds.Add(new WeldData
                        {
                            Id = weld.Identifier.ID,
                            GUID = weld.Identifier.GUID.ToString(),
                            MainPartId = weld.MainObject != null ? weld.MainObject.Identifier.ID : 0,
                            SecondaryPartId = weld.SecondaryObject != null ? weld.SecondaryObject.Identifier.ID : 0,
                            SizeAbove = weld.SizeAbove,
                            SizeBelow = weld.SizeBelow,
                            TypeAbove = weld.TypeAbove.ToString(),
                            ShopWeld = weld.ShopWeld
                        });
                    }
                }

                // Booleans (Cuts and Fittings)
                var booleanEnumerator = part.GetBooleans();
                while (booleanEnumerator.MoveNext())
                {
                    var booleanObj = booleanEnumerator.Current;
                    // A boolean is marked as seen even when it is neither a cut plane nor a
                    // fitting; such booleans are not exported.
                    if (!processedBooleans.Contains(booleanObj.Identifier.ID))
                    {
                        processedBooleans.Add(booleanObj.Identifier.ID);

                        // Determine if it's a CutPlane or a Fitting
                        if (booleanObj is CutPlane cutPlane)
                        {
                            // FatherId is the part being scanned. The plane axes are vectors, so
                            // their components are copied into a Point only to reuse the Point3D
                            // constructor.
                            data.CutPlanes.Add(new CutPlaneData
                            {
                                Id = cutPlane.Identifier.ID,
                                FatherId = ((Part)part).Identifier.ID,
                                Origin = new Point3D(cutPlane.Plane.Origin),
                                AxisX = new Point3D(new Point(cutPlane.Plane.AxisX.X, cutPlane.Plane.AxisX.Y, cutPlane.Plane.AxisX.Z)),
                                AxisY = new Point3D(new Point(cutPlane.Plane.AxisY.X, cutPlane.Plane.AxisY.Y, cutPlane.Plane.AxisY.Z))
                            });
                        }
                        else if (booleanObj is Fitting fitting)
                        {
                            data.Fittings.Add(new FittingData
                            {
                                Id = fitting.Identifier.ID,
                                FatherId = ((Part)part).Identifier.ID,
                                Origin = new Point3D(fitting.Plane.Origin),
                                AxisX = new Point3D(new Point(fitting.Plane.AxisX.X, fitting.Plane.AxisX.Y, fitting.Plane.AxisX.Z)),
                                AxisY = new Point3D(new Point(fitting.Plane.AxisY.X, fitting.Plane.AxisY.Y, fitting.Plane.AxisY.Z))
                            });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _errors.Add($"Error extracting connections for part {part.Identifier.ID}: {ex.Message}");
            }
        }

        /// <summary>
        /// ObjectType is "Column" only for the COLUMN beam type and "Beam" for every other type,
        /// while BeamType keeps the raw enum name.
        /// </summary>
        private StructuralObject ExtractBeam(Beam beam)
        {
            var obj = new StructuralObject
            {
                Id = beam.Identifier.ID,
                GUID = beam.Identifier.GUID.ToString(),
                ObjectType = beam.Type == Beam.BeamTypeEnum.COLUMN ? "Column" : "Beam",
                Name = beam.Name,
                Profile = beam.Profile.ProfileString,
                Material = beam.Material.MaterialString,
                Class = beam.Class,
                Finish = beam.Finish,
                StartPoint = new Point3D(beam.StartPoint),
                EndPoint = new Point3D(beam.EndPoint),
                PartNumber = beam.PartNumber.Prefix + beam.PartNumber.StartNumber.ToString(),
                AssemblyNumber = beam.AssemblyNumber.Prefix + beam.AssemblyNumber.StartNumber.ToString(),
                BeamType = beam.Type.ToString(),
                PartMark = beam.GetPartMark()
            };

            // phase starts at 0, which is what is stored unless the report call writes a value.
            // Length below is the straight distance between the end points, e.g. (0,0,0) to
            // (3000,4000,0) gives 5000.
            int phase = 0;
            beam.GetReportProperty("PHASE", ref phase);
            obj.Phase = phase;

            // Calculate length
            obj.Length = Distance.PointToPoint(beam.StartPoint, beam.EndPoint);

            return obj;
        }

        /// <summary>
        /// Poly beams carry their path as contour points, so StartPoint and EndPoint stay null and
        /// Length comes from the LENGTH report property instead of two points.
        /// </summary>
        private StructuralObject ExtractPolyBeam(PolyBeam polyBeam)
        {
            var obj = new StructuralObject
            {
                Id = polyBeam.Identifier.ID,
                GUID = polyBeam.Identifier.GUID.ToString(),
                ObjectType = "PolyBeam",
                Name = polyBeam.Name,
                Profile = polyBeam.Profile.ProfileString,
                Material = polyBeam.Material.MaterialString,
                Class = polyBeam.Class,
                Finish = polyBeam.Finish,
                PartNumber = polyBeam.PartNumber.Prefix + polyBeam.PartNumber.StartNumber.ToString(),
                AssemblyNumber = polyBeam.AssemblyNumber.Prefix + polyBeam.AssemblyNumber.StartNumber.ToString(),
                PartMark = polyBeam.GetPartMark(),
                ContourPoints = new List<Point3D>()
            };

            int phase = 0;
            polyBeam.GetReportProperty("PHASE", ref phase);
            obj.Phase = phase;

            // Stays 0 unless the report property call writes a value.
            double length = 0;
            polyBeam.GetReportProperty("LENGTH", ref length);
            obj.Length = length;

            // Contours
            foreach (ContourPoint cp in polyBeam.Contour.ContourPoints)
            {
                // Points are copied in contour order.
                obj.ContourPoints.Add(new Point3D(cp));
            }

            return obj;
        }

        /// <summary>
        /// Contour plates get a contour and a Thickness but no Length or end points.
        /// </summary>
        private StructuralObject ExtractContourPlate(ContourPlate plate)
        {
            var obj = new StructuralObject
            {
                Id = plate.Identifier.ID,
                GUID = plate.Identifier.GUID.ToString(),
                ObjectType = "ContourPlate",
                Name = plate.Name,
                Profile = plate.Profile.ProfileString,
                Material = plate.Material.MaterialString,
                Class = plate.Class,
                Finish = plate.Finish,
                PartNumber = plate.PartNumber.Prefix + plate.PartNumber.StartNumber.ToString(),
                AssemblyNumber = plate.AssemblyNumber.Prefix + plate.AssemblyNumber.StartNumber.ToString(),
                PartMark = plate.GetPartMark(),
                ContourPoints = new List<Point3D>()
            };

            int phase = 0;
            plate.GetReportProperty("PHASE", ref phase);
            obj.Phase = phase;

            double thickness = 0;
            // Thickness is read from the PROFILE.WIDTH report property and stays 0 unless the call
            // writes a value.
            plate.GetReportProperty("PROFILE.WIDTH", ref thickness);
            obj.Thickness = thickness;

            // Contours
            foreach (ContourPoint cp in plate.Contour.ContourPoints)
            {
                obj.ContourPoints.Add(new Point3D(cp));
            }

            return obj;
        }

        /// <summary>
        /// Copies the group's settings and the IDs of the parts it joins, using 0 for a missing
        /// part; the per-bolt positions are read in their own try, so a failure there keeps the
        /// rest of the group and only logs an error.
        /// </summary>
        private BoltGroupData ExtractBoltGroup(BoltGroup boltGroup)
        {
            var data = new BoltGroupData
            {
                Id = boltGroup.Identifier.ID,
                GUID = boltGroup.Identifier.GUID.ToString(),
                BoltSize = boltGroup.BoltSize,
                Standard = boltGroup.BoltStandard,
                Type = boltGroup.BoltType.ToString(),
                Tolerance = boltGroup.Tolerance,
                FirstPosition = new Point3D(boltGroup.FirstPosition),
                SecondPosition = new Point3D(boltGroup.SecondPosition),
                ThreadInMaterial = boltGroup.ThreadInMaterial.ToString()
            };

            if (boltGroup.PartToBoltTo != null)
                data.PartToBoltToId = boltGroup.PartToBoltTo.Identifier.ID;
            if (boltGroup.PartToBeBolted != null)
                data.PartToBeBoltedId = boltGroup.PartToBeBolted.Identifier.ID;

            // Get individual positions
            try
            {
                var positions = boltGroup.BoltPositions;
                if (positions != null)
                {
                    // The foreach casts each position to Point before copying it.
                    foreach (Point pt in positions)
                    {
                        data.Positions.Add(new Point3D(pt));
                    }
                }
            }
            catch (Exception ex)
            {
                _errors.Add($"Error extracting bolt positions for {boltGroup.Identifier.ID}: {ex.Message}");
            }

            return data;
        }
    }
}
