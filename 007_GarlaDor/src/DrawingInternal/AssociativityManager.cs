using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GarlaDor.Drawing;
using GarlaDor.Geometry3d;
using GarlaDor.ModelInternal;
using IntList = GarlaDor.Drawing.IntList;
using StringList = GarlaDor.Drawing.StringList;
using GarlaDor.GarlaDorInternal;

namespace GarlaDor.DrawingInternal
{
    /// <summary>
    /// Static class for accessing measuring related associativity features.
    /// </summary>
    public static class AssociativityManager
    {
        //Position of dimension set
        private static Position GetPosition(Vector dimSetUpDirection)
        {                              
            Position dimensionPosition;
            
            // A Y component above 0.01 in size puts the set above or below. Otherwise X decides
            // left or right, and X equal to 0 counts as LEFT. For example (0.005, -1) gives LEFT
            // and (0, 0.5) gives ABOVE.
            if (Math.Abs(dimSetUpDirection.Y) > 0.01)
            {
                if (dimSetUpDirection.Y > 0)
                {
                    dimensionPosition = Position.ABOVE;
                }
                else
                {
                    dimensionPosition = Position.BELOW;
                }
            }
            //it's left or right
            else
            {
                if(dimSetUpDirection.X > 0)
                {
                    dimensionPosition = Position.RIGHT;
                }
                else
                {
                    dimensionPosition = Position.LEFT;
                }
            }
            return dimensionPosition;
        }

        /// <summary>
        /// Get the association rules that apply to the dimension's start point
        /// </summary>
        /// <param name="dimension">Dimension for which to get the rules</param>
        /// <returns></returns>
        public static IList<DisplayableAssociativityRule> GetDimensionStartPointRules(StraightDimension dimension)
        {
            IList<DisplayableAssociativityRule> foundRules = new List<DisplayableAssociativityRule>();
            IList<PointAssociativityRule> rules = null;
            if (TryGetDimensionStartPointAssociations(dimension.Identifier.ID, out rules))
            {
                foundRules = ConstructRules(dimension,ref rules, Side.START);
            }
               
            return foundRules;
        }


        /// <summary>
        /// Get the association rules that apply to the dimension's end point
        /// </summary>
        /// <param name="dimension">Dimension for which to get the rules</param>
        /// <returns></returns>
        public static IList<DisplayableAssociativityRule> GetDimensionEndPointRules(StraightDimension dimension)
        {
            IList<DisplayableAssociativityRule> foundRules = new List<DisplayableAssociativityRule>();
            IList<PointAssociativityRule> rules = null;
            if (TryGetDimensionEndPointAssociations(dimension.Identifier.ID, out rules))
            {
                foundRules = ConstructRules(dimension, ref rules, Side.END);
            }

            return foundRules;
        }


        /// <summary>
        /// Get the association rules that apply to the dimension's measured point
        /// </summary>
        /// <param name="dimensionId">ID of the DimensionSet or StraightDimension  for which the rules should be fetched.</param>
        /// <param name="rules">The list of rules for the given dimension or null if the call fails.</param>
        /// <returns>Operation result. True if the call succeeds, otherwise false.</returns>

        public static bool TryGetAllDimensionPointAssociations(int dimensionId, out IList<PointAssociativityRule> rules)
        {
            return GetDimensionPointRules(dimensionId, AssociativityCommandEnum.GetDimensionAllPointAssociations, out rules);
        }


        /// <summary>
        ///  Get the association rules that apply to the dimension's start point
        /// </summary>
        /// <param name="dimensionId">ID of the DimensionSet or StraightDimension for which the rules should be fetched.</param>
        /// <param name="rules">The list of rules for the given dimension's start point or null if the call fails.</param>
        /// <returns>Operation result. True if the call succeeds, otherwise false.</returns>
        public static bool TryGetDimensionStartPointAssociations(int dimensionId, out IList<PointAssociativityRule> rules)
        {
            return GetDimensionPointRules(dimensionId, AssociativityCommandEnum.GetDimensionStartPointAssociations, out rules);
        }
        
        /// <summary>
        /// Get the associativity rules that apply to the dimension's end point
        /// </summary>
        /// <param name="dimensionId">ID of the DimensionSet or StraightDimension  for which the rules should be fetched.</param>
        /// <param name="rules">The list of rules for the given dimension's end point or null if the call fails.</param>
        /// <returns></returns>
        public static bool TryGetDimensionEndPointAssociations(int dimensionId, out IList<PointAssociativityRule> rules)
        {
            return GetDimensionPointRules(dimensionId, AssociativityCommandEnum.GetDimensionEndPointAssociations, out rules);
        }

        /// <summary>
        /// Get the zero point (datum point) associativity rules that apply to the dimension's start point
        /// </summary>
        /// <param name="dimensionId">ID of the DimensionSet or StraightDimension for which the rules should be fetched.</param>
        /// <param name="rules">The list of rules for the given dimension's start point or null if the call fails.</param>
        /// <returns>Operation result. True if the call succeeds, otherwise false.</returns>
        public static bool TryGetDimensionZeroPointAssociations(int dimensionId, out IList<PointAssociativityRule> rules)
        {
            return GetDimensionPointRules(dimensionId, AssociativityCommandEnum.GetDimensionZeroPointAssociations, out rules);
        }

        /// <summary>
        /// Get the rebar or bolt association rules that apply to the dimension
        /// </summary>
        /// <param name="dimensionId">ID of the DimensionSet or StraightDimension  for which the rules should be fetched.</param>
        /// <param name="rules">The list of rebar or bolt rules for the given dimension.</param>
        /// <returns>Operation result. True if the call succeeds, otherwise false.</returns>
        public static bool TryGetDimensionRebarOrBoltAssociations(int dimensionId, out IList<PointAssociativityRule> rules )
        {
            return GetDimensionPointRules(dimensionId, AssociativityCommandEnum.GetDimensionRebarOrBoltAssociations, out rules);
        }

        /// <summary>
        /// Get the location of dimension's start point in screen coordinate system.
        /// </summary>
        /// <param name="dimensionId">Dimension's ID</param>
        /// <param name="screenX">X-coordinate of the start point</param>
        /// <param name="screenY">Y-coordinate of the start point</param>
        /// <returns>True on success, false otherwise</returns>
        public static bool TryGetDimensionStartPointLocation(int dimensionId, out int screenX, out int screenY)
        {
            return GetDimensionPointLocation(dimensionId, AssociativityCommandEnum.GetDimensionStartPointLocation, out screenX, out screenY);
        }

        /// <summary>
        /// Get the location of dimension's end point in screen coordinate system.
        /// </summary>
        /// <param name="dimensionId">Dimension's ID</param>
        /// <param name="screenX">X-coordinate of the end point</param>
        /// <param name="screenY">Y-coordinate of the end point</param>
        /// <returns>True on success, false otherwise</returns>
        public static bool TryGetDimensionEndPointLocation(int dimensionId, out int screenX, out int screenY)
        {
            return GetDimensionPointLocation(dimensionId, AssociativityCommandEnum.GetDimensionEndPointLocation, out screenX, out screenY);
        }

        /// <summary>
        /// Creates dimension filter rules based on the associativity rules of the selected dimensions
        /// </summary>
        /// <returns>List of file paths of the created dimension filter rules</returns>
        public static IList<string> TryCreateFilterDimensionRuleFromSelectedDimensions()
        {
            // Without the testing features the method does nothing and returns an empty list, so
            // no files are written.
            if (!TestingFeaturesHandler.IsAvailable())
                return new List<string>();
            
            List<PointAssociativityRule> dimPoints = new List<PointAssociativityRule>();
            HashSet<Position> dimPositions = new HashSet<Position>();
            int dimensionId = 0;
            
            //Collect selected dimensions and their connected points
            foreach (DrawingObject dimension in new DrawingHandler().GetDrawingObjectSelector().GetSelected())
            {
                //if dimension is a set
                if (dimension is StraightDimensionSet)
                {
                    foreach (StraightDimension subDimension in ((StraightDimensionSet)dimension).GetObjects())
                    {
                        CollectDimensionConnectedPoints(subDimension, ref dimPoints);
                        // Only the first dimension met supplies the id used later to export the
                        // dimension attributes; the other selected dimensions only add points.
                        if(dimensionId == 0)
                        {
                            dimensionId = subDimension.Identifier.ID;
                        }
                    }

                    dimPositions.Add(GetPosition(((StraightDimensionSet)dimension).UpDirection));
                }

                //if dimension is not a set
                else if (dimension is StraightDimension)
                {
                    CollectDimensionConnectedPoints((StraightDimension)dimension, ref dimPoints);
                    dimPositions.Add(GetPosition(((StraightDimension)dimension).UpDirection));
                   
                    if (dimensionId == 0)
                    {
                        dimensionId = dimension.Identifier.ID;
                    }
                }
            }

            //Retrieve the main drawing object
            GarlaDor.Model.Model model = new GarlaDor.Model.Model();
            Identifier drawingMainObject = new Identifier();
            DrawingHandler drawingHandler = new DrawingHandler();
            GarlaDor.Drawing.Drawing activeDrawing = drawingHandler.GetActiveDrawing();
            if (activeDrawing != null)
            {
                drawingMainObject = activeDrawing.ModelObjectIdentifier;
            }

            // An ID of 0 means no active drawing or no main object. Every target then compares
            // against 0 and, since zero ids are skipped when targets are collected, no target is
            // marked as the main part.
            if (drawingMainObject.ID != 0)
            {
                GarlaDor.Model.ModelObject mainObject = ModelObjectFactory.GetCorrectInstance(model, drawingMainObject);

                // For an assembly drawing the comparison is made against the assembly's main part,
                // because rules attach to parts and not to the assembly.
                if (mainObject is GarlaDor.Model.Assembly)
                {
                    mainObject = (mainObject as GarlaDor.Model.Assembly).GetMainPart();
                }

                if (mainObject != null && mainObject.Identifier != null)
                {
                    drawingMainObject = mainObject.Identifier;
                }
            }

            //Collect what the rules are applied to
            List<FilterRuleInfo> targetAttributes = new List<FilterRuleInfo>();
            foreach (PointAssociativityRule rule in dimPoints)
            {
                CollectTargetAttributes(model, rule.ObjectId1, drawingMainObject, ref targetAttributes);
                CollectTargetAttributes(model, rule.ObjectId2, drawingMainObject, ref targetAttributes);
                CollectTargetAttributes(model, rule.ObjectId3, drawingMainObject, ref targetAttributes);
            }

            // The filter name joins the names of every collected target, including the main
            // drawing part. For targets named "BEAM" and "COLUMN" it becomes PROTO_BEAM_COLUMN;
            // with no targets it is PROTO_.
            string filterName = EscapeSpecialChars("PROTO_" + string.Join("_", targetAttributes.Select(r => r.ObjectName)));
            bool hasOnlyMainDrawingPart = false;
            int ruleCount = 0;
            // This loop works out the Count written to the .vf header. It must give the number of
            // SECTION_OBJECT_GROUP blocks written below: a target with both a type and a name
            // writes two blocks and counts two, and the main drawing part writes nothing here.
            foreach (FilterRuleInfo rule in targetAttributes)
            {
                if (rule.IsMainDrawingPart)
                {
                    // The flag is set only when a main-part entry comes before any counted entry.
                    // Once set, it is never cleared by later entries, so it means "the first
                    // targets were the main part", not strictly "only the main part".
                    if (ruleCount == 0)
                    {
                        hasOnlyMainDrawingPart = true;
                    }
                    continue;
                }

                if (rule.TypeName != String.Empty)
                {
                    ruleCount++;
                }
                if (rule.ObjectName != String.Empty)
                {
                    ruleCount++;
                }
            }

            string modelAttributesFolder = GetModelAttributesFolder(model);
            string vfPathName = Path.Combine(modelAttributesFolder, filterName) + ".vf";

            //vf file
            using (StreamWriter fileWriter = new StreamWriter(vfPathName))
            {
                fileWriter.WriteLine("TITLE_OBJECT_GROUP ");
                fileWriter.WriteLine("{");
                fileWriter.WriteLine("    Version= 1.05 ");
                fileWriter.WriteLine("    Count= {0} ", ruleCount);

                foreach (FilterRuleInfo rule in targetAttributes)
                {
                    if (rule.IsMainDrawingPart)
                    {
                        continue;
                    }
                    // A target with both a name and a type writes a name block joined with && and
                    // a type block joined with ||, so the name and type of one object must both
                    // match.
                    if (rule.TypeName != String.Empty && rule.ObjectName != String.Empty)
                    {
                        fileWriter.WriteLine("    SECTION_OBJECT_GROUP ");
                        fileWriter.WriteLine("    {");
                        fileWriter.WriteLine("        1 ");
                        fileWriter.WriteLine("        1 ");
                        fileWriter.WriteLine("        TemplateCategory ");
                        fileWriter.WriteLine("        proNAME ");
                        fileWriter.WriteLine("        NAME ");
                        fileWriter.WriteLine("        == ");
                        fileWriter.WriteLine("        albl_Equals ");
                        fileWriter.WriteLine("        {0} ", rule.ObjectName);
                        fileWriter.WriteLine("        0 ");
                        fileWriter.WriteLine("        && ");
                        fileWriter.WriteLine("    }");

                        fileWriter.WriteLine("    SECTION_OBJECT_GROUP ");
                        fileWriter.WriteLine("    {");
                        fileWriter.WriteLine("        0 ");
                        fileWriter.WriteLine("        1 ");
                        fileWriter.WriteLine("        co_object ");
                        fileWriter.WriteLine("        proOBJECT_TYPE ");
                        fileWriter.WriteLine("        albl_ObjectType ");
                        fileWriter.WriteLine("        == ");
                        fileWriter.WriteLine("        albl_Equals ");
                        fileWriter.WriteLine("        {0} ", rule.TypeName);
                        fileWriter.WriteLine("        1 ");
                        fileWriter.WriteLine("        || ");
                        fileWriter.WriteLine("    }");
                    }
                    else if (rule.ObjectName != String.Empty)
                    {
                        fileWriter.WriteLine("    SECTION_OBJECT_GROUP ");
                        fileWriter.WriteLine("    {");
                        fileWriter.WriteLine("        0 ");
                        fileWriter.WriteLine("        1 ");
                        fileWriter.WriteLine("        TemplateCategory ");
                        fileWriter.WriteLine("        proNAME ");
                        fileWriter.WriteLine("        NAME ");
                        fileWriter.WriteLine("        == ");
                        fileWriter.WriteLine("        albl_Equals ");
                        fileWriter.WriteLine("        {0} ", rule.ObjectName);
                        fileWriter.WriteLine("        0 ");
                        fileWriter.WriteLine("        || ");
                        fileWriter.WriteLine("    }");
                    }
                    else if (rule.TypeName != String.Empty)
                    {
                        fileWriter.WriteLine("    SECTION_OBJECT_GROUP ");
                        fileWriter.WriteLine("    {");
                        fileWriter.WriteLine("        0 ");
                        fileWriter.WriteLine("        1 ");
                        fileWriter.WriteLine("        co_object ");
                        fileWriter.WriteLine("        proOBJECT_TYPE ");
                        fileWriter.WriteLine("        albl_ObjectType ");
                        fileWriter.WriteLine("        == ");
                        fileWriter.WriteLine("        albl_Equals ");
                        fileWriter.WriteLine("        {0} ", rule.TypeName);
                        fileWriter.WriteLine("        0 ");
                        fileWriter.WriteLine("        || ");
                        fileWriter.WriteLine("    }");
                    }
                }
            }

            // Seconds since 2000-01-01 UTC, for example 3600 one hour after that moment. It is
            // cast to int and appended to the name, so each run writes new .dim and .FilterDimXml
            // files while the .vf name stays the same and is overwritten.
            int unixTime = (int)(DateTime.UtcNow - new DateTime(2000, 1, 1)).TotalSeconds;
            string dimFilterName = filterName + "." + unixTime.ToString();
            // The dimension attributes are exported under the same timestamped name that the XML
            // rule refers to through its dimProperties entries.
            ExportDimensionAttributes(dimensionId, dimFilterName + ".dim");

            string FilterDimXmlPathName = Path.Combine(modelAttributesFolder, dimFilterName + ".FilterDimXml");
            using (StreamWriter fileWriter = new StreamWriter(FilterDimXmlPathName))
            {
                fileWriter.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                fileWriter.WriteLine("<rule name=\"{0}\" xsi:noNamespaceSchemaLocation=\"DimRule.xsd\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">", filterName);
                fileWriter.WriteLine("  <selection type=\"Filter\">");
                fileWriter.WriteLine("    <filterName>{0}</filterName>", filterName);
                fileWriter.WriteLine("  </selection>");
                fileWriter.WriteLine("  <position>");
                fileWriter.WriteLine("    <selectionArea>Whole</selectionArea>");
                // The set of positions seen across all selected dimensions decides the placing
                // entries, so mixed selections write several placing lines.
                if(dimPositions.Contains(Position.ABOVE))
                {
                    fileWriter.WriteLine("    <placing>Above</placing>");
                }
                if(dimPositions.Contains(Position.BELOW))
                {
                    fileWriter.WriteLine("    <placing>Below</placing>");
                }
                if(dimPositions.Contains(Position.LEFT))
                {
                    fileWriter.WriteLine("    <placing>Left</placing>");
                }
                if(dimPositions.Contains(Position.RIGHT))
                {
                    fileWriter.WriteLine("    <placing>Right</placing>");
                }
                fileWriter.WriteLine("    <linkingTopLeft>false</linkingTopLeft>");
                fileWriter.WriteLine("    <linkingTopRight>false</linkingTopRight>");
                fileWriter.WriteLine("    <linkingBottomLeft>false</linkingBottomLeft>");
                fileWriter.WriteLine("    <linkingBottomRight>false</linkingBottomRight>");
                fileWriter.WriteLine("    <orientation>Global</orientation>");
                fileWriter.WriteLine("    <bevelAngle>false</bevelAngle>");
                fileWriter.WriteLine("  </position>");
                fileWriter.WriteLine("  <settings>");
                fileWriter.WriteLine("    <startPointHorizontal>Left</startPointHorizontal>");
                fileWriter.WriteLine("    <startPointVertical>Bottom</startPointVertical>");
                fileWriter.WriteLine("    <verticalEqualsHorizontal>true</verticalEqualsHorizontal>");
                fileWriter.WriteLine("    <closeLinesHorizontal>true</closeLinesHorizontal>");
                fileWriter.WriteLine("    <dimensionToHorizontal>Both</dimensionToHorizontal>");
                fileWriter.WriteLine("    <sameDimensionOnAllSides>true</sameDimensionOnAllSides>");
                fileWriter.WriteLine("    <dimPropertiesHorizontal>{0}</dimPropertiesHorizontal>", dimFilterName);
                fileWriter.WriteLine("    <dimPropertiesBottom>{0}</dimPropertiesBottom>", dimFilterName);
                fileWriter.WriteLine("    <dimPropertiesLeft>{0}</dimPropertiesLeft>", dimFilterName);
                fileWriter.WriteLine("    <dimPropertiesRight>{0}</dimPropertiesRight>", dimFilterName);
                fileWriter.WriteLine("    <dimPropertiesTop>{0}</dimPropertiesTop>", dimFilterName);
                fileWriter.WriteLine("    <dimensionType>Straight</dimensionType>");
                if (hasOnlyMainDrawingPart)
                {
                    // If only the drawing mainpart is selected, the dispersal will not work. So let's use the valid overall dimensioning filter of the mainpart
                    fileWriter.WriteLine("    <measureFrom>MainPart</measureFrom>");
                }
                else
                {
                    fileWriter.WriteLine("    <measureFrom>CastUnitAssembly</measureFrom>"); 
                }
                fileWriter.WriteLine("    <measureFromFilterName>OnlyConcreteSteelParts</measureFromFilterName>");
                fileWriter.WriteLine("    <measureObject>1</measureObject>");
                fileWriter.WriteLine("    <combine>ObjectsAll</combine>");
                fileWriter.WriteLine("    <minDistanceToCreate>0.00</minDistanceToCreate>");
                fileWriter.WriteLine("    <componentObjects>ByReferencePoint</componentObjects>");
                fileWriter.WriteLine("  </settings>");
                fileWriter.WriteLine("</rule>");
            }

            // The .dim path is rebuilt here and not returned by the export call, so it assumes the
            // export writes into the model attributes folder under that name.
            return new List<string> { vfPathName, FilterDimXmlPathName, Path.Combine(modelAttributesFolder, dimFilterName + ".dim") };
        }

        /// <summary>
        /// Get the rules that apply to the view
        /// </summary>
        /// <param name="viewId">ViewId for which the rules should be fetched.</param>
        /// <returns>The list of rules for the given view </returns>
        public static IList<int> GetViewRules(Identifier viewId)
        {
            List<int> returnList = new List<int>();
 
            if (viewId == null)
            {
                return returnList;
            }

            IntList inputList = new IntList();
            inputList.Add(viewId.ID);
            // The view id is the only input to the operation; on failure the returned list is
            // empty.
            ListExporter.ExportIntList(inputList);

            if (DbOperation(AssociativityCommandEnum.GetViewRules))
            {
                IntList outputList = new IntList();
                ListExporter.ImportIntList(outputList);
                for (int i = 0; i < outputList.Count; i++)
                {
                    returnList.Add(outputList[i]);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Get the possible rule objects of the view
        /// </summary>
        /// <param name="viewId">ViewId for which the objects should be fetched.</param>
        public static IList<int> GetViewPossibleObjects(Identifier viewId)
        {
            List<int> returnList = new List<int>();

            if (viewId == null)
            {
                return returnList;
            }

            IntList inputList = new IntList();
            inputList.Add(viewId.ID);
            ListExporter.ExportIntList(inputList);

            if (DbOperation(AssociativityCommandEnum.GetViewPossibleObjects))
            {
                IntList outputList = new IntList();
                ListExporter.ImportIntList(outputList);
                for (int i = 0; i < outputList.Count; i++)
                {
                    returnList.Add(outputList[i]);
                }
            }

            return returnList;
        }

        /// <summary>
        /// Set the prefered rule object to the view
        /// </summary>
        /// <param name="viewId">ViewId for which the preferred rule object is set.</param>
        /// <param name="preferredObjectId">The object ID of the preferred rule for the view</param>
        public static void SetViewPreferredRuleObject(Identifier viewId, int preferredObjectId)
        {
            if (viewId == null)
            {
                return;
            }

            IntList inputList = new IntList();
            inputList.Add(viewId.ID);
            // The view id is followed by the preferred object id; the order of the two values in
            // the exported list matters. The operation's result is not checked.
            inputList.Add(preferredObjectId);
            ListExporter.ExportIntList(inputList);
            DbOperation(AssociativityCommandEnum.SetViewPreferredRuleObject);
        }

        /// <summary>
        /// Check if experimental hidden features are allowed in options
        /// </summary>
        /// <returns>Operation result. True if the call succeeds, otherwise false.</returns>
        public static bool IsExperimentalAllowed()
        {
            return DbOperation(AssociativityCommandEnum.IsExperimentalAllowed);
        }

        private static bool IsGridRelated(DisplayableAssociativityRule rule)
        {
            return rule.PointType == DisplayableAssociativityRule.AssociationType.GRID_INTERSECTION ||
                   rule.PointType == DisplayableAssociativityRule.AssociationType.GRID_LINE ||
                   rule.PointType == DisplayableAssociativityRule.AssociationType.GRID_RELATED;
        }

        private static int PlaneCount(DisplayableAssociativityRule rule)
        {
            int ret = 0;
            if (rule.Rule.PlaneName1 != string.Empty)
            {
                ret++;
            }
            if (rule.Rule.PlaneName2 != string.Empty)
            {
                ret++;
            }
            if (rule.Rule.PlaneName3 != string.Empty)
            {
                ret++;
            }
            return ret;
        }

        //Construct, sort and filter rules for display.
        private static IList<DisplayableAssociativityRule> ConstructRules(StraightDimension dimension, ref IList<PointAssociativityRule> pointRules, Side dimensionSide)
        {
            List<DisplayableAssociativityRule> menuEntries = new List<DisplayableAssociativityRule>();
            //Collect all grid line identifiers
            AssociativityManager.CollectGridLabelsAndIds(dimension.GetView());
            
            //Decide whether to show default association or not.
            bool showDefaultRule = pointRules.Count > 0;
            // When the point has no rules, the rebar or bolt rules are used in their place and no
            // default entry is shown. The default entry therefore appears only for points that had
            // rules of their own.
            if (PointOnlyHasRebarOrBoltGroupRules(dimension, ref pointRules))
            {
                showDefaultRule = false;
            }

            //Filter and arrange rules for display

            //Filter rules about the same objects.
            int preferredRuleId = 0;
            if (dimensionSide == Side.START)
            {
                preferredRuleId = dimension.PreferredStartPointRuleId;
            }
            else
            {
                preferredRuleId = dimension.PreferredEndPointRuleId;
            }

            // The filters run in this order. Later filters look at the entries built and retyped
            // by the earlier ones, so reordering them changes which entries survive.
            FilterRulesAboutSameObjects(preferredRuleId, menuEntries, pointRules);
            //Filter out duplicate chamfers            
            FilterRulesAboutDuplicateChamfers(preferredRuleId, menuEntries);
            //Filter out Reference Points where model has more precise association.
            FilterReferencePointRulesAboutSameObjects(preferredRuleId, menuEntries);
            //Filter or change rename Cut and Center point rules.
            FilterOrRenameCutAndCenterPointRules(preferredRuleId, menuEntries);

            //Sort the display. Put Grid rules in the end of the list
            menuEntries.Sort((a, b) =>
            {
                int aPlanes = AssociativityManager.PlaneCount(a);
                int bPlanes = AssociativityManager.PlaneCount(b);
                if (aPlanes == bPlanes)
                {
                    var aIsGrid = AssociativityManager.IsGridRelated(a);
                    var bIsGrid = AssociativityManager.IsGridRelated(b);
                    return (aIsGrid && bIsGrid || (!aIsGrid && !bIsGrid)) ? 0 : (aIsGrid ? 1 : -1);
                }
                return bPlanes.CompareTo(aPlanes);
            });

            //Add default rule to the top of the list.
            if (showDefaultRule)
            {
                PointAssociativityRule defaultRule = new PointAssociativityRule
                {
                    ObjectId1 = new Identifier(0),
                    ObjectId2 = new Identifier(0),
                    ObjectId3 = new Identifier(0),
                    RuleId = 0
                };

                DisplayableAssociativityRule rule = new DisplayableAssociativityRule(defaultRule, DisplayableAssociativityRule.AssociationType.DEFAULT,
                                                                                     new Identifier(0), new Identifier(0));
                // The default entry is inserted after sorting so that it always comes first.
                menuEntries.Insert(0, rule);           
            }

            return menuEntries;
        }

        private static bool IsRuleSeen(List<DisplayableAssociativityRule> ruleItems, int mainModelObjectId, DisplayableAssociativityRule.AssociationType type)
        {
            bool objectSeen = false;
            foreach (DisplayableAssociativityRule item in ruleItems)
            {
                if (item.MainModelObjectIdentifier.ID == mainModelObjectId)
                {
                    if (item.PointType == type)
                    {
                        objectSeen = true;
                        break;
                    }
                }
            }
            return objectSeen;
        }

        private static bool RemoveRuleIfNotPreferred(List<DisplayableAssociativityRule> ruleItems, int mainModelObjectId, int secondaryModelObjectId, DisplayableAssociativityRule.AssociationType type, int preferredRuleId)
        {
            bool removed = false;
            int positionInList = ruleItems.FindIndex(i => i.MainModelObjectIdentifier.ID == mainModelObjectId &&
                                i.SecondaryModelObjectIdentifier.ID == secondaryModelObjectId && i.PointType == type);

            // Only the first matching entry is looked at. If that entry is the preferred rule it
            // is kept, and nothing is removed.
            if (positionInList > -1 && ruleItems[positionInList].Rule.RuleId != preferredRuleId)
            {
                ruleItems.RemoveAt(positionInList);
                removed = true;
            }

            return removed;
        }

        private static bool ChangeRuleTypeToObject(List<DisplayableAssociativityRule> ruleItems, int mainModelObjectId, int secondaryModelObjectId)
        {
            bool objectSeen = false;
            int positionInList = ruleItems.FindIndex(i => i.MainModelObjectIdentifier.ID == mainModelObjectId &&
                                i.SecondaryModelObjectIdentifier.ID == secondaryModelObjectId);

            if (positionInList > -1)
            {
                // The entry is changed in place, and its secondary id is cleared. Later lookups
                // that pass the old secondary id will no longer find this entry.
                ruleItems.ElementAt(positionInList).PointType = DisplayableAssociativityRule.AssociationType.OBJECT;
                ruleItems.ElementAt(positionInList).SecondaryModelObjectIdentifier = new Identifier(0);
                objectSeen = true;
            }            
            return objectSeen;
        }

        private static bool IsChamferAssociativityRule(PointAssociativityRule rule)
        {
            // The match ignores case, so a plane name such as "EdgeChamfer_1" counts. A null plane
            // name would throw here.
            return new string[] { rule.PlaneName1,
                                  rule.PlaneName2,
                                  rule.PlaneName3 }.Any(name => name.ToLower().Contains("chamfer"));
        }

        private static bool IsPartCenterLineAssociativityRule(PointAssociativityRule rule)
        {
            // The prefix check ignores case and uses the current culture because the culture
            // argument is null.
            return rule.PlaneName1.StartsWith("PartCenterLine", true, null);
        }

        private static Tuple<int, int, int, bool, bool> GetKeyForFiltering(PointAssociativityRule rule)
        {
            // The object ids are sorted, so rules naming the same objects in a different slot
            // order get the same key. The key also includes the center and chamfer flags, so
            // center and chamfer variants stay apart.
            List<int> ids = new List<int>() { rule.ObjectId1.ID, rule.ObjectId2.ID, rule.ObjectId3.ID };
            ids.Sort();
            return new Tuple<int, int, int, bool, bool>(ids[0], ids[1], ids[2], rule.IsCenterBased || IsPartCenterLineAssociativityRule(rule), IsChamferAssociativityRule(rule));
        }

        private static bool IsCutObject(GarlaDor.Model.ModelObject modelObject)
        {
            if (modelObject is GarlaDor.Model.CutPlane)
            {
                return true;
            }
            else
            {
                return modelObject is GarlaDor.Model.BooleanPart && (modelObject as GarlaDor.Model.BooleanPart).Type == GarlaDor.Model.BooleanPart.BooleanTypeEnum.BOOLEAN_CUT;
            }
        }
        

        //Grid data for determination of associativity rule element types.
        private static Dictionary<int, int> GridLinesId { get; set; } = new Dictionary<int, int>();

        //Collect grid line identifiers of the view
        private static void CollectGridLabelsAndIds(ViewBase view)
        {
            //Clear the dictionary; it stays empty if view is null.
            GridLinesId.Clear();
            if (view != null)
            {
                var gridAssoc = view.GetObjects(new Type[] { typeof(Grid) });
                foreach (object gridItem in gridAssoc)
                {
                    Grid grid = gridItem as Grid;
                    if (grid != null)
                    {
                        var gridAssocLines = grid.GetObjects();
                        foreach (object gridLineItem in gridAssocLines)
                        {
                            GridLine gridLine = gridLineItem as GridLine;
                            //If a GridLine is inside more than one grid, only the smallest identifier for that gridline is stored.
                            if (gridLine != null && !GridLinesId.ContainsKey(gridLine.ModelIdentifier.ID))
                            {
                                GridLinesId.Add(gridLine.ModelIdentifier.ID, gridLine.GetIdentifier().ID);
                            }
                        }
                    }
                }
            }
        }

        //Use model identifiers in point association rule to determine whether the rule should be displayed and what kind of rule it actually is.
        private static bool CheckRuleIsToBeDisplayed(PointAssociativityRule rule, out Identifier secondaryModelId, out Identifier mainModelId,out DisplayableAssociativityRule.AssociationType pointType)
        {
            bool ret = false;

            //Get unique, non-zero ids within the rule
            var ids = new HashSet<int> { rule.ObjectId1.ID, rule.ObjectId2.ID, rule.ObjectId3.ID }.Where(id => id != 0);
            // This query is lazy, so each Count, All and First below runs the model lookups again.
            var objects = ids.Select(id => GarlaDor.ModelInternal.ModelObjectFactory.GetCorrectInstance(new GarlaDor.Model.Model(), new Identifier(id)));
            objects = objects.Where(o => o!=null);
            
            mainModelId = new Identifier(0);
            secondaryModelId = new Identifier(0);
            pointType = DisplayableAssociativityRule.AssociationType.OBJECT;

            //One object is associated.
            if (objects.Count() == 1)
            {
                GarlaDor.Model.ModelObject currObject = objects.First();
                mainModelId = currObject.Identifier;

                //Handle grids
                if (currObject is GarlaDor.Model.GridPlane)
                {
                    ret = false;                 //Grid display not supported, ignore it. Grid plane can be associated to, but not end up in rule list
                    mainModelId = new Identifier(0);
                }
                else if (currObject is GarlaDor.Model.EdgeChamfer)
                {
                    ret = true;
                    pointType = DisplayableAssociativityRule.AssociationType.EDGE_CHAMFER;
                }
                else if (IsChamferAssociativityRule(rule))
                {
                    ret = true;
                    pointType = DisplayableAssociativityRule.AssociationType.CUT;
                }
                else if (rule.IsCenterBased || IsPartCenterLineAssociativityRule(rule))
                {
                    ret = true;
                    pointType = DisplayableAssociativityRule.AssociationType.CENTER;
                }
                else if (rule.ObjectId2.ID == 0 && rule.ObjectId3.ID == 0)
                {
                    ret = true;
                    pointType = DisplayableAssociativityRule.AssociationType.REF_POINT;
                }
                else
                {
                    ret = true;                                         
                }
            }
            //Three objects are associated.
            else if (objects.Count() == 3)
            {
                //If all are grid planes, take the first two that are grid lines of the view.
                if (objects.All(o => o is GarlaDor.Model.GridPlane))
                {
                    // Only grid planes that are grid lines of the current view count. These come
                    // from CollectGridLabelsAndIds, which must run first for this view.
                    var gridObjects = objects.Where(o => GridLinesId.ContainsKey(o.Identifier.ID));
                    if (gridObjects.Count() >= 2)
                    {         
                        mainModelId = gridObjects.ElementAt(0).Identifier;
                        secondaryModelId = gridObjects.ElementAt(1).Identifier;
                        pointType = DisplayableAssociativityRule.AssociationType.GRID_INTERSECTION;
                        ret = true ; 
                    }             
                }
            }
            //Two objects are associated.
            else if (objects.Count() == 2)
            {
                //If both are grids, choose the first one that is a grid line of the view.
                if (objects.All(o => o is GarlaDor.Model.GridPlane))
                {
                    var gridObjects = objects.Where(o => GridLinesId.ContainsKey(o.Identifier.ID));
                    if (gridObjects.Any())
                    {            
                        mainModelId = gridObjects.ElementAt(0).Identifier;
                        pointType = DisplayableAssociativityRule.AssociationType.GRID_LINE;
                        ret = true;  
                    }                  
                }
                else
                {
                    //Some point is associated to a plane of boolean or modifier cut.
                    GarlaDor.Model.ModelObject cutObject = objects.FirstOrDefault(o => IsCutObject(o));
                    GarlaDor.Model.ModelObject chamferObject = objects.FirstOrDefault(o => o is GarlaDor.Model.EdgeChamfer);
                    GarlaDor.Model.ModelObject gridPlaneObject = objects.FirstOrDefault(o => o is GarlaDor.Model.GridPlane);
                    GarlaDor.Model.ModelObject partObject = objects.FirstOrDefault(o => o is GarlaDor.Model.Part);
                    // Cut, then chamfer, then grid are tried in that order, and each needs a Part;
                    // a pair with no Part is never displayed.
                    if (cutObject != null && partObject != null)
                    {
                        pointType = DisplayableAssociativityRule.AssociationType.CUT;
                        mainModelId = partObject.Identifier;
                        secondaryModelId = cutObject.Identifier;
                        ret = true;
                    }
                    //Some point is used to measure between some other object and edge chamfer object.
                    else if (chamferObject != null && partObject != null)
                    {
                        pointType = DisplayableAssociativityRule.AssociationType.EDGE_CHAMFER;
                        mainModelId = partObject.Identifier;
                        secondaryModelId = chamferObject.Identifier;
                        ret = true;
                    }
                    //Some point is used to measure between grids and part associated objects.
                    else if (gridPlaneObject != null && partObject != null && GridLinesId.ContainsKey(gridPlaneObject.Identifier.ID))
                    {
                        mainModelId = gridPlaneObject.Identifier;
                        secondaryModelId = partObject.Identifier;
                        pointType = DisplayableAssociativityRule.AssociationType.GRID_RELATED;
                        ret = true;
                    }
                }
            }            
            return ret;
        }

        private static bool IsItemSeen(HashSet<Tuple<int, int, DisplayableAssociativityRule.AssociationType>> seenItems, int mainModelObjectId, int secondaryObjectId,DisplayableAssociativityRule.AssociationType pointType)
        {
            return seenItems.Contains(new Tuple<int, int, DisplayableAssociativityRule.AssociationType>(mainModelObjectId, secondaryObjectId,pointType));
        }

       
        //Construct menu items, filter out useless selections etc..
        private static void FilterRulesAboutSameObjects(int preferredRuleId,List<DisplayableAssociativityRule> menuEntries, IList<PointAssociativityRule> pointRules)
        {           
            HashSet<Tuple<int, int, DisplayableAssociativityRule.AssociationType>> seenItems = new HashSet<Tuple<int, int,DisplayableAssociativityRule.AssociationType>>();            
            HashSet<Tuple<int, int, int, bool, bool>> filter = new HashSet<Tuple<int, int, int, bool, bool>>();
            HashSet<int> preferred = new HashSet<int>() { preferredRuleId };
                              
            //When multiple points in model are present (e.g. center of a chamfer), only one is taken
            foreach (PointAssociativityRule rule in pointRules)
            {
                // the preferred rule will also be displayed, only remove other rules with the same ids
                Tuple<int, int, int, bool, bool> key = GetKeyForFiltering(rule);
                // The preferred rule passes even when its key was already seen, so it is never
                // dropped by the duplicate key filter.
                bool add = preferred.Contains(rule.RuleId); 
                if (add || !filter.Contains(key))
                {
                    filter.Add(key);
                    Identifier secondaryModelObjectId  =  new Identifier(0);
                    Identifier mainModelObjectIdentifier = new Identifier(0);
                    DisplayableAssociativityRule.AssociationType associationType = DisplayableAssociativityRule.AssociationType.OBJECT;

                    //Check if rule is to be displayed and fill in some information.
                    if (CheckRuleIsToBeDisplayed(rule, out secondaryModelObjectId, out mainModelObjectIdentifier, out associationType))
                    {
                        // For a main, secondary and type triple that was already seen, only the
                        // preferred rule gets through. It takes the place of the earlier entry at
                        // the same index, so the position in the list stays the same.
                        if(!IsItemSeen(seenItems, mainModelObjectIdentifier.ID, secondaryModelObjectId.ID, associationType) || add)
                        {
                            if (IsItemSeen(seenItems, mainModelObjectIdentifier.ID, secondaryModelObjectId.ID, associationType))
                            {
                                //handle a special case where non-preferred rest is first in the list. It needs to be replaced with the preferred rule.
                                int positionInList = menuEntries.FindIndex(i => i.MainModelObjectIdentifier.ID == mainModelObjectIdentifier.ID &&
                                                              i.SecondaryModelObjectIdentifier.ID == secondaryModelObjectId.ID && i.PointType == associationType && i.Rule.RuleId != preferredRuleId);                                
                                if (positionInList > -1)
                                {
                                    menuEntries.RemoveAt(positionInList);

                                    DisplayableAssociativityRule entry = new DisplayableAssociativityRule(rule, associationType,
                                                                                                      mainModelObjectIdentifier, secondaryModelObjectId);
                                    menuEntries.Insert(positionInList,entry);
                                }
                            }
                            else
                            {
                                seenItems.Add(new Tuple<int, int, DisplayableAssociativityRule.AssociationType>(mainModelObjectIdentifier.ID, secondaryModelObjectId.ID, associationType));

                                DisplayableAssociativityRule entry = new DisplayableAssociativityRule(rule, associationType,
                                                                                                      mainModelObjectIdentifier, secondaryModelObjectId);
                                menuEntries.Add(entry);
                            }
                        }
                    }
                }
            }
        }

        //Filter out rules with two associative objects.
        private static void FilterRulesAboutDuplicateChamfers(int preferredRuleId,List<DisplayableAssociativityRule> menuEntries)
        {
            // The removal calls inside this loop change menuEntries, so the loops enumerate
            // copies taken with ToList.
            foreach (DisplayableAssociativityRule entryOutter in menuEntries.Where(l => l.PointType == DisplayableAssociativityRule.AssociationType.EDGE_CHAMFER && l.SecondaryModelObjectIdentifier.ID == 0).ToList())
            {
                int outterIdentifier =  entryOutter.MainModelObjectIdentifier.ID;
                
                //Get the rule with pair associativity and remove it
                var insideItems = menuEntries.Where(l => l.MainModelObjectIdentifier.ID == outterIdentifier && l.PointType == DisplayableAssociativityRule.AssociationType.EDGE_CHAMFER && l.SecondaryModelObjectIdentifier.ID != 0).ToList();
                foreach (DisplayableAssociativityRule entryInner in insideItems)
                {
                    RemoveRuleIfNotPreferred(menuEntries, outterIdentifier, entryInner.SecondaryModelObjectIdentifier.ID, DisplayableAssociativityRule.AssociationType.EDGE_CHAMFER, preferredRuleId);
                }

                //remove all remaining pair associativity items of the object
                if (insideItems.Any())
                {
                    // After that, every paired chamfer entry of this object is removed, including
                    // the preferred one that was spared above.
                    menuEntries.RemoveAll(l => l.MainModelObjectIdentifier.ID == outterIdentifier && l.PointType == DisplayableAssociativityRule.AssociationType.EDGE_CHAMFER && l.SecondaryModelObjectIdentifier.ID != 0);
                }
            }          
        }

        //Ref points beginning of the list are less preferred. Filter out ref points from models with associativity to a 
        //more spesific nearby point.
        private static void FilterReferencePointRulesAboutSameObjects(int preferredRuleId, List<DisplayableAssociativityRule> menuEntries)
        {
            for(int i = 0; i< menuEntries.Count(); i++)
            {
                var entryOutter = menuEntries[i];
                int outterIdentifier = entryOutter.MainModelObjectIdentifier.ID;
                int secondaryOutterIdentifier = entryOutter.SecondaryModelObjectIdentifier.ID;
                if (entryOutter.PointType == DisplayableAssociativityRule.AssociationType.REF_POINT)
                {
                    bool test1 = IsRuleSeen(menuEntries, outterIdentifier, DisplayableAssociativityRule.AssociationType.OBJECT);
                    bool test2 = IsRuleSeen(menuEntries, outterIdentifier, DisplayableAssociativityRule.AssociationType.CENTER);
                    bool test3 = IsRuleSeen(menuEntries, outterIdentifier, DisplayableAssociativityRule.AssociationType.CUT);
                    bool test4 = IsRuleSeen(menuEntries, outterIdentifier, DisplayableAssociativityRule.AssociationType.EDGE_CHAMFER);

                    //Something else exists
                    //Object center
                    //Cut between two objects
                    if (test2 || test1 || test3 || test4)
                    {                        
                        // Stepping back one index after a removal makes the loop look again at the
                        // entry that moved into this slot.
                        if(RemoveRuleIfNotPreferred(menuEntries, outterIdentifier, secondaryOutterIdentifier, DisplayableAssociativityRule.AssociationType.REF_POINT, preferredRuleId))
                        {
                           i--;
                        } 
                    }
                }            
            }        
        }

        //Filter out cut rule where object rule already exists and if the cut rule is not preferred.
        //Otherwise, change the cut rule to object rule.
        private static void FilterOrRenameCutAndCenterPointRules(int preferredRuleId, List<DisplayableAssociativityRule> menuEntries)
        {
            for (int i = 0; i < menuEntries.Count; i++)
            {
                var entryOutter = menuEntries[i];
                int outterIdentifier = entryOutter.MainModelObjectIdentifier.ID;
                int secondaryOutterIdentifier = entryOutter.SecondaryModelObjectIdentifier.ID;
                if (entryOutter.PointType == DisplayableAssociativityRule.AssociationType.CUT)
                {
                    bool objectRuleExists = IsRuleSeen(menuEntries, outterIdentifier, DisplayableAssociativityRule.AssociationType.OBJECT);
                    
                    if (objectRuleExists)
                    {
                        //Remove the object rule if it is not preferred
                        if(RemoveRuleIfNotPreferred(menuEntries, outterIdentifier, 0, DisplayableAssociativityRule.AssociationType.OBJECT, preferredRuleId))
                        {
                            ChangeRuleTypeToObject(menuEntries, outterIdentifier, secondaryOutterIdentifier);
                            // Stepping back makes up for the removal when the removed entry came
                            // before this one. If it came after, this entry is looked at again,
                            // and it is now of type OBJECT.
                            i--;
                        }
                    }
                    else
                    {
                        // With no object entry for the part, the cut entry is shown as a plain
                        // object entry, and its secondary id is cleared.
                        ChangeRuleTypeToObject(menuEntries, outterIdentifier, secondaryOutterIdentifier);
                    }
                }
                else if (entryOutter.PointType == DisplayableAssociativityRule.AssociationType.CENTER)
                {
                    //Filter out chamfer
                    bool objectRuleExists = IsRuleSeen(menuEntries, outterIdentifier, DisplayableAssociativityRule.AssociationType.OBJECT);
                    bool cutRuleExists = IsRuleSeen(menuEntries, outterIdentifier, DisplayableAssociativityRule.AssociationType.CUT);
                    bool chamferRuleExists = IsRuleSeen(menuEntries, outterIdentifier, DisplayableAssociativityRule.AssociationType.EDGE_CHAMFER);

                    // When both a chamfer entry and an object entry exist, a non-preferred object
                    // entry is removed so the center entry is kept.
                    if (chamferRuleExists && objectRuleExists)
                    {
                        if(RemoveRuleIfNotPreferred(menuEntries, outterIdentifier, 0, DisplayableAssociativityRule.AssociationType.OBJECT, preferredRuleId))
                        {
                            i--;
                            objectRuleExists = false;
                        }
                    }

                    //Change center to object
                    if (!cutRuleExists && !objectRuleExists)
                    {
                        ChangeRuleTypeToObject(menuEntries, outterIdentifier, secondaryOutterIdentifier);
                    }
                }
            }
        }
       

        /// <summary>
        /// Replace the rules with the rebar or bolt association rules of the dimension if no other association exists
        /// </summary>
        /// <param name="dimension">Dimension for which the rules should be fetched.</param>
        /// <param name="rules">The list of rules of the dimension's point; replaced by the rebar or bolt rules when used.</param>
        /// <returns>True if the rebar or bolt rules are used, otherwise false.</returns>

        private static bool PointOnlyHasRebarOrBoltGroupRules(StraightDimension dimension, ref IList<PointAssociativityRule> rules)
        {
            bool usingRebarOrBoltAssociations = false;
            if (rules.Count == 0)
            {
                IList<PointAssociativityRule> rebarOrBoltAssociations = null;
                TryGetDimensionRebarOrBoltAssociations(dimension.Identifier.ID, out rebarOrBoltAssociations);
                // The result is read without checking the returned flag; GetDimensionPointRules
                // always sets a list, so a failed call gives an empty list here.
                if (rebarOrBoltAssociations.Count > 0)
                {
                    rules = rebarOrBoltAssociations;
                    usingRebarOrBoltAssociations = true;
                }
            }
            
            return usingRebarOrBoltAssociations;
        }

        

        private static void CollectDimensionConnectedPoints(StraightDimension dim ,ref List<PointAssociativityRule> allDimPoints)
        {
            IList<PointAssociativityRule> pointRules = null;
            // The identifier is read through reflection from the non-public Identifier property
            // declared on DatabaseObject, and not from the dimension's public member.
            var id = (typeof(DatabaseObject).GetProperty("Identifier", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dim, null) as Identifier);
            //Get start point
            if (TryGetDimensionStartPointAssociations(id.ID, out pointRules) && pointRules.Count > 0)
            {
                // With a preferred rule set, only that rule is taken for this point. If no rule
                // has that id, nothing is added for this point.
                if (dim.PreferredStartPointRuleId != 0)
                {
                    allDimPoints.AddRange(pointRules.Where(r => r.RuleId == dim.PreferredStartPointRuleId).Take(1));
                }
                else
                {
                    // Without a preferred rule, every candidate rule of the point is collected, so
                    // the filter covers all objects the point could attach to.
                    allDimPoints.AddRange(pointRules);
                }
            }

            //Get end point
            if (TryGetDimensionEndPointAssociations(id.ID, out pointRules) && pointRules.Count > 0)
            {
                if (dim.PreferredEndPointRuleId != 0)
                {
                    allDimPoints.AddRange(pointRules.Where(r => r.RuleId == dim.PreferredEndPointRuleId).Take(1));
                }
                else
                {
                    allDimPoints.AddRange(pointRules);
                }
            }
        }

        /// <summary>
        /// Collect the target attributes and store them to the target attributes
        /// </summary>
        /// <param name="model">The model the objects belong to</param>
        /// <param name="objectId">Target Point Id which comes from dimension point's rule objectID</param>
        /// <param name="drawingMainObject">The main Drawing Object of the selected Drawing</param>
        /// <param name="rules">The container which stores the rule information </param>
        private static void CollectTargetAttributes(GarlaDor.Model.Model model, Identifier objectId, Identifier drawingMainObject, ref List<FilterRuleInfo> rules)
        {
            // An id of 0 marks an unused object slot in a rule and is skipped.
            if (objectId.ID == 0)
            {
                return;
            }
            
            GarlaDor.Model.ModelObject item = ModelObjectFactory.GetCorrectInstance(model, objectId);
            if (item == null)
            {
                return;
            }
            FilterRuleInfo rule = new FilterRuleInfo();
            // The NAME report property fills ObjectName. Entries that match an existing one on
            // name, type and main-part flag are not added again, so each target shows up only once
            // in the filter name and the filter.
            item.GetReportProperty("NAME", ref rule.ObjectName);
            if (item is GarlaDor.Model.Part)
            {
                rule.TypeName = "albl_Part";
            }
            else if (item is GarlaDor.Model.BoltGroup)
            {
                rule.TypeName = "albl_BoltGroup";
            }
            else if (item is GarlaDor.Model.Connection)
            {
                rule.TypeName = "albl_Joint";
            }
            else if (item is GarlaDor.Model.PourBreak)
            {
                rule.TypeName = "albl_Pour_break";
            }
            else if (item is GarlaDor.Model.PourObject)
            {
                rule.TypeName = "albl_Pour_object";
            }
            else if (item is GarlaDor.Model.PourUnit)
            {
                rule.TypeName = "albl_pour_unit";
            }
            else if (item is GarlaDor.Model.ReferenceModelObject)
            {
                rule.TypeName = "albl_Reference_object";
            }
            else if (item is GarlaDor.Model.Reinforcement)
            {
                rule.TypeName = "albl_Reinforcement_bar";
            }
            else if (item is GarlaDor.Model.SurfaceObject)
            {
                rule.TypeName = "albl_Surface_object";
            }
            else if (item is GarlaDor.Model.SurfaceTreatment)
            {
                rule.TypeName = "albl_Surfacing";
            }
            else if (item is GarlaDor.Model.Weld)
            {
                rule.TypeName = "albl_Weld";
            }
            else if (item is GarlaDor.Model.Assembly)
            {
                rule.TypeName = "albl_Assembly";
            }
            else if (item is GarlaDor.Model.Grid)
            {
                // These object kinds are written as the numeric values shown, and not as the label
                // strings used for the other kinds.
                rule.TypeName = "7";
            }
            else if (item is GarlaDor.Model.CutPlane)
            {
                rule.TypeName = "11";
            }
            else if (item is GarlaDor.Model.ControlLine)
            {
                rule.TypeName = "24";
            }
            else
            {
                rule.TypeName = String.Empty;
            }
            rule.IsMainDrawingPart = item.Identifier.ID == drawingMainObject.ID;
            bool hasSameRule = false;
            foreach (FilterRuleInfo targetAttribute in rules)
            {
                if (targetAttribute.ObjectName == rule.ObjectName && targetAttribute.TypeName == rule.TypeName && targetAttribute.IsMainDrawingPart == rule.IsMainDrawingPart)
                {
                    hasSameRule = true;
                    break;
                }
            }

            if (!hasSameRule)
            {
                rules.Add(rule);
            }
    }

        /// <summary>
        /// Filter various characters except a~z, A~Z, 0~9 and use "_" instead.
        /// The filter method restricting the file name to only alphanumeric characters is useful
        /// to help prevent any gotchas as a result of allowing special characters into the strings
        /// </summary>
        /// <param name="name">The file name before validation.</param>
        /// <returns>The valid name without special characters.</returns>
        private static string EscapeSpecialChars(string name)
        {
            string temp = name;

            // Clean invalid filename characters
            temp = string.Join("_", temp.Split(Path.GetInvalidFileNameChars()));
            
            // Clean other unwanted characters.
            char[] enumarition = {' ', '"', '<', '>', '|', ':', '*', '?'};
            temp = string.Join("_", temp.Split(enumarition));

            return temp;
        }

        /// <summary>
        /// Get the Model Folder Path.
        /// </summary>
        /// <returns>The Model Folder Path.</returns>
        private static string GetModelAttributesFolder(GarlaDor.Model.Model model)
        {
            return Path.Combine(model.GetInfo().ModelPath, "attributes");
        }

        /// <summary>
        /// Execute an associativity plugin operation in TS
        /// </summary>
        /// <param name="command">Command to execute</param>
        /// <returns>Operation result. True if the call succeeds, otherwise false.</returns>
        private static bool DbOperation(AssociativityCommandEnum command)
        {
            bool success = false;
            dotGrAssociativityHandler_t opData = new dotGrAssociativityHandler_t();
            opData.Command = command;
            opData.ClientId = dotClientId_t.GetClientId();

            // Any non-zero result from the handler counts as success.
            if (DelegateProxy.Delegate.ExportAssociativityHandler(ref opData) != 0)
            {
                success = true;
            }

            return success;
        }

        /// <summary>
        /// Get the association rules that apply to the dimension's point that was given as a parameter
        /// </summary>
        /// <param name="dimensionId">ID of the DimensionSet or StraightDimension  for which the rules should be fetched</param>
        /// <param name="command">Specifies the point and type of rule to get</param>
        /// <param name="outputList">The list of rules for the given dimension; empty if the call fails.</param>
        /// <returns>Operation result. True if the call succeeds, otherwise false.</returns>
        private static bool GetDimensionPointRules(int dimensionId, AssociativityCommandEnum command, out IList<PointAssociativityRule> outputList)
        {
            // The list is created before the call, so callers get an empty list rather than null
            // even when the operation fails; the public Try methods rely on this.
            outputList = new List<PointAssociativityRule>();

            IntList inputList = new IntList();
            inputList.Add(dimensionId);
            // Arguments go to the operation through the shared list exporter, so the export must
            // come right before the operation that reads it, and results must be imported right
            // after.
            ListExporter.ExportIntList(inputList);
            bool success = DbOperation(command);

            if (success)
            {
                IntList ruleIdList = new IntList();
                // The int list is imported before the string list; the import order matches the
                // order in which the two result lists are read back.
                ListExporter.ImportIntList(ruleIdList);
                StringList filenameList = new StringList();
                ListExporter.ImportStringList(filenameList);

                //The values are chained, one block for each rule
                int ruleDataIndex = 0;
                int filenameDataIndex = 0;
                // The exported data comes as two parallel lists: six ints per rule (rule id, point
                // type, three object ids, center flag) and three plane names per rule. Reading
                // stops as soon as either list lacks a full block, so a trailing partial block is
                // dropped, and with 13 ints and 6 names only two rules are built.
                while (ruleDataIndex + 6 - 1 < ruleIdList.Count && filenameDataIndex + 3 - 1 < filenameList.Count)
                {
                    PointAssociativityRule pointRule = new PointAssociativityRule();
                    pointRule.RuleId = ruleIdList[ruleDataIndex + 0];
                    pointRule.PointType = (AssociativityPointTypeEnum)ruleIdList[ruleDataIndex + 1];
                    pointRule.ObjectId1 = new Identifier(ruleIdList[ruleDataIndex + 2]);
                    pointRule.ObjectId2 = new Identifier(ruleIdList[ruleDataIndex + 3]);
                    pointRule.ObjectId3 = new Identifier(ruleIdList[ruleDataIndex + 4]);
                    pointRule.IsCenterBased = ruleIdList[ruleDataIndex + 5] != 0;

                    pointRule.PlaneName1 = filenameList[filenameDataIndex + 0];
                    pointRule.PlaneName2 = filenameList[filenameDataIndex + 1];
                    pointRule.PlaneName3 = filenameList[filenameDataIndex + 2];

                    outputList.Add(pointRule);

                    ruleDataIndex += 6;
                    filenameDataIndex += 3;
                }
            }

            return success;
        }

        private static void ExportDimensionAttributes(int dimensionId, string fullPathName)
        {
            IntList inputList = new IntList();
            inputList.Add(dimensionId);
            ListExporter.ExportIntList(inputList);

            ListExporter.ExportStringList(new StringList { fullPathName });

            DbOperation(AssociativityCommandEnum.ExportDimensionAttributes);
        }

        /// <summary>
        /// Get the dimension's start or end point in the screen coordinate system
        /// </summary>
        /// <param name="dimensionId">ID of the DimensionSet or StraightDimension  for which the point's location should be fetched</param>
        /// <param name="command">Specifies which point's location to get</param>
        /// <param name="screenX">X-coordinate of the start or end point</param>
        /// <param name="screenY">Y-coordinate of the start or end point</param>
        /// <returns></returns>
        private static bool GetDimensionPointLocation(int dimensionId, AssociativityCommandEnum command, out int screenX, out int screenY)
        {
            IntList inputList = new IntList();
            inputList.Add(dimensionId);
            ListExporter.ExportIntList(inputList);

            bool success = DbOperation(command);

            if (success)
            {
                IntList outputList = new IntList();
                ListExporter.ImportIntList(outputList);

                // On success, the first two ints of the imported list are taken as the X and Y
                // screen coordinates.
                screenX = outputList[0];
                screenY = outputList[1];

                return success;
            }
            else
            {
                // On failure both coordinates are set to 0, which can also be a real screen
                // location, so callers must check the returned flag.
                screenX = 0;
                screenY = 0;
                return success;
            }
        }

        /// <summary>
        /// The values are used only as set members that pick which placing lines are written;
        /// UNDEFINED is never produced by GetPosition.
        /// </summary>
        internal enum Position
        {
            UNDEFINED = 0,
            ABOVE = 1,
            LEFT = 2,
            BELOW = 3,
            RIGHT = 4,
        }
    }



}
