using System.Collections;
using System.Collections.Generic;
using GarlaDor.Geometry3d;
using GarlaDor.Plugins;

namespace GarlaDor.Plugins.Tests
{
    /// <summary>The attributes the host keeps for the beam plug-in.</summary>
    public class BeamData
    {
        [StructuresField("length")]
        public int Length;

        [StructuresField("name")]
        public string Name;
    }

    /// <summary>A model plug-in: asks for the input set in Inputs and keeps what Run was given.</summary>
    [Plugin("PluginsApi.TestBeam")]
    [PluginUserInterface("PluginsApi.BeamForm")]
    [InputObjectDependency(PluginBase.InputObjectDependency.GEOMETRICALLY_DEPENDENT)]
    public class TestBeam : PluginBase
    {
        public static List<InputDefinition> Inputs = new List<InputDefinition> { new InputDefinition(new Point(1, 2, 3)) };
        public static BeamData LastData;
        public static List<InputDefinition> LastInput;

        private readonly BeamData data;

        public TestBeam(BeamData data)
        {
            this.data = data;
        }

        public override List<InputDefinition> DefineInput()
        {
            return Inputs;
        }

        public override bool Run(List<InputDefinition> Input)
        {
            LastData = data;
            LastInput = Input;
            return true;
        }
    }

    /// <summary>A model plug-in with no attributes but its name: registered with the defaults.</summary>
    [Plugin("PluginsApi.Plain")]
    public class PlainPlugin : PluginBase
    {
        public PlainPlugin()
        {
        }

        public PlainPlugin(BeamData data)
        {
        }

        public override List<InputDefinition> DefineInput() => null;

        public override bool Run(List<InputDefinition> Input) => true;
    }

    /// <summary>
    /// A connection without a Plugin attribute: not registered, while the plug-ins beside it are.
    /// Run keeps the secondaries it sees.
    /// </summary>
    public class PositionConnection : ConnectionBase
    {
        public static List<Identifier> LastSecondaries;

        public override bool Run()
        {
            LastSecondaries = Secondaries;
            return true;
        }
    }

    [Plugin("PluginsApi.Mark")]
    public class MarkPlugin : DrawingPluginBase
    {
        public MarkPlugin()
        {
        }

        public override List<InputDefinition> DefineInput() => null;

        public override bool Run(List<InputDefinition> Input) => true;
    }
}
