/*
 * FakeAnalysisHost is published once on the channel the analysis API connects to and keeps
 * everything in memory: models under their names, nodes and load combinations under identifiers it
 * hands out, and results in a list. Incoming structs are read into API objects with FromStruct,
 * changed, and written back with ToStruct, so identifiers reach the caller through the ref
 * arguments. Enumeration and part differences are served in pieces, which makes the API call again
 * with a start position or index. Clear resets the stored data between tests but not the
 * identifier counter, so identifiers keep rising for the whole process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Remoting;
using GarlaDor.Analysis;
using GarlaDor.Analysis.Remoting;
using GarlaDor.AnalysisInternal;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using Xunit;

namespace GarlaDor.Analysis.Tests
{
    /// <summary>
    /// The application's side of the analysis interface, played in this process: published on the
    /// channel the API connects to, so each call goes through the generated proxy and host. It keeps
    /// a plain analysis model: models by name, nodes and load combinations by identifier, results in
    /// a list. Members it does not answer are left to the wrapper it derives from (no instance).
    /// </summary>
    internal sealed class FakeAnalysisHost : CDelegateWrapper
    {
        /// <summary>
        /// Guards the one-time creation of the service when several test classes start at the same
        /// time.
        /// </summary>
        private static readonly object Gate = new object();
        private static RemotingService service;

        /// <summary>
        /// One shared instance for the whole process; the published factory always returns it.
        /// </summary>
        public static readonly FakeAnalysisHost Instance = new FakeAnalysisHost();

        public readonly Dictionary<string, DotAnalysisModel> Models = new Dictionary<string, DotAnalysisModel>();
        public readonly Dictionary<int, DotAnalysisNode> Nodes = new Dictionary<int, DotAnalysisNode>();
        public readonly Dictionary<int, DotAnalysisLoadCombination> Combinations = new Dictionary<int, DotAnalysisLoadCombination>();
        public readonly List<KeyValuePair<dotADResultCase_t, dotADResultValue_t>> Results = new List<KeyValuePair<dotADResultCase_t, dotADResultValue_t>>();
        public string ActiveModel = "";
        public int EnumerateCalls;
        /// <summary>
        /// Starts at 100, so the first identifier handed out is 101; Clear does not reset it.
        /// </summary>
        private int nextId = 100;

        /// <summary>
        /// Built with null arguments; members it does not override go to the base class.
        /// </summary>
        private FakeAnalysisHost() : base(null, null) { }

        /// <summary>Publishes the fake on the API's channel once per test run.</summary>
        public static FakeAnalysisHost Start()
        {
            lock (Gate)
            {
                if (service == null)
                {
                    // Creates the service on the channel name the API uses, so API calls made in
                    // this process reach this host.
                    service = RemotingService.Create(Remoter.ChannelName, false);
                    service.Publish<ICDelegate>(() => Instance);
                }
            }
            return Instance;
        }

        public void Clear()
        {
            // Outline is given a new list rather than cleared, because the stored list is the
            // caller's own list and clearing it would change the caller's data.
            Models.Clear(); Nodes.Clear(); Combinations.Clear(); Results.Clear(); PartDiffs.Clear(); Outline = new List<dotPoint_t>();
            ActiveModel = ""; EnumerateCalls = 0;
        }

        public override int ExportInsertAnalysisModel(ref DotAnalysisModel m)
        {
            var model = new AnalysisModel();
            m.FromStruct(model);
            // A name that is already stored fails the insert.
            if (Models.ContainsKey(model.AnalysisModelName)) return 0;
            model.ID = new Identifier(++nextId);
            // Writing the object back puts the new ID into the ref struct, which is how the caller
            // learns its ID.
            m.ToStruct(model, true);
            Models[model.AnalysisModelName] = m;
            return 1;
        }

        public override int ExportSelectAnalysisModel(ref DotAnalysisModel m)
        {
            var model = new AnalysisModel();
            m.FromStruct(model);
            // A model matches by name, or by ID when the ID is positive, so a select with a name
            // or with an ID alone works; the first match wins.
            var found = Models.Values.Where(s => Read(s).AnalysisModelName == model.AnalysisModelName || (model.ID.ID > 0 && Read(s).ID.ID == model.ID.ID)).ToList();
            if (found.Count == 0) return 0;
            // The whole stored struct replaces the query, so every stored field reaches the
            // caller.
            m = found[0];
            return 1;
        }

        public override int ExportModifyAnalysisModel(ref DotAnalysisModel m)
        {
            var model = Read(m);
            // Only a model that is already stored under its name can be modified.
            if (!Models.ContainsKey(model.AnalysisModelName)) return 0;
            Models[model.AnalysisModelName] = m;
            return 1;
        }

        public override int ExportSetActiveAnalysisModel(ref DotAnalysisModel m)
        {
            // The name is recorded without checking that such a model exists.
            ActiveModel = Read(m).AnalysisModelName;
            return 1;
        }

        public override int ExportGetActiveAnalysisModel(ref DotAnalysisModel m)
        {
            // With no matching active model the struct is left as it came in, and the call still
            // returns 1.
            if (Models.TryGetValue(ActiveModel, out var active)) m = active;
            return 1;
        }

        /// <summary>
        /// The property calls succeed without storing or changing anything.
        /// </summary>
        public override int ExportModifyAnalysisModelDesignProperties(ref DotAnalysisModelDesignProperties p) => 1;
        public override int ExportSelectAnalysisModelDesignProperties(ref DotAnalysisModelDesignProperties p) => 1;
        public override int ExportModifyAnalysisModelJobProperties(ref DotAnalysisModelJobProperties p) => 1;
        public override int ExportSelectAnalysisModelJobProperties(ref DotAnalysisModelJobProperties p) => 1;
        public override int ExportModifyAnalysisModelModalAnalysisProperties(ref DotAnalysisModelModalAnalysisProperties p) => 1;
        public override int ExportSelectAnalysisModelModalAnalysisProperties(ref DotAnalysisModelModalAnalysisProperties p) => 1;
        public override int ExportModifyAnalysisModelOutputProperties(ref DotAnalysisModelOutputProperties p) => 1;
        public override int ExportSelectAnalysisModelOutputProperties(ref DotAnalysisModelOutputProperties p) => 1;
        public override int ExportModifyAnalysisModelSeismicProperties(ref DotAnalysisModelSeismicProperties p) => 1;
        public override int ExportSelectAnalysisModelSeismicProperties(ref DotAnalysisModelSeismicProperties p) => 1;
        public override int ExportModifyAnalysisModelSpectrumProperties(ref DotAnalysisModelSpectrumProperties p) => 1;
        public override int ExportSelectAnalysisModelSpectrumProperties(ref DotAnalysisModelSpectrumProperties p) => 1;

        /// <summary>Answers in batches of two objects, so the caller has to ask again.</summary>
        public override int ExportEnumerateAnalysisObjects(ref DotAnalysisObjectEnumerator e)
        {
            EnumerateCalls++;
            var ids = new List<int>();
            // Only nodes and load combinations can be enumerated; any other type gives an empty
            // list and a batch of zero.
            if (e.ObjectTypeToSelect == (int)AnalysisObject.AnalysisObjectEnum.ANALYSIS_NODE)
                ids = Nodes.Keys.OrderBy(i => i).ToList();
            else if (e.ObjectTypeToSelect == (int)AnalysisObject.AnalysisObjectEnum.ANALYSIS_LOAD_COMBINATION)
                ids = Combinations.Keys.OrderBy(i => i).ToList();
            // NumberOfObjectToStart is the caller's position; two objects at most are taken from
            // there.
            var batch = ids.Skip(e.NumberOfObjectToStart).Take(2).ToArray();
            object boxed = e;
            // The fields are set by reflection on a boxed copy, which is then unboxed back into e
            // so the changes reach the ref argument; Objects is padded with zeros to 99 entries.
            typeof(DotAnalysisObjectEnumerator).GetField("Objects").SetValue(boxed, batch.Concat(new int[99 - batch.Length]).ToArray());
            typeof(DotAnalysisObjectEnumerator).GetField("ObjectTypes").SetValue(boxed, Enumerable.Repeat(e.ObjectTypeToSelect, 99).ToArray());
            e = (DotAnalysisObjectEnumerator)boxed;
            e.NumberOfObjects = batch.Length;
            // With three nodes: start 0 returns two ids and 0+2 < 3 gives 1; start 2 returns one
            // id and 2+1 < 3 fails, giving 0.
            e.MoreObjectsLeft = e.NumberOfObjectToStart + batch.Length < ids.Count ? 1 : 0;
            return 1;
        }

        public override int ExportInsertAnalysisNode(ref DotAnalysisNode n)
        {
            var node = new AnalysisNode();
            n.FromStruct(node);
            // Nodes are not checked for duplicates; each insert gets a new identifier.
            node.ID = new Identifier(++nextId);
            n.ToStruct(node);
            Nodes[node.ID.ID] = n;
            return 1;
        }

        public override int ExportSelectAnalysisNode(ref DotAnalysisNode n)
        {
            var node = new AnalysisNode();
            n.FromStruct(node);
            // A node is found only by its ID; an unknown ID returns 0.
            if (!Nodes.TryGetValue(node.ID.ID, out var stored)) return 0;
            n = stored;
            return 1;
        }

        /// <summary>Translation by vector: the vector comes in Point1.</summary>
        public override int ExportAnalysisObjectOperation(ref dotAnalysisObjectOperation_t op)
        {
            // Any operation other than translation by a vector fails.
            if (op.OperationType != AnalysisObjectOperationTypeEnum.TranslationByVector) return 0;
            if (!Nodes.TryGetValue(op.AnalysisObject.Id.ID, out var stored)) return 0;
            var node = new AnalysisNode();
            stored.FromStruct(node);
            node.Position = new Vector(node.Position.X + op.Point1.X, node.Position.Y + op.Point1.Y, node.Position.Z + op.Point1.Z);
            // stored is a copy of the dictionary value, so the updated struct has to be written
            // back into the dictionary.
            stored.ToStruct(node);
            Nodes[node.ID.ID] = stored;
            return 1;
        }

        public override int ExportInsertAnalysisLoadCombination(ref DotAnalysisLoadCombination c)
        {
            var combination = new AnalysisLoadCombination();
            c.FromStruct(combination);
            combination.ID = new Identifier(++nextId);
            c.ToStruct(combination);
            Combinations[combination.ID.ID] = c;
            return 1;
        }

        public override int ExportSelectAnalysisLoadCombination(ref DotAnalysisLoadCombination c)
        {
            var combination = new AnalysisLoadCombination();
            c.FromStruct(combination);
            if (!Combinations.TryGetValue(combination.ID.ID, out var stored)) return 0;
            c = stored;
            return 1;
        }

        public override int ExportInsertAnalysisResult(ref dotADResultCase_t resultCase, ref dotADResultValue_t resultValue)
        {
            // Copying LoadCase into LoadCaseId on both structs is what lets
            // ExportGetAnalysisResultCase find the case later; the caller sees these ids through
            // the ref arguments.
            resultValue.LoadCaseId = resultCase.LoadCase;
            resultCase.LoadCaseId = resultCase.LoadCase;
            Results.Add(new KeyValuePair<dotADResultCase_t, dotADResultValue_t>(resultCase, resultValue));
            return 1;
        }

        /// <summary>A negative object type or id, or a value type of 0 or less, matches any value.</summary>
        public override int ExportGetAnalysisResults(dotADResultValue_t query, int sort, ref List<dotADResultValue_t> values)
        {
            var found = Results.Select(r => r.Value).Where(v => (query.ObjectType < 0 || v.ObjectType == query.ObjectType)
                && (query.ObjectId < 0 || v.ObjectId == query.ObjectId) && (query.ValueType <= 0 || v.ValueType == query.ValueType));
            // Only sort 1 orders the matches by ascending value; any other sort keeps the order of
            // insertion.
            values = (sort == 1 ? found.OrderBy(v => v.Value) : found).ToList();
            return 1;
        }

        public override int ExportGetAnalysisResultCase(ref dotADResultCase_t resultCase)
        {
            int id = resultCase.LoadCaseId;
            // Returns the first stored case with that id; First throws if there is none.
            resultCase = Results.First(r => r.Key.LoadCaseId == id).Key;
            return 1;
        }

        public DotAnalysisSubSection SubSection;
        public List<dotPoint_t> Outline = new List<dotPoint_t>();
        public readonly List<DotAnalysisChangeManagementPartDiff> PartDiffs = new List<DotAnalysisChangeManagementPartDiff>();

        /// <summary>Keeps the last inserted sub-section and its outline.</summary>
        public override int ExportInsertAnalysisSubSection(ref DotAnalysisSubSection subSection, List<dotPoint_t> points)
        {
            SubSection = subSection;
            // Keeps the caller's list itself, without copying it.
            Outline = points;
            return 1;
        }

        public override int ExportSelectAnalysisSubSection(ref DotAnalysisSubSection subSection, ref List<dotPoint_t> points)
        {
            // Returns the last inserted sub-section, or a default struct and the current outline
            // if none has been inserted.
            subSection = SubSection;
            points = Outline;
            return 1;
        }

        /// <summary>One difference per call, by Index; the last one is marked.</summary>
        public override int ExportAnalysisChangeManagementPartDiff(ref DotAnalysisChangeManagementPartDiff diff)
        {
            // An index past the end returns 0.
            if (diff.Index >= PartDiffs.Count) return 0;
            int index = diff.Index;
            diff = PartDiffs[index];
            // The stored entry's own Index is replaced by the index that was asked for.
            diff.Index = index;
            // With three stored differences, only index 2 is marked as the last.
            diff.IsLastIndex = index == PartDiffs.Count - 1 ? 1 : 0;
            return 1;
        }

        /// <summary>
        /// Reads a model struct into a new AnalysisModel so that its name and ID can be compared.
        /// </summary>
        private static AnalysisModel Read(DotAnalysisModel m)
        {
            var model = new AnalysisModel();
            m.FromStruct(model);
            return model;
        }
    }
}
