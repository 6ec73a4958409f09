/*
 * Holds the load-generation options of an analysis part as plain field pass-throughs with no
 * checking. The options are self-weight inclusion, automatic fixed supports, a part-name string
 * with a separate include flag, and per-group factors keyed by integer identifier.
 */
namespace GarlaDor.Analysis
{
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.AutoDual), Guid("7D9077ED-5E42-400B-9E02-A2ED764CAD39")]
    public sealed class AnalysisPartLoadingProperties
    {
        /// <summary>
        /// Maps an integer group identifier to a double factor under standard Dictionary rules: a
        /// repeated key written through the indexer overwrites the old factor, while Add throws.
        /// The getter returns the live dictionary, not a copy.
        /// </summary>
        private Dictionary<int, double> _LoadGenerationGroupIdentifierFactors = new Dictionary<int, double>();
        private bool _LoadGenerationSelfWeight;
        private bool _LoadGenerationPartNamesInclude;
        private bool _LoadGenerationAutoCreateFixedSupports;
        private string _LoadGenerationPartNames = "";
        public bool LoadGenerationSelfWeight
        {
            get { return _LoadGenerationSelfWeight; }
            set { _LoadGenerationSelfWeight = value; }
        }

        public Dictionary<int, double> LoadGenerationGroupIdentifierFactors
        {
            get { return _LoadGenerationGroupIdentifierFactors; }
            set { _LoadGenerationGroupIdentifierFactors = value; }
        }

        public bool LoadGenerationAutoCreateFixedSupports
        {
            get { return _LoadGenerationAutoCreateFixedSupports; }
            set { _LoadGenerationAutoCreateFixedSupports = value; }
        }

        public bool LoadGenerationPartNamesInclude
        {
            get { return _LoadGenerationPartNamesInclude; }
            set { _LoadGenerationPartNamesInclude = value; }
        }

        public string LoadGenerationPartNames
        {
            get { return _LoadGenerationPartNames; }
            set { _LoadGenerationPartNames = value; }
        }
    }
}
