/*
 * Wraps a change-management service that tracks differences between a physical model and an
 * analysis model, all reached through AnalysisDelegateProxy.Delegate. Each public method fills a
 * marshaled request with an operation code, usually this instance's AnalysisModelName, and ids,
 * passes it by ref to an Export call, and reads results back from the same struct. List queries
 * page through results in fixed blocks tracked by StartIndex, ItemCount and TotalCount. Per-part
 * bar data and diffs are read one Index at a time until the callee returns zero or sets
 * IsLastIndex. Replies are turned into the nested classes PartPhysicalAnalysis, PartDiff, the
 * ObjectDiff subclasses and Time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using TS = GarlaDor.Geometry3d;
using M = GarlaDor.Model;
using GarlaDor.Analysis;
using GarlaDor.Analysis.Remoting;

namespace GarlaDor.AnalysisInternal
{
    /// <summary>
    /// With AutoDual and a fixed Guid, COM clients see a class interface generated from the public
    /// members, so adding, removing or reordering public members changes what those clients bind
    /// to.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual), Guid("C5CB8C82-62A7-4B79-A354-3F8ED5FC46A2")]
    public class AnalysisChangeManagement
    {
        /// <summary>
        /// The two values are distinct single bits.
        /// </summary>
        public enum DataDomainEnum
        {
            Physical = 0x1,
            Analysis = 0x2,
        }

        /// <summary>
        /// These numbers cross the boundary as plain ints. GetPartDifferences casts the received
        /// Type into this enum, and the accept and synch methods send (int)type. Renumbering a
        /// member therefore changes what is sent and received. A Type of Undefined, or any value
        /// not listed, matches no case in GetPartDifferences and is dropped.
        /// </summary>
        public enum ObjectDiffEnum
        {
            Undefined = 0,
            PartPositionX = 1,
            PartPositionYZ = 2,
            PartPositionXYZ = 3,
            PartRotation = 4,
            PartProfile = 5,
            PartMaterial = 6
        }

        /// <summary>
        /// ResetAnalysisParts sends this as an int in ResetMode.
        /// </summary>
        public enum PartResetModeEnum
        {
            All = 0,
            Positioning = 1,
        }

        /// <summary>
        /// Holds one bar's placement, profile and material on one side. GetPartData builds one for
        /// each side at each bar index.
        /// </summary>
        public class PartDataBar
        {
            public TS.CoordinateSystem CoordSys { get; set; }
            public string Profile { get; set; }
            public string Material { get; set; }
        }

        /// <summary>
        /// Bars keeps the order in which the callee returned them, by increasing Index.
        /// </summary>
        public class PartData
        {
            public Identifier PartId { get; set; }
            public IEnumerable<PartDataBar> Bars { get; set; }
        }

        /// <summary>
        /// GetPartData fills both sides from the same replies, so Physical.Bars[i] and
        /// Analysis.Bars[i] describe the same bar index i.
        /// </summary>
        public class PartPhysicalAnalysis
        {
            public Identifier PartId { get; set; }
            public PartData Physical { get; set; }
            public PartData Analysis { get; set; }
        }

        /// <summary>
        /// Id can be reassigned, but Type is fixed by the constructor.
        /// </summary>
        public class ObjectDiff
        {
            public ObjectDiff(Identifier id, ObjectDiffEnum type)
            {
                Id = id;
                Type = type;
            }

            public Identifier Id { get; set; }
            public ObjectDiffEnum Type { get; private set; }
        }            

        /// <summary>
        /// One class serves three kinds of position diff. The caller passes the kind
        /// (PartPositionX, PartPositionYZ or PartPositionXYZ) as type, and GetPartDifferences files
        /// each one into PosX, PosYz or PosXyz to match.
        /// </summary>
        public class PartPositionXyzDiff : ObjectDiff
        {
            public PartPositionXyzDiff(Identifier id, ObjectDiffEnum type, int posIndex, TS.Vector delta, TS.Point physicalPosition, TS.Point analysisPosition) : base(id, type)
            {
                PosIndex = posIndex;
                Delta = delta;
                PhysicalPosition = physicalPosition;
                AnalysisPosition = analysisPosition;
            }

            public int PosIndex { get; private set; }
            public TS.Vector Delta { get; private set; }
            public TS.Point PhysicalPosition { get; private set; }
            public TS.Point AnalysisPosition { get; private set; }
        }

        /// <summary>
        /// The type is always PartRotation. PosIndex and both rotation values come from the callee.
        /// </summary>
        public class PartRotationDiff : ObjectDiff
        {
            public PartRotationDiff(Identifier id, int posIndex, double physicalRotation, double analysisRotation) : base(id, ObjectDiffEnum.PartRotation)
            {
                PosIndex = posIndex;
                PhysicalRotation = physicalRotation;
                AnalysisRotation = analysisRotation;
            }

            public int PosIndex { get; private set; }
            public double PhysicalRotation { get; private set; }
            public double AnalysisRotation { get; private set; }
        }

        /// <summary>
        /// The type is always PartProfile. It holds the profile strings from both sides at one
        /// position index.
        /// </summary>
        public class PartProfileDiff : ObjectDiff
        {
            public PartProfileDiff(Identifier id, int posIndex, string physicalProfile, string analysisProfile) : base(id, ObjectDiffEnum.PartProfile)
            {
                PosIndex = posIndex;
                PhysicalProfile = physicalProfile;
                AnalysisProfile = analysisProfile;
            }

            public int PosIndex { get; private set; }
            public string PhysicalProfile { get; private set; }
            public string AnalysisProfile { get; private set; }
        }

        /// <summary>
        /// The type is always PartMaterial. It holds the material strings from both sides at one
        /// position index.
        /// </summary>
        public class PartMaterialDiff : ObjectDiff
        {
            public PartMaterialDiff(Identifier id, int posIndex, string physicalMaterial, string analysisMaterial) : base(id, ObjectDiffEnum.PartMaterial)
            {
                PosIndex = posIndex;
                PhysicalMaterial = physicalMaterial;
                AnalysisMaterial = analysisMaterial;
            }

            public int PosIndex { get; private set; }
            public string PhysicalMaterial { get; private set; }
            public string AnalysisMaterial { get; private set; }
        }

        /// <summary>
        /// GetPartDifferences assigns all six collections whenever partId is non-null. If partId is
        /// null, it returns this object with all of them left null.
        /// </summary>
        public class PartDiff
        {
            public Identifier PartId { get; set; }
            public IEnumerable<PartPositionXyzDiff> PosX { get; set; }
            public IEnumerable<PartPositionXyzDiff> PosYz { get; set; }
            public IEnumerable<PartPositionXyzDiff> PosXyz { get; set; }
            public IEnumerable<PartRotationDiff> Rotation { get; set; }
            public IEnumerable<PartProfileDiff> Profile { get; set; }
            public IEnumerable<PartMaterialDiff> Material { get; set; }

            /// <summary>
            /// Enumerates all six collections on every read, so each of them must be set. Example:
            /// 2 PosX, 1 Rotation and 0 of every other kind gives 3.
            /// </summary>
            public int Count { get { return PosX.Count() + PosYz.Count() + PosXyz.Count() + Rotation.Count() + Profile.Count() + Material.Count(); } }
        }

        /// <summary>
        /// Pairs the callee's time id with its timestamp. The id is what the timeId and
        /// comparisonTimeId parameters of other methods take.
        /// </summary>
        public class Time
        {
            internal Time(int id, DateTime dateTime)
            {
                Id = id;
                DateTime = dateTime;
            }

            public int Id { get; set; }
            public DateTime DateTime { get; set; }

            /// <summary>
            /// Adds the seconds to the start of the Unix epoch and leaves the Kind Unspecified,
            /// with no time-zone conversion. For example, 86400 gives exactly one day after the
            /// epoch start, and negative values give earlier times. Because the input is an int,
            /// the range is limited to about 68 years on either side.
            /// </summary>
            internal static DateTime FromUnixEpoch(int seconds)
            {
                return new DateTime(1970, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified).AddSeconds(seconds);
            }
        }

        /// <summary>
        /// Used as the StartIndex of the first block in every paged query.
        /// </summary>
        public const int ObjectPositionStart = 0;
        public const int ObjectPositionEndOfBeamOfTwoPoints = 1;
        public const int ObjectPositionFirstSegment = 0;

        public const int ObjectPositionNone = -1;

        /// <summary>
        /// Stores the model name without checking it. Every instance request sends this name, but
        /// the static get/set methods do not.
        /// </summary>
        public AnalysisChangeManagement(string analysisModelName)
        {
            AnalysisModelName = analysisModelName;
        }

        public string AnalysisModelName { get; private set; }

        /// <summary>
        /// Nothing is cached, so every get and every set is a separate round trip through the
        /// delegate.
        /// </summary>
        public bool Enabled
        {
            get { return GetEnabled(); }
            set { SetEnabled(value); }
        }

        /// <summary>
        /// The answer comes back in Status, where any nonzero value means true. The Export return
        /// value is ignored, and no AnalysisModelName is set on this request.
        /// </summary>
        public static bool GetInsertOnlyAnalysisPart()
        {
            DotAnalysisChangeManagementOperation dotAnalysisChangeManagementOperation = new DotAnalysisChangeManagementOperation();
            dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.GetInsertOnlyAnalysisPart;
            AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation);
            return dotAnalysisChangeManagementOperation.Status != 0;
        }

        /// <summary>
        /// The flag travels in Status as 1 or 0. Nothing reports whether the call succeeded.
        /// </summary>
        public static void SetInsertOnlyAnalysisPart(bool onlyAnalysisPart)
        {
            DotAnalysisChangeManagementOperation dotAnalysisChangeManagementOperation = new DotAnalysisChangeManagementOperation();
            dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.SetInsertOnlyAnalysisPart;
            dotAnalysisChangeManagementOperation.Status = onlyAnalysisPart ? 1 : 0;
            AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation);
        }

        /// <summary>
        /// Reads the flag back from Status, where nonzero means true. The Export return value is
        /// ignored.
        /// </summary>
        public static bool GetUpdateAnalysisOnPhysicalChange()
        {
            DotAnalysisChangeManagementOperation dotAnalysisChangeManagementOperation = new DotAnalysisChangeManagementOperation();
            dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.GetUpdateAnalysisOnPhysicalChange;
            AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation);
            return dotAnalysisChangeManagementOperation.Status != 0;
        }

        /// <summary>
        /// Sends the flag in Status as 1 or 0, and the outcome of the call is not reported.
        /// </summary>
        public static void SetUpdateAnalysisOnPhysicalChange(bool updateAnalysis)
        {
            DotAnalysisChangeManagementOperation dotAnalysisChangeManagementOperation = new DotAnalysisChangeManagementOperation();
            dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.SetUpdateAnalysisOnPhysicalChange;
            dotAnalysisChangeManagementOperation.Status = updateAnalysis ? 1 : 0;
            AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation);
        }

        /// <summary>
        /// Returns null when the Export call returns zero. Otherwise it builds a Time from the
        /// TimeId and TimeSeconds the callee wrote into the struct.
        /// </summary>
        public Time CreateData()
        {
            DotAnalysisChangeManagementTime dotAnalysisChangeManagementTime = new DotAnalysisChangeManagementTime();

            dotAnalysisChangeManagementTime.AnalysisModelName = AnalysisModelName;
            dotAnalysisChangeManagementTime.Operation = DotAnalysisChangeManagementTime.OperationEnum.CreateData;

            if (AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementTime(ref dotAnalysisChangeManagementTime) == 0)
                return null;

            return new Time(dotAnalysisChangeManagementTime.TimeId, Time.FromUnixEpoch(dotAnalysisChangeManagementTime.TimeSeconds));
        }

        /// <summary>
        /// Collects every time of this analysis model, one block per call. Example: with TotalCount
        /// 150, the first call at StartIndex 0 reads ItemCount entries and NextBlock moves to 99.
        /// Because 99 &lt; 150, a second call runs, and the next move to 198 ends the loop. The
        /// body runs at least once, so a TotalCount of 0 still costs one call and yields an empty
        /// list.
        /// </summary>
        public IEnumerable<Time> GetTimes()
        {
            List<Time> times = new List<Time>();

            DotAnalysisChangeManagementObjectsTimes dotAnalysisChangeManagementObjectsTimes = new DotAnalysisChangeManagementObjectsTimes();

            dotAnalysisChangeManagementObjectsTimes.AnalysisModelName = AnalysisModelName;
            dotAnalysisChangeManagementObjectsTimes.Operation = DotAnalysisChangeManagementObjectsTimes.OperationEnum.AllTimes;
            dotAnalysisChangeManagementObjectsTimes.StartIndex = ObjectPositionStart;

            do
            {
                // Clearing ItemCount before each call means nothing is read from the previous
                // block when the callee does not set it.
                dotAnalysisChangeManagementObjectsTimes.ItemCount = 0;
                AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementObjectsTimes(ref dotAnalysisChangeManagementObjectsTimes);

                for(int i = 0; i < dotAnalysisChangeManagementObjectsTimes.ItemCount; i++)
                {
                    times.Add(new Time(dotAnalysisChangeManagementObjectsTimes.Times[i].TimeId, Time.FromUnixEpoch(dotAnalysisChangeManagementObjectsTimes.Times[i].TimeSeconds)));
                }

                // The same struct is reused, so StartIndex, TotalCount and the request fields
                // carry over into the next call.
                dotAnalysisChangeManagementObjectsTimes.NextBlock();
            }
            while (dotAnalysisChangeManagementObjectsTimes.MoreItems());

            return times;
        }

        /// <summary>
        /// Unlike CreateData, a failed call does not return null. It returns Time id 0 with
        /// default(DateTime), which callers can test for.
        /// </summary>
        public Time GetLastTime()
        {
            DotAnalysisChangeManagementTime dotAnalysisChangeManagementTime = new DotAnalysisChangeManagementTime();

            dotAnalysisChangeManagementTime.AnalysisModelName = AnalysisModelName;
            dotAnalysisChangeManagementTime.Operation = DotAnalysisChangeManagementTime.OperationEnum.GetLastTime;

            if (AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementTime(ref dotAnalysisChangeManagementTime) == 0)
                return new Time(0, new DateTime());

            return new Time(dotAnalysisChangeManagementTime.TimeId, Time.FromUnixEpoch(dotAnalysisChangeManagementTime.TimeSeconds));
        }

        /// <summary>
        /// Same block paging as GetTimes, restricted to ObjectId. A null partId returns an empty
        /// list and makes no call.
        /// </summary>
        public IEnumerable<Time> GetObjectTimes(Identifier partId)
        {
            List<Time> times = new List<Time>();
            if (partId == null)
                return times;

            DotAnalysisChangeManagementObjectsTimes dotAnalysisChangeManagementObjectsTimes = new DotAnalysisChangeManagementObjectsTimes();

            dotAnalysisChangeManagementObjectsTimes.AnalysisModelName = AnalysisModelName;
            dotAnalysisChangeManagementObjectsTimes.Operation = DotAnalysisChangeManagementObjectsTimes.OperationEnum.ObjectTimes;
            dotAnalysisChangeManagementObjectsTimes.ObjectId = partId.ID;
            dotAnalysisChangeManagementObjectsTimes.StartIndex = ObjectPositionStart;

            do
            {
                dotAnalysisChangeManagementObjectsTimes.ItemCount = 0;
                AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementObjectsTimes(ref dotAnalysisChangeManagementObjectsTimes);

                for (int i = 0; i < dotAnalysisChangeManagementObjectsTimes.ItemCount; i++)
                {
                    times.Add(new Time(dotAnalysisChangeManagementObjectsTimes.Times[i].TimeId, Time.FromUnixEpoch(dotAnalysisChangeManagementObjectsTimes.Times[i].TimeSeconds)));
                }

                dotAnalysisChangeManagementObjectsTimes.NextBlock();
            }
            while (dotAnalysisChangeManagementObjectsTimes.MoreItems());

            return times;
        }

        /// <summary>
        /// Pages through the ids the callee reports for timeId and resolves each one in the
        /// physical model. Ids that do not resolve to an M.Part are skipped, so the result can be
        /// shorter than TotalCount.
        /// </summary>
        public IEnumerable<M.Part> GetPartsOnlyInPhysical(int timeId)
        {
            List<M.Part> parts = new List<M.Part>();
            // One Model instance serves all lookups in this call.
            M.Model model = new M.Model();

            DotAnalysisChangeManagementObjectsTimes dotAnalysisChangeManagementObjectsTimes = new DotAnalysisChangeManagementObjectsTimes();

            dotAnalysisChangeManagementObjectsTimes.AnalysisModelName = AnalysisModelName;
            dotAnalysisChangeManagementObjectsTimes.Operation = DotAnalysisChangeManagementObjectsTimes.OperationEnum.PartsOnlyInPhysical;
            dotAnalysisChangeManagementObjectsTimes.TimeId = timeId;
            dotAnalysisChangeManagementObjectsTimes.StartIndex = ObjectPositionStart;

            do
            {
                dotAnalysisChangeManagementObjectsTimes.ItemCount = 0;
                AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementObjectsTimes(ref dotAnalysisChangeManagementObjectsTimes);

                for (int i = 0; i < dotAnalysisChangeManagementObjectsTimes.ItemCount; i++)
                {
                    // The as cast yields null both when nothing is found and when the object is
                    // not a Part, and the next check skips both cases.
                    M.Part part = model.SelectModelObject(new Identifier(dotAnalysisChangeManagementObjectsTimes.ObjectIds[i])) as M.Part;
                    if (part == null)
                        continue;

                    parts.Add(part);
                }

                dotAnalysisChangeManagementObjectsTimes.NextBlock();
            }
            while (dotAnalysisChangeManagementObjectsTimes.MoreItems());

            return parts;
        }

        /// <summary>
        /// Builds an AnalysisPart for each reported id in this analysis model and keeps only those
        /// whose Select succeeds.
        /// </summary>
        public IEnumerable<AnalysisPart> GetPartsOnlyInAnalysis()
        {
            List<AnalysisPart> parts = new List<AnalysisPart>();

            DotAnalysisChangeManagementObjectsTimes dotAnalysisChangeManagementObjectsTimes = new DotAnalysisChangeManagementObjectsTimes();

            dotAnalysisChangeManagementObjectsTimes.AnalysisModelName = AnalysisModelName;
            dotAnalysisChangeManagementObjectsTimes.Operation = DotAnalysisChangeManagementObjectsTimes.OperationEnum.PartsOnlyInAnalysis;
            dotAnalysisChangeManagementObjectsTimes.StartIndex = ObjectPositionStart;

            do
            {
                dotAnalysisChangeManagementObjectsTimes.ItemCount = 0;
                AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementObjectsTimes(ref dotAnalysisChangeManagementObjectsTimes);

                for (int i = 0; i < dotAnalysisChangeManagementObjectsTimes.ItemCount; i++)
                {
                    AnalysisPart part = new AnalysisPart();
                    part.AnalysisModelName = AnalysisModelName;
                    part.ID = new Identifier(dotAnalysisChangeManagementObjectsTimes.ObjectIds[i]);
                    // Any exception from Select drops only that id, and the loop goes on with the
                    // next one.
                    try
                    {
                        part.Select();
                    }
                    catch
                    {
                        continue;
                    }

                    parts.Add(part);
                }

                dotAnalysisChangeManagementObjectsTimes.NextBlock();
            }
            while (dotAnalysisChangeManagementObjectsTimes.MoreItems());

            return parts;
        }

        /// <summary>
        /// Linking is a three-step exchange: StartLink, then one LinkAnalysisPartToPhysical per
        /// entry, then EndLink. It returns false without calling anything for a null or empty map.
        /// At the first zero return it stops and returns false, so EndLink is sent only after every
        /// link call has succeeded. One struct is reused for all calls, so AnalysisModelName set
        /// here stays on every later step.
        /// </summary>
        public bool LinkAnalysisPartToPhysicalPart(Dictionary<Identifier, Identifier> analysisPartIdsToPhysical)
        {
            if (analysisPartIdsToPhysical == null || analysisPartIdsToPhysical.Count == 0)
                return false;

            DotAnalysisChangeManagementOperation dotAnalysisChangeManagementOperation = new DotAnalysisChangeManagementOperation();

            dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.StartLinkAnalysisPartToPhysical;
            dotAnalysisChangeManagementOperation.AnalysisModelName = AnalysisModelName;
            if (AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation) == 0)
                return false;

            // The key is the analysis part id sent in ObjectId, and the value is the physical part
            // id sent in ObjectId2. Both must be non-null because .ID is read from each.
            foreach (KeyValuePair<Identifier, Identifier> item in analysisPartIdsToPhysical)
            {
                dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.LinkAnalysisPartToPhysical;
                dotAnalysisChangeManagementOperation.ObjectId = item.Key.ID;
                dotAnalysisChangeManagementOperation.ObjectId2 = item.Value.ID;
                if (AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation) == 0)
                    return false;
            }

            dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.EndLinkAnalysisPartToPhysical;
            return AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation) != 0;
        }

        /// <summary>
        /// Reads bar data for one part at timeId, one Index per call. The while condition checks
        /// IsLastIndex before the call, so a reply that sets IsLastIndex still has its bar added.
        /// Example: with two bars, the call at Index 0 adds bar 0, the call at Index 1 adds bar 1
        /// and sets IsLastIndex, and the next check stops the loop. A zero return also stops the
        /// loop and adds nothing for that call.
        /// </summary>
        public PartPhysicalAnalysis GetPartData(Identifier partId, int timeId)
        {
            if (partId == null)
                return null;

            DotAnalysisChangeManagementPartBarData dotAnalysisChangeManagementPartBarData = new DotAnalysisChangeManagementPartBarData();

            dotAnalysisChangeManagementPartBarData.AnalysisModelName = AnalysisModelName;
            dotAnalysisChangeManagementPartBarData.PartId = partId.ID;
            dotAnalysisChangeManagementPartBarData.TimeId = timeId;
            dotAnalysisChangeManagementPartBarData.Index = 0;
            dotAnalysisChangeManagementPartBarData.IsLastIndex = 0;

            List<PartDataBar> physicalBars = new List<PartDataBar>();
            List<PartDataBar> analysisBars = new List<PartDataBar>();

            while (dotAnalysisChangeManagementPartBarData.IsLastIndex == 0 && AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementPartBarData(ref dotAnalysisChangeManagementPartBarData) != 0)
            {
                PartDataBar pdPhysical = new PartDataBar();
                // Each bar gets a new CoordinateSystem, so no two PartDataBar objects share one
                // instance.
                pdPhysical.CoordSys = new TS.CoordinateSystem();
                dotAnalysisChangeManagementPartBarData.PhysicalCoordSys.FromStruct(pdPhysical.CoordSys);
                pdPhysical.Profile = dotAnalysisChangeManagementPartBarData.PhysicalProfile;
                pdPhysical.Material = dotAnalysisChangeManagementPartBarData.PhysicalMaterial;

                PartDataBar pdAnalysis = new PartDataBar();
                pdAnalysis.CoordSys = new TS.CoordinateSystem();
                dotAnalysisChangeManagementPartBarData.AnalysisCoordSys.FromStruct(pdAnalysis.CoordSys);
                pdAnalysis.Profile = dotAnalysisChangeManagementPartBarData.AnalysisProfile;
                pdAnalysis.Material = dotAnalysisChangeManagementPartBarData.AnalysisMaterial;

                physicalBars.Add(pdPhysical);
                analysisBars.Add(pdAnalysis);

                dotAnalysisChangeManagementPartBarData.Index++;
            }

            // Returns null when no bar was read, for example when the first call returns zero.
            if (physicalBars.Count == 0 || physicalBars.Count != analysisBars.Count)
                return null;

            PartPhysicalAnalysis pd = new PartPhysicalAnalysis();
            pd.PartId = partId;
            pd.Physical = new PartData();
            pd.Physical.PartId = partId;

            pd.Analysis = new PartData();
            pd.Analysis.PartId = partId;

            pd.Physical.Bars = physicalBars;
            pd.Analysis.Bars = analysisBars;

            return pd;
        }

        /// <summary>
        /// Sends one UpdatePartLastData request and returns true when the Export call returns
        /// nonzero. A null partId returns false without a call.
        /// </summary>
        public bool UpdatePartLastData(Identifier partId)
        {
            if (partId == null)
                return false;

            DotAnalysisChangeManagementOperation dotAnalysisChangeManagementOperation = new DotAnalysisChangeManagementOperation();

            dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.UpdatePartLastData;
            dotAnalysisChangeManagementOperation.AnalysisModelName = AnalysisModelName;
            dotAnalysisChangeManagementOperation.ObjectId = partId.ID;

            return AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation) != 0;
        }

        /// <summary>
        /// Pages through ids the callee reports as differing between timeId and comparisonTimeId.
        /// The ids are returned unresolved and in the order received, with no removal of
        /// duplicates.
        /// </summary>
        public IEnumerable<Identifier> GetPartsDiffering(int timeId, int comparisonTimeId)
        {
            List<Identifier> parts = new List<Identifier>();

            DotAnalysisChangeManagementObjectsTimes dotAnalysisChangeManagementObjectsTimes = new DotAnalysisChangeManagementObjectsTimes();

            dotAnalysisChangeManagementObjectsTimes.AnalysisModelName = AnalysisModelName;
            dotAnalysisChangeManagementObjectsTimes.Operation = DotAnalysisChangeManagementObjectsTimes.OperationEnum.PartsDiffering;
            dotAnalysisChangeManagementObjectsTimes.TimeId = timeId;
            dotAnalysisChangeManagementObjectsTimes.ComparisonTimeId = comparisonTimeId;
            dotAnalysisChangeManagementObjectsTimes.StartIndex = ObjectPositionStart;

            do
            {
                dotAnalysisChangeManagementObjectsTimes.ItemCount = 0;
                AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementObjectsTimes(ref dotAnalysisChangeManagementObjectsTimes);

                for (int i = 0; i < dotAnalysisChangeManagementObjectsTimes.ItemCount; i++)
                {
                    parts.Add(new Identifier(dotAnalysisChangeManagementObjectsTimes.ObjectIds[i]));
                }

                dotAnalysisChangeManagementObjectsTimes.NextBlock();
            }
            while (dotAnalysisChangeManagementObjectsTimes.MoreItems());

            return parts;
        }

        /// <summary>
        /// Asks for the part's diffs between two times one Index at a time and sorts each reply
        /// into the list for its kind. The index loop follows the same IsLastIndex rule as
        /// GetPartData. The result is never null, even when no diffs are found.
        /// </summary>
        public PartDiff GetPartDifferences(Identifier partId, int timeId, int comparisonTimeId)
        {
            PartDiff pd = new PartDiff();
            if (partId == null)
                return pd;
            pd.PartId = partId;

            DotAnalysisChangeManagementPartDiff dotAnalysisChangeManagementPartDiff = new DotAnalysisChangeManagementPartDiff();

            dotAnalysisChangeManagementPartDiff.AnalysisModelName = AnalysisModelName;
            dotAnalysisChangeManagementPartDiff.PartId = partId.ID;
            dotAnalysisChangeManagementPartDiff.TimeId = timeId;
            dotAnalysisChangeManagementPartDiff.ComparisonTimeId = comparisonTimeId;
            dotAnalysisChangeManagementPartDiff.Index = 0;
            dotAnalysisChangeManagementPartDiff.IsLastIndex = 0;

            List<PartPositionXyzDiff> posXyz = new List<PartPositionXyzDiff>();
            List<PartPositionXyzDiff> posX = new List<PartPositionXyzDiff>();
            List<PartPositionXyzDiff> posYz = new List<PartPositionXyzDiff>();
            List<PartRotationDiff> rotationDiff = new List<PartRotationDiff>();
            List<PartProfileDiff> profileDiff = new List<PartProfileDiff>();
            List<PartMaterialDiff> materialDiff = new List<PartMaterialDiff>();

            while (dotAnalysisChangeManagementPartDiff.IsLastIndex == 0 && AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementPartDiff(ref dotAnalysisChangeManagementPartDiff) != 0)
            {
                // Type arrives as an int. Undefined and unknown codes match no case and are
                // dropped, but Index still advances past them.
                switch ((ObjectDiffEnum)(dotAnalysisChangeManagementPartDiff.Type))
                {
                    case ObjectDiffEnum.PartPositionXYZ:
                        posXyz.Add(dotAnalysisChangeManagementPartDiff.GetPartPositionXyzDiff(partId));
                        break;
                    case ObjectDiffEnum.PartPositionX:
                        posX.Add(dotAnalysisChangeManagementPartDiff.GetPartPositionXyzDiff(partId));
                        break;
                    case ObjectDiffEnum.PartPositionYZ:
                        posYz.Add(dotAnalysisChangeManagementPartDiff.GetPartPositionXyzDiff(partId));
                        break;
                    case ObjectDiffEnum.PartRotation:
                        rotationDiff.Add(dotAnalysisChangeManagementPartDiff.GetPartRotationDiff(partId));
                        break;
                    case ObjectDiffEnum.PartProfile:
                        profileDiff.Add(dotAnalysisChangeManagementPartDiff.GetPartProfileDiff(partId));
                        break;
                    case ObjectDiffEnum.PartMaterial:
                        materialDiff.Add(dotAnalysisChangeManagementPartDiff.GetPartMaterialDiff(partId));
                        break;
                }

                dotAnalysisChangeManagementPartDiff.Index++;
            }

            // All six lists are assigned even when empty, so Count can be read safely on this
            // path.
            pd.PosXyz = posXyz;
            pd.PosX = posX;
            pd.PosYz = posYz;
            pd.Rotation = rotationDiff;
            pd.Profile = profileDiff;
            pd.Material = materialDiff;

            return pd;
        }

        /// <summary>
        /// Sends one SetDifferenceAccepted request per part, carrying the diff kind, position index
        /// and flag (Status 1 or 0). Results are ignored, and a null element throws when .ID is
        /// read.
        /// </summary>
        public void SetDifferenceAccepted(IEnumerable<Identifier> partIds, ObjectDiffEnum type, int positionIndex, bool accepted)
        {
            if (partIds == null)
                return;

            foreach (Identifier partId in partIds)
            {
                DotAnalysisChangeManagementOperation dotAnalysisChangeManagementOperation = new DotAnalysisChangeManagementOperation();

                dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.SetDifferenceAccepted;
                dotAnalysisChangeManagementOperation.AnalysisModelName = AnalysisModelName;
                dotAnalysisChangeManagementOperation.ObjectId = partId.ID;
                dotAnalysisChangeManagementOperation.DiffType = (int)type;
                dotAnalysisChangeManagementOperation.PositionIndex = positionIndex;
                dotAnalysisChangeManagementOperation.Status = accepted ? 1 : 0;

                AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation);
            }
        }

        /// <summary>
        /// The answer comes back in Status, where nonzero means accepted. The Export return value
        /// is not checked, and a null partId returns false without a call.
        /// </summary>
        public bool IsDifferenceAccepted(Identifier partId, ObjectDiffEnum type, int positionIndex)
        {
            if (partId == null)
                return false;

            DotAnalysisChangeManagementOperation dotAnalysisChangeManagementOperation = new DotAnalysisChangeManagementOperation();

            dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.IsDifferenceAccepted;
            dotAnalysisChangeManagementOperation.AnalysisModelName = AnalysisModelName;
            dotAnalysisChangeManagementOperation.ObjectId = partId.ID;
            dotAnalysisChangeManagementOperation.DiffType = (int)type;
            dotAnalysisChangeManagementOperation.PositionIndex = positionIndex;
            AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation);
            return dotAnalysisChangeManagementOperation.Status != 0;
        }

        /// <summary>
        /// Sends one SynchToAnalysis request per part with the diff kind. Unlike SynchToPhysical,
        /// it sends no position index, and results are not checked.
        /// </summary>
        public void SynchToAnalysis(IEnumerable<Identifier> partIds, ObjectDiffEnum type)
        {
            if (partIds == null)
                return;

            foreach(Identifier partId in partIds)
            {
                DotAnalysisChangeManagementOperation dotAnalysisChangeManagementOperation = new DotAnalysisChangeManagementOperation();

                dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.SynchToAnalysis;
                dotAnalysisChangeManagementOperation.AnalysisModelName = AnalysisModelName;
                dotAnalysisChangeManagementOperation.ObjectId = partId.ID;
                dotAnalysisChangeManagementOperation.DiffType = (int)type;

                AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation);
            }
        }

        /// <summary>
        /// Sends one ResetAnalysisPart request per part. resetMode goes as its enum number and
        /// automation as 1 or 0, and results are ignored.
        /// </summary>
        public void ResetAnalysisParts(IEnumerable<Identifier> partIds, PartResetModeEnum resetMode, bool automation)
        {
            if (partIds == null)
                return;

            foreach (Identifier partId in partIds)
            {
                DotAnalysisChangeManagementOperation dotAnalysisChangeManagementOperation = new DotAnalysisChangeManagementOperation();

                dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.ResetAnalysisPart;
                dotAnalysisChangeManagementOperation.AnalysisModelName = AnalysisModelName;
                dotAnalysisChangeManagementOperation.ObjectId = partId.ID;
                dotAnalysisChangeManagementOperation.ResetMode = (int)resetMode;
                dotAnalysisChangeManagementOperation.Automation = automation ? 1 : 0;
                AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation);
            }
        }

        /// <summary>
        /// Sends one ResetAnalysisMod request per part id, and each call's outcome is ignored.
        /// </summary>
        public void ResetAnalysisMod(IEnumerable<Identifier> partIds)
        {
            if (partIds == null)
                return;

            foreach (Identifier partId in partIds)
            {
                DotAnalysisChangeManagementOperation dotAnalysisChangeManagementOperation = new DotAnalysisChangeManagementOperation();

                dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.ResetAnalysisMod;
                dotAnalysisChangeManagementOperation.AnalysisModelName = AnalysisModelName;
                dotAnalysisChangeManagementOperation.ObjectId = partId.ID;
                AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation);
            }
        }

        /// <summary>
        /// Sends one SynchToPhysical request per part with the diff kind and position index.
        /// Results are ignored.
        /// </summary>
        public void SynchToPhysical(IEnumerable<Identifier> partIds, ObjectDiffEnum type, int positionIndex)
        {
            if (partIds == null)
                return;

            foreach (Identifier partId in partIds)
            {
                DotAnalysisChangeManagementOperation dotAnalysisChangeManagementOperation = new DotAnalysisChangeManagementOperation();

                dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.SynchToPhysical;
                dotAnalysisChangeManagementOperation.AnalysisModelName = AnalysisModelName;
                dotAnalysisChangeManagementOperation.ObjectId = partId.ID;
                dotAnalysisChangeManagementOperation.DiffType = (int)type;
                dotAnalysisChangeManagementOperation.PositionIndex = positionIndex;

                AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation);
            }
        }

        /// <summary>
        /// Sends each analysis part's id, part.ID.ID, in a separate AddPartsToPhysical request. The
        /// parts returned by GetPartsOnlyInAnalysis fit here directly, and results are not checked.
        /// </summary>
        public void AddPartsToPhysical(IEnumerable<AnalysisPart> analysisParts)
        {
            if (analysisParts == null)
                return;

            foreach (AnalysisPart part in analysisParts)
            {
                DotAnalysisChangeManagementOperation dotAnalysisChangeManagementOperation = new DotAnalysisChangeManagementOperation();

                dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.AddPartsToPhysical;
                dotAnalysisChangeManagementOperation.AnalysisModelName = AnalysisModelName;
                dotAnalysisChangeManagementOperation.ObjectId = part.ID.ID;

                AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation);
            }
        }

        /// <summary>
        /// Backs the Enabled getter. The state comes back in Status for this analysis model, and
        /// the Export return value is ignored.
        /// </summary>
        private bool GetEnabled()
        {
            DotAnalysisChangeManagementOperation dotAnalysisChangeManagementOperation = new DotAnalysisChangeManagementOperation();
            dotAnalysisChangeManagementOperation.AnalysisModelName = AnalysisModelName;
            dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.GetChangeManagementEnabled;
            AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation);
            return dotAnalysisChangeManagementOperation.Status != 0;
        }

        /// <summary>
        /// Backs the Enabled setter. The value is sent as Status 1 or 0 for this analysis model.
        /// </summary>
        private void SetEnabled(bool enabled)
        {
            DotAnalysisChangeManagementOperation dotAnalysisChangeManagementOperation = new DotAnalysisChangeManagementOperation();
            dotAnalysisChangeManagementOperation.AnalysisModelName = AnalysisModelName;
            dotAnalysisChangeManagementOperation.Operation = DotAnalysisChangeManagementOperation.OperationEnum.SetChangeManagementEnabled;
            dotAnalysisChangeManagementOperation.Status = enabled ? 1 : 0;
            AnalysisDelegateProxy.Delegate.ExportAnalysisChangeManagementOperation(ref dotAnalysisChangeManagementOperation);
        }
    }

    /// <summary>
    /// Sequential layout makes the field order and the marshaled sizes part of the contract with
    /// the callee. Reordering fields, or changing a SizeConst, changes the memory the other side
    /// reads.
    /// </summary>
    [StructLayout(LayoutKind.Sequential), Guid("EDB641DF-6F81-46F2-9D9A-311A9BA37BAA")]
    [Serializable]
    public struct DotAnalysisChangeManagementObjectsTimes
    {
        public enum OperationEnum
        {
            AllTimes = 1,
            ObjectTimes = 2,
            PartsOnlyInPhysical = 3,
            PartsOnlyInAnalysis = 4,
            PartsDiffering = 5,
        }

        public OperationEnum Operation;
        /// <summary>
        /// Marshaled as a fixed 128-character buffer, so longer model names are cut short.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string AnalysisModelName;
        public int ObjectId;
        public int TimeId;
        public int ComparisonTimeId;
        public int StartIndex;
        /// <summary>
        /// ObjectIds, ObjectTypes and Times each hold one block of up to 99 entries. Only the first
        /// ItemCount entries belong to the current reply.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public int[] ObjectIds;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public int[] ObjectTypes;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
        public DotAnalysisChangeManagementTime[] Times;
        /// <summary>
        /// The callee sets ItemCount to the number of entries in this block and TotalCount to the
        /// size of the whole result, and MoreItems compares against TotalCount.
        /// </summary>
        public int ItemCount;
        public int TotalCount;

        /// <summary>
        /// Must equal the 99 used in the SizeConst values above, because NextBlock steps StartIndex
        /// by exactly one full array.
        /// </summary>
        private const int BlockSize = 99;

        /// <summary>
        /// Moves StartIndex forward by one block, for example from 0 to 99 and then to 198.
        /// </summary>
        public void NextBlock()
        {
            StartIndex += BlockSize;
        }

        /// <summary>
        /// Returns true while the next block's start lies inside TotalCount. With TotalCount 99, a
        /// StartIndex of 99 returns false, so an exact full block ends the paging.
        /// </summary>
        public bool MoreItems()
        {
            return StartIndex < TotalCount;
        }
    }
}
