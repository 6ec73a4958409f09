using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Brimeto.Remoting;
using GarlaDor;
using GarlaDor.Analysis;
using GarlaDor.AnalysisInternal;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.ModelInternal;
using GarlaDor.RemotingHelper;

namespace Analysis.Tests
{
    /// <summary>
    /// The application's side for the export engine, played in this process: the analysis
    /// interface (a plain store of analysis objects) and the base interface (program version) are
    /// published on their channels as the application does; the model interface is a fake set in
    /// place (as the model tests do).
    /// </summary>
    internal static class FakeApplication
    {
        private static readonly object Gate = new object();
        private static bool started;

        public static readonly List<object> AnalysisObjects = new List<object>();
        public static readonly FakeInterface<GarlaDor.Analysis.Remoting.ICDelegate> Analysis = new FakeInterface<GarlaDor.Analysis.Remoting.ICDelegate>();
        public static readonly FakeInterface<GarlaDor.GarlaDorInternal.ICDelegate> Base = new FakeInterface<GarlaDor.GarlaDorInternal.ICDelegate>();
        public static readonly FakeModel Model = new FakeModel();

        public static void Start()
        {
            lock (Gate)
            {
                if (started) return;
                started = true;
                // A session name of this process's own keeps its channels apart from other test runs.
                Environment.SetEnvironmentVariable("SESSIONNAME", "AnalysisTests-" + System.Diagnostics.Process.GetCurrentProcess().Id);

                Base.Handlers["ExportGetCurrentProgramVersion"] = args =>
                {
                    var version = (dotProgramVersion_t)args[0];
                    version.aProgramVersion = "2017";
                    args[0] = version;
                    return 1;
                };
                Analysis.Handlers["ExportEnumerateAnalysisObjects"] = Enumerate;
                foreach (string kind in new[] { "Model", "Part", "Bar", "Area", "Member", "Position", "Node", "NodeLink", "Material", "CrossSection" })
                    Analysis.Handlers["ExportSelectAnalysis" + kind] = Select;
                // The model's property sets are kept as the client sends them.
                foreach (string kind in new[] { "Design", "Job", "ModalAnalysis", "Output", "Seismic", "Spectrum" })
                    Analysis.Handlers["ExportSelectAnalysisModel" + kind + "Properties"] = args => 1;

                Publish<GarlaDor.GarlaDorInternal.ICDelegate>(typeof(GarlaDorInfo).Assembly, Base.Object);
                Publish<GarlaDor.Analysis.Remoting.ICDelegate>(typeof(AnalysisModel).Assembly, Analysis.Object);
                // The base interface connects at its first use, before the model fake below turns
                // the base assembly's unit-testing switch on.
                GarlaDorInfo.GetCurrentProgramVersion();
                CDelegateSetter.SetInstanceForUnitTesting(Model);
            }
        }

        private static void Publish<I>(System.Reflection.Assembly assembly, I fake) where I : class
        {
            string channel = (string)assembly.GetTypes().First(t => t.Name == "Remoter" && t.GetField("ChannelName", BindingFlags.Static | BindingFlags.NonPublic) != null)
                .GetField("ChannelName", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            RemotingService.Create(channel, false).Publish<I>(() => fake);
        }

        /// <summary>The stored objects of the asked type, under the asked father when one is given.</summary>
        private static int Enumerate(object[] args)
        {
            var e = (DotAnalysisObjectEnumerator)args[0];
            var found = AnalysisObjects.OfType<AnalysisObject>()
                .Where(o => (int)o.AnalysisObjectType == e.ObjectTypeToSelect && (e.Id2 == 0 || o.FatherObjectID.ID == e.Id2 || o.FatherObject2ID.ID == e.Id2))
                .Skip(e.NumberOfObjectToStart).Take(99).ToList();
            object boxed = e;
            typeof(DotAnalysisObjectEnumerator).GetField("Objects").SetValue(boxed, found.Select(o => o.ID.ID).Concat(new int[99 - found.Count]).ToArray());
            typeof(DotAnalysisObjectEnumerator).GetField("ObjectTypes").SetValue(boxed, found.Select(o => (int)o.AnalysisObjectType).Concat(new int[99 - found.Count]).ToArray());
            e = (DotAnalysisObjectEnumerator)boxed;
            e.NumberOfObjects = found.Count;
            e.MoreObjectsLeft = 0;
            args[0] = e;
            return 1;
        }

        /// <summary>Answers a select with the stored object of the same kind and ID (or name, without an ID).</summary>
        private static int Select(object[] args)
        {
            Type structType = args[0].GetType();
            MethodInfo from = Method(structType, "FromStruct");
            object probe = Activator.CreateInstance(from.GetParameters()[0].ParameterType, true);
            from.Invoke(args[0], new[] { probe });
            int id = (probe as AnalysisObject)?.ID.ID ?? 0;
            string name = Name(probe);
            object stored = AnalysisObjects.FirstOrDefault(o => o.GetType() == probe.GetType() && (id > 0 ? ((AnalysisObject)o).ID.ID == id : Name(o) == name));
            if (stored == null) return 0;
            MethodInfo to = Method(structType, "ToStruct");
            object boxed = Activator.CreateInstance(structType);
            to.Invoke(boxed, to.GetParameters().Select((p, i) => i == 0 ? stored : p.ParameterType == typeof(bool) ? (object)true : null).ToArray());
            args[0] = boxed;
            return 1;
        }

        private static MethodInfo Method(Type type, string name)
        {
            return type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).First(m => m.Name == name);
        }

        private static string Name(object o)
        {
            return (string)(o.GetType().GetProperty(o is AnalysisModel ? "AnalysisModelName" : "Name")?.GetValue(o));
        }
    }

    /// <summary>The model interface: model info, GUIDs by identifier, and parts read as beams.</summary>
    internal sealed class FakeModel : GenericDelegateFake<ReturnDefaultStrategy>
    {
        public string ModelPath;
        public readonly Dictionary<int, string> Materials = new Dictionary<int, string>();

        public static string GuidOf(int id) => new Guid(id, 0, 0, new byte[8]).ToString().ToUpperInvariant();

        public override int ExportGetSetModelInfo(ref dotModelInfo_t pInfo)
        {
            pInfo.aModelName = "demo";
            pInfo.aModelPath = ModelPath;
            return 1;
        }

        public override int ExportExternalDrawOperation(ref dotExternalDrawOperation_t pOperation)
        {
            pOperation.aGUID = GuidOf(pOperation.ModelObjectId.ID);
            return 1;
        }

        public override int ExportGetDotType(ref dotModelObject_t pModelObject)
        {
            pModelObject.Type.PrimaryType = ModelObject.ModelObjectEnum.BEAM;
            return 1;
        }

        public override int ExportSelectPart(ref dotPart_t pPart, ref List<dotContourPoint_t> contour)
        {
            int id = pPart.ModelObject.Object.Identifier.ID;
            if (!Materials.ContainsKey(id)) return 0;
            pPart.ModelObject.Object.Identifier.aGUID = GuidOf(id);
            pPart.Material.aMaterialString = Materials[id];
            pPart.Profile.aProfileString = "HEA200";
            contour = new List<dotContourPoint_t>
            {
                new dotContourPoint_t { Point = new dotPoint_t(new GarlaDor.Geometry3d.Point(0, 0, 0)) },
                new dotContourPoint_t { Point = new dotPoint_t(new GarlaDor.Geometry3d.Point(6000, 0, 0)) }
            };
            return 1;
        }
    }
}
