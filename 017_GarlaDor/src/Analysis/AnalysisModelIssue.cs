/*
 * Fetches the issues reported for an analysis model and turns each one into a managed object. Each
 * object carries a severity, type, text, resolved analysis objects, model objects and positions.
 * GetAnalysisModelIssues reuses one interop struct. A first fetch with index -1 supplies the
 * count, then one fetch per index refills the same struct. The three private helpers read that
 * struct's arrays to resolve the references.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarlaDor.AnalysisInternal;
using GarlaDor.Analysis.Remoting;
using GarlaDor.Geometry3d;
using GarlaDor.Model;

namespace GarlaDor.Analysis
{
    public class AnalysisModelIssue
    {
        /// <summary>
        /// Warning is 0 and Error is 1, so numeric order is not severity order. Values come from a
        /// direct cast of the remote integer.
        /// </summary>
        public enum SeverityEnum
        {
            Error = 1,
            Warning = 0,
            Information = 2
        }

        /// <summary>
        /// Cast directly from the remote type code. A code not listed here still casts, but it
        /// matches no named member.
        /// </summary>
        public enum TypeEnum
        {
            CrossSectionValues = 1301,
            ShortRigidLink = 1403,
            ShortMember = 1404,
            ProfileOverride = 1405,
            NearNodes = 1407,
            RequiredRigidLinkDisabled = 1408,
            TooCloseNodesForRigidLink = 1409,
            MemberDirectionDifference = 1410,
            BarDirectionDifference = 1411,
            BarNotConnected = 1412,
            BarOverlapping = 1413,
            AreaNotConnected = 1414,
            AreaNotPlanar = 1415,
            LoadDistribution = 1501,
            DuplicateLoad = 1502,
            LoadGroupNotInCombinations = 1503,
            KmodeMustNePhysicalMember = 1416,
            DesignParameterValueCount = 1417,
            DesignParameterValue = 1419
        }

        public SeverityEnum Severity { get; set; }
        public TypeEnum Type { get; set; }
        public string Description { get; set; }
        public List<string> Details { get; set; }
        public List<AnalysisObject> AnalysisObjects { get; set; }
        public List<ModelObject> ModelObjects { get; set; }
        public List<Point> Positions { get; set; }

        internal static List<AnalysisModelIssue> GetAnalysisModelIssues(AnalysisModel analysisModel)
        {
            List<AnalysisModelIssue> analysisModelIssues = new List<AnalysisModelIssue>();

            DotAnalysisModelIssue dotAnalysisModelIssue = new DotAnalysisModelIssue();
            dotAnalysisModelIssue.AnalysisModelName = analysisModel.AnalysisModelName;
            // The fetch with Index -1 is read only for its Count. A zero return gives an empty
            // list, not an exception.
            dotAnalysisModelIssue.Index = -1;
            if (AnalysisDelegateProxy.Delegate.ExportFetchAnalysisModelIssue(ref dotAnalysisModelIssue) == 0)
            {
                return analysisModelIssues;
            }

            int issueCount = dotAnalysisModelIssue.Count;
            for (int i = 0; i < issueCount; i++)
            {
                dotAnalysisModelIssue.Index = i;
                // Only an exact 0 skips this index, and a negative return is treated like success.
                // Skipped indices make the result shorter than Count.
                if (AnalysisDelegateProxy.Delegate.ExportFetchAnalysisModelIssue(ref dotAnalysisModelIssue) == 0)
                {
                    continue;
                }

                // Details splits on '\n' only. Text with CRLF endings keeps a trailing '\r' in
                // each part, and an empty text yields a list holding one empty string.
                analysisModelIssues.Add(new AnalysisModelIssue
                {
                    Severity = (SeverityEnum)dotAnalysisModelIssue.Severity,
                    Type = (TypeEnum)dotAnalysisModelIssue.Type,
                    Description = dotAnalysisModelIssue.Description,
                    Details = dotAnalysisModelIssue.Details.Split('\n').ToList(),
                    AnalysisObjects = GetIssueAnalysisObjects(dotAnalysisModelIssue),
                    ModelObjects = GetIssueModelObjects(dotAnalysisModelIssue),
                    Positions = GetIssuePositions(dotAnalysisModelIssue)
                });
            }
            return analysisModelIssues;
        }

        /// <summary>
        /// Resolves each referenced analysis object by model name, id, type and up to two father
        /// objects. An exception for one entry is caught and ignored, so that entry is left out and
        /// the loop continues.
        /// </summary>
        private static List<AnalysisObject> GetIssueAnalysisObjects(DotAnalysisModelIssue dotAnalysisModelIssue)
        {
            List<AnalysisObject> analysisObjects = new List<AnalysisObject>();

            for (int i = 0; i < dotAnalysisModelIssue.AnalysisObjectCount; i++)
            {
                try
                {
                    AnalysisObject analysisObject = Analysis.SelectAnalysisObject(
                        dotAnalysisModelIssue.AnalysisModelName,
                        new Identifier(dotAnalysisModelIssue.AnalysisObjects[i].Id.ID),
                        (AnalysisObject.AnalysisObjectEnum)dotAnalysisModelIssue.AnalysisObjects[i].AnalysisObjectType,
                        new Identifier(dotAnalysisModelIssue.AnalysisObjects[i].FatherObjectID.ID),
                        (AnalysisObject.AnalysisObjectEnum)dotAnalysisModelIssue.AnalysisObjects[i].FatherObjectType,
                        new Identifier(dotAnalysisModelIssue.AnalysisObjects[i].FatherObject2ID.ID),
                        (AnalysisObject.AnalysisObjectEnum)dotAnalysisModelIssue.AnalysisObjects[i].FatherObject2Type,
                        0);
                    if (analysisObject != null)
                    {
                        analysisObjects.Add(analysisObject);
                    }
                }
                catch
                {
                }
            }
            return analysisObjects;
        }

        private static List<ModelObject> GetIssueModelObjects(DotAnalysisModelIssue dotAnalysisModelIssue)
        {
            List<ModelObject> modelObjects = new List<ModelObject>();
            // One Model instance serves every lookup in the loop. An id that selects nothing
            // returns null and is dropped.
            GarlaDor.Model.Model model = new GarlaDor.Model.Model();

            for (int i = 0; i < dotAnalysisModelIssue.ModelObjectCount; i++)
            {
                ModelObject modelObject = model.SelectModelObject(new Identifier(dotAnalysisModelIssue.ModelObjectIds[i]));
                if (modelObject != null)
                {
                    modelObjects.Add(modelObject);
                }
            }
            return modelObjects;
        }

        private static List<Point> GetIssuePositions(DotAnalysisModelIssue dotAnalysisModelIssue)
        {
            List<Point> positions = new List<Point>();

            for (int i = 0; i < dotAnalysisModelIssue.PositionCount; i++)
            {
                Vector position = new Vector();
                // The unpacked Vector is added to a list of Point, so Vector must be convertible
                // to Point.
                dotAnalysisModelIssue.Positions[i].FromStruct(position);
                positions.Add(position);
            }
            return positions;
        }
    }
}
