/*
 * Plain property container for the general settings of an analysis model, with no remote calls of
 * its own. The constructor puts every field in a known state: empty strings for the names, every
 * flag false, and the zero member of each enum.
 */
using System.Runtime.InteropServices;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("93149DAE-8AA0-4005-A00C-DC08D6BDA151")]
    public sealed class AnalysisModelGeneralProperties
    {
        /// <summary>
        /// Members are numbered from zero, so MODEL_DEFAULT is also what
        /// default(MemberAxisLocationEnum) yields.
        /// </summary>
        public enum MemberAxisLocationEnum
        {
            MODEL_DEFAULT = 0,
            REFERENCE_AXIS_ECCENTRICITY_BY_NEUTRAL_AXIS = 1,
            REFERENCE_AXIS = 2,
            NEUTRAL_AXIS = 3,
        }
        /// <summary>
        /// Also zero-based. FULL_MODEL equals the enum's default value, which matches the
        /// constructor's choice.
        /// </summary>
        public enum ModelCreationTypeEnum
        {
            FULL_MODEL = 0,
            BY_WORK_AREA = 1,
            BY_SELECTED_PARTS = 2,
            BY_SELECTED_PARTS_AND_LOADS = 3,
            FLOOR_MODEL_BY_SELECTED_PARTS_AND_LOADS = 4,
        }

        private string _AnalysisEngineName;
        private string _ModelName;
        private ModelCreationTypeEnum _ModelCreationType;
        private bool _ModalAnalysisModel;
        private string _FilterName;
        private MemberAxisLocationEnum _MemberAxisLocation;
        private bool _NodeDefinition;
        private bool _ExtendedClashCheck;
        private bool _ModelMerging;
        private bool _MemberEndReleaseMethodByConnection;


        /// <summary>
        /// Strings are set to empty rather than left null, so callers can compare or concatenate
        /// the names without a null check. The bool and enum assignments repeat the values the
        /// fields would hold anyway, which keeps the defaults visible in one place.
        /// </summary>
        public AnalysisModelGeneralProperties()
        {
            _AnalysisEngineName = "";
            _ModelName = "";
            _ModelCreationType = ModelCreationTypeEnum.FULL_MODEL;
            _ModalAnalysisModel = false;
            _FilterName = "";
            _MemberAxisLocation = MemberAxisLocationEnum.MODEL_DEFAULT;
            _NodeDefinition = false;
            _ExtendedClashCheck = false;
            _ModelMerging = false;
            _MemberEndReleaseMethodByConnection = false;
        }

        public string AnalysisEngineName { get => _AnalysisEngineName; set => _AnalysisEngineName=value; }
        public string ModelName { get => _ModelName; set => _ModelName=value; }
        public ModelCreationTypeEnum ModelCreationType { get => _ModelCreationType; set => _ModelCreationType=value; }
        public bool ModalAnalysisModel { get => _ModalAnalysisModel; set => _ModalAnalysisModel=value; }
        public string FilterName { get => _FilterName; set => _FilterName=value; }
        public MemberAxisLocationEnum MemberAxisLocation { get => _MemberAxisLocation; set => _MemberAxisLocation=value; }
        public bool NodeDefinition { get => _NodeDefinition; set => _NodeDefinition=value; }
        public bool ExtendedClashCheck { get => _ExtendedClashCheck; set => _ExtendedClashCheck=value; }
        public bool ModelMerging { get => _ModelMerging; set => _ModelMerging=value; }
        public bool MemberEndReleaseMethodByConnection { get => _MemberEndReleaseMethodByConnection; set => _MemberEndReleaseMethodByConnection=value; }
    }
}
