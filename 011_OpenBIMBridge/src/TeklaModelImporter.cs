/*
 * Builds model parts from a JSON export file, then attaches fittings, cut planes, welds and bolt
 * groups to them. Each structural object becomes a contour plate, column or beam. Parts whose
 * Insert succeeds are recorded in a map keyed by the object's Id from the JSON. The later passes
 * look up their parent parts in that map, so they must run after every part has been created, and
 * any entry that refers to an unmapped Id is skipped silently. All changes are committed once at
 * the end, and any exception is logged and gives false.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using GarlaDor.Geometry3d;
using GarlaDor.Model;

namespace OpenBIM.Bridge
{
    public class TeklaModelImporter
    {
        public bool ImportFromJson(string jsonPath, Model model)
        {
            try
            {
                string jsonContent = File.ReadAllText(jsonPath);
                // This uses default serializer options, so JSON property names are matched
                // case-sensitively unless attributes on the data types say otherwise.
                var data = JsonSerializer.Deserialize<ModelExportData>(jsonContent);
                // A missing document or missing StructuralObjects list returns false before
                // anything is inserted or committed.
                if (data == null || data.StructuralObjects == null) return false;

                // Map of Graph ID to Tekla Part object
                Dictionary<int, Part> partsMap = new Dictionary<int, Part>();

                foreach (var obj in data.StructuralObjects)
                {
                    Part createdPart = null;

                    // A "ContourPlate" entry with a null or empty point list is not skipped. It
                    // falls through to the last branch and is created as a beam, just as any
                    // unrecognised ObjectType is.
                    if (obj.ObjectType == "ContourPlate" && obj.ContourPoints != null && obj.ContourPoints.Count > 0)
                    {
                        var plate = new ContourPlate();
                        plate.Name = obj.Name ?? "PLATE";
                        plate.Profile.ProfileString = obj.Profile ?? "PL10";
                        plate.Material.MaterialString = obj.Material ?? "S355JR";
                        plate.Class = obj.Class ?? "1";

                        foreach (var cp in obj.ContourPoints)
                        {
                            plate.AddContourPoint(new ContourPoint(new Point(cp.X, cp.Y, cp.Z), null));
                        }

                        if (plate.Insert())
                        {
                            createdPart = plate;
                        }
                    }
                    else if (obj.ObjectType == "Column")
                    {
                        // Null name, profile, material or class fields fall back to fixed defaults
                        // here, as they do in the other two branches.
                        var column = new Beam(Beam.BeamTypeEnum.COLUMN);
                        column.Name = obj.Name ?? "COLUMN";
                        column.Profile.ProfileString = obj.Profile ?? "HEA300";
                        column.Material.MaterialString = obj.Material ?? "S355JR";
                        column.Class = obj.Class ?? "1";

                        // A missing StartPoint or EndPoint leaves that end at whatever value a new
                        // Beam starts with.
                        if (obj.StartPoint != null)
                            column.StartPoint = new Point(obj.StartPoint.X, obj.StartPoint.Y, obj.StartPoint.Z);
                        if (obj.EndPoint != null)
                            column.EndPoint = new Point(obj.EndPoint.X, obj.EndPoint.Y, obj.EndPoint.Z);

                        if (column.Insert())
                        {
                            createdPart = column;
                        }
                    }
                    else
                    {
                        var beam = new Beam();
                        beam.Name = obj.Name ?? "BEAM";
                        beam.Profile.ProfileString = obj.Profile ?? "IPE300";
                        beam.Material.MaterialString = obj.Material ?? "S355JR";
                        beam.Class = obj.Class ?? "1";

                        if (obj.StartPoint != null)
                            beam.StartPoint = new Point(obj.StartPoint.X, obj.StartPoint.Y, obj.StartPoint.Z);
                        if (obj.EndPoint != null)
                            beam.EndPoint = new Point(obj.EndPoint.X, obj.EndPoint.Y, obj.EndPoint.Z);

                        if (beam.Insert())
                        {
                            createdPart = beam;
                        }
                    }

                    // A failed Insert leaves createdPart null, so its Id never enters the map and
                    // every fitting, cut, weld or bolt group that refers to it is skipped.
                    if (createdPart != null)
                    {
                        // If two objects share an Id, the later one replaces the earlier one in
                        // the map, so later passes attach to the part inserted last.
                        partsMap[obj.Id] = createdPart;
                    }
                }

                // Process Connections / Joints
                if (data.Fittings != null)
                {
                    foreach (var fit in data.Fittings)
                    {
                        if (partsMap.TryGetValue(fit.FatherId, out var father))
                        {
                            var fitting = new GarlaDor.Model.Fitting();
                            fitting.Father = father;

                            // Any of Origin, AxisX or AxisY that is absent keeps the default value
                            // of a new Plane.
                            var plane = new Plane();
                            if (fit.Origin != null) plane.Origin = new Point(fit.Origin.X, fit.Origin.Y, fit.Origin.Z);
                            if (fit.AxisX != null) plane.AxisX = new Vector(fit.AxisX.X, fit.AxisX.Y, fit.AxisX.Z);
                            if (fit.AxisY != null) plane.AxisY = new Vector(fit.AxisY.X, fit.AxisY.Y, fit.AxisY.Z);
                            fitting.Plane = plane;

                            fitting.Insert();
                        }
                    }
                }

                if (data.CutPlanes != null)
                {
                    foreach (var cut in data.CutPlanes)
                    {
                        if (partsMap.TryGetValue(cut.FatherId, out var father))
                        {
                            var cutPlane = new GarlaDor.Model.CutPlane();
                            cutPlane.Father = father;

                            var plane = new Plane();
                            if (cut.Origin != null) plane.Origin = new Point(cut.Origin.X, cut.Origin.Y, cut.Origin.Z);
                            if (cut.AxisX != null) plane.AxisX = new Vector(cut.AxisX.X, cut.AxisX.Y, cut.AxisX.Z);
                            if (cut.AxisY != null) plane.AxisY = new Vector(cut.AxisY.X, cut.AxisY.Y, cut.AxisY.Z);
                            cutPlane.Plane = plane;

                            cutPlane.Insert();
                        }
                    }
                }

                // Apply Welds
                if (data.Welds != null)
                {
                    foreach (var weldData in data.Welds)
                    {
                        // Both parts must have been created. If either Id is unmapped, the weld is
                        // dropped.
                        if (partsMap.TryGetValue(weldData.MainPartId, out var mainPart) &&
                            partsMap.TryGetValue(weldData.SecondaryPartId, out var secPart))
                        {
                            var weld = new GarlaDor.Model.Weld();
                            weld.MainObject = mainPart;
                            weld.SecondaryObject = secPart;
                            // The weld type is always fillet, whatever the input says.
                            weld.TypeAbove = GarlaDor.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_FILLET;
                            // A size of zero or less means "not given": 0 becomes 6.0, while 8
                            // stays 8.
                            weld.SizeAbove = weldData.SizeAbove > 0 ? weldData.SizeAbove : 6.0;
                            weld.ShopWeld = weldData.ShopWeld;
                            weld.Insert();
                        }
                    }
                }

                // Apply Bolt Arrays
                if (data.BoltGroups != null)
                {
                    foreach (var boltData in data.BoltGroups)
                    {
                        if (partsMap.TryGetValue(boltData.PartToBeBoltedId, out var pBolted) &&
                            partsMap.TryGetValue(boltData.PartToBoltToId, out var pBoltedTo))
                        {
                            var boltArray = new GarlaDor.Model.BoltArray();
                            boltArray.PartToBeBolted = pBolted;
                            boltArray.PartToBoltTo = pBoltedTo;

                            if (boltData.FirstPosition != null)
                                boltArray.FirstPosition = new Point(boltData.FirstPosition.X, boltData.FirstPosition.Y, boltData.FirstPosition.Z);
                            if (boltData.SecondPosition != null)
                                boltArray.SecondPosition = new Point(boltData.SecondPosition.X, boltData.SecondPosition.Y, boltData.SecondPosition.Z);

                            // Zero or negative size and tolerance fall back to defaults, and so
                            // does an empty standard. For example, BoltSize 0, Tolerance 3 and
                            // Standard "" become 20.0, 3 and "A325N".
                            boltArray.BoltSize = boltData.BoltSize > 0 ? boltData.BoltSize : 20.0;
                            boltArray.BoltStandard = !string.IsNullOrEmpty(boltData.Standard) ? boltData.Standard : "A325N";
                            boltArray.Tolerance = boltData.Tolerance > 0 ? boltData.Tolerance : 2.0;
                            // Every bolt group gets a single fixed X spacing of 75.0, regardless
                            // of the input data.
                            boltArray.AddBoltDistX(75.0);
                            boltArray.Insert();
                        }
                    }
                }

                // One commit covers all parts and attachments created above.
                model.CommitChanges("LanteVan Model Ingestion");
                return true;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Error importing model from JSON: " + ex.Message);
                return false;
            }
        }
    }
}
