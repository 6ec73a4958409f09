// Stand-in for the CAD application's answers to the analysis interface's result and selection entry points (part 017's CDelegateSynchronized imports).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GarlaDor.Analysis;
using GarlaDor.AnalysisInternal;

namespace GarlaDorHost
{
    /// <summary>dotExportGetAnalysisResults (the query, sort, out the values and their count) and dotExportUISetSelectedAnalysisObjects (the objects, their count, append).</summary>
    public delegate int AnalysisEntry(IntPtr first, IntPtr second, IntPtr third, IntPtr fourth);

    public sealed partial class Application
    {
        /// <summary>
        /// Results are kept by object type, object, load case, position (and its coordinates,
        /// within the value's tolerance) and value type; a load case by model name, number and
        /// name. The selection is kept as the client sets it.
        /// </summary>
        private void RegisterAnalysisResults()
        {
            Register("dotExportInsertAnalysisResult", (casePointer, valuePointer) =>
            {
                var value = Marshal.PtrToStructure<dotADResultValue_t>(valuePointer);
                value.LoadCaseId = LoadCaseId(Marshal.PtrToStructure<dotADResultCase_t>(casePointer), true);
                analysis.Results.RemoveAll(stored => SameResult(stored, value));
                analysis.Results.Add(value);
                analysis.Save(ModelFolder);
                return 1;
            });
            Register("dotExportQueryAnalysisResult", (casePointer, valuePointer) =>
            {
                var value = Marshal.PtrToStructure<dotADResultValue_t>(valuePointer);
                value.LoadCaseId = LoadCaseId(Marshal.PtrToStructure<dotADResultCase_t>(casePointer), false);
                List<dotADResultValue_t> found = analysis.Results.Where(stored => SameResult(stored, value)).ToList();
                if (found.Count == 0)
                {
                    return 0;
                }
                Marshal.StructureToPtr(found[0], valuePointer, false);
                Marshal.StructureToPtr(analysis.ResultCases.Single(stored => stored.LoadCaseId == value.LoadCaseId), casePointer, false);
                return 1;
            });
            Register("dotExportGetAnalysisResultCase", Struct((ref dotADResultCase_t resultCase) =>
            {
                int id = resultCase.LoadCaseId;
                List<dotADResultCase_t> found = analysis.ResultCases.Where(stored => stored.LoadCaseId == id).ToList();
                if (found.Count == 0)
                {
                    return 0;
                }
                resultCase = found[0];
                return 1;
            }));
            Register("dotExportDeleteAnalysisResults", (casePointer, valuePointer) =>
            {
                var resultCase = Marshal.PtrToStructure<dotADResultCase_t>(casePointer);
                var value = Marshal.PtrToStructure<dotADResultValue_t>(valuePointer);
                if (resultCase.LoadCaseId == -1)
                {
                    // All load cases of the object, or every result when no object is given.
                    analysis.Results.RemoveAll(stored => value.ObjectId == 0 || stored.ObjectType == value.ObjectType && stored.ObjectId == value.ObjectId);
                }
                else
                {
                    var cases = analysis.ResultCases.Where(stored => stored.LoadCase == resultCase.LoadCase && stored.aLoadCaseName == resultCase.aLoadCaseName).Select(stored => stored.LoadCaseId).ToList();
                    analysis.Results.RemoveAll(stored => cases.Contains(stored.LoadCaseId));
                }
                analysis.ResultCases.RemoveAll(stored => analysis.Results.All(result => result.LoadCaseId != stored.LoadCaseId));
                analysis.Save(ModelFolder);
                return 1;
            });
            RegisterWithMoreArguments("dotExportGetAnalysisResults", new AnalysisEntry(GetAnalysisResults));
            RegisterWithMoreArguments("dotExportUISetSelectedAnalysisObjects", new AnalysisEntry((objects, count, append, unused) =>
            {
                if (append == IntPtr.Zero)
                {
                    analysis.Selection.Clear();
                }
                analysis.Selection.AddRange(Items<dotADSelectedObject_t>(objects, count));
                analysis.Save(ModelFolder);
                return 1;
            }));
        }

        /// <summary>The number of the result case with the model name, number and name (a new one when asked), or 0.</summary>
        private int LoadCaseId(dotADResultCase_t resultCase, bool add)
        {
            List<dotADResultCase_t> found = analysis.ResultCases.Where(stored => stored.aAnalysisModelName == resultCase.aAnalysisModelName
                && stored.LoadCase == resultCase.LoadCase && stored.aLoadCaseName == resultCase.aLoadCaseName).ToList();
            if (found.Count > 0 || !add)
            {
                return found.Count > 0 ? found[0].LoadCaseId : 0;
            }
            resultCase.LoadCaseId = analysis.ResultCases.Select(stored => stored.LoadCaseId).DefaultIfEmpty().Max() + 1;
            analysis.ResultCases.Add(resultCase);
            return resultCase.LoadCaseId;
        }

        private static bool SameResult(dotADResultValue_t stored, dotADResultValue_t value)
        {
            bool byCoordinates = value.Position == (int)AnalysisResult.ResultPositionEnum.POSITION_BY_COORDINATES
                || value.Position == (int)AnalysisResult.ResultPositionEnum.POSITION_BY_COORDINATES_MINUS || value.Position == (int)AnalysisResult.ResultPositionEnum.POSITION_BY_COORDINATES_PLUS;
            return stored.ObjectType == value.ObjectType && stored.ObjectId == value.ObjectId && stored.LoadCaseId == value.LoadCaseId
                && stored.Position == value.Position && stored.ValueType == value.ValueType
                && (!byCoordinates || Math.Abs(stored.PositionCoordX - value.PositionCoordX) <= value.PositionTolerance
                    && Math.Abs(stored.PositionCoordY - value.PositionCoordY) <= value.PositionTolerance
                    && Math.Abs(stored.PositionCoordZ - value.PositionCoordZ) <= value.PositionTolerance);
        }

        /// <summary>
        /// The results the query's fields pass (a negative field passes any value; ObjectId -2 asks
        /// for one result of each object of the type), sorted by object, load case and position
        /// when asked, in a buffer the caller frees.
        /// </summary>
        private int GetAnalysisResults(IntPtr queryPointer, IntPtr sort, IntPtr buffer, IntPtr count)
        {
            var query = Marshal.PtrToStructure<dotADResultValue_t>(queryPointer);
            bool objects = query.ObjectId == -2;
            List<dotADResultValue_t> found = analysis.Results.Where(stored => (query.ObjectType < 0 || stored.ObjectType == query.ObjectType)
                && (objects || (query.ObjectId < 0 || stored.ObjectId == query.ObjectId) && (query.LoadCaseId < 0 || stored.LoadCaseId == query.LoadCaseId)
                    && (query.Position < 0 || stored.Position == query.Position) && (query.ValueType < 0 || stored.ValueType == query.ValueType))).ToList();
            if (objects)
            {
                found = found.GroupBy(stored => stored.ObjectId).Select(group => group.First()).ToList();
            }
            if (sort != IntPtr.Zero)
            {
                found = found.OrderBy(stored => stored.ObjectId).ThenBy(stored => stored.LoadCaseId).ThenBy(stored => stored.Position).ToList();
            }
            Marshal.WriteIntPtr(buffer, Give(found.ToArray()));
            Marshal.WriteInt32(count, found.Count);
            return 1;
        }
    }
}
