// Stand-in for the CAD application's answers to the model interface's entry points (part 002's CDelegateSynchronized imports).
using System.IO;
using GarlaDor.ModelInternal;

namespace GarlaDorHost
{
    public sealed partial class Application
    {
        private Model model;

        private void RegisterModel()
        {
            model = Model.Open(ModelFolder);
            Register("dotExportGetProjectInfo", Struct((ref dotProjectInfo_t info) =>
            {
                info = model.ProjectInfo;
                return 1;
            }));
            Register("dotExportModifyProjectInfo", Struct((ref dotProjectInfo_t info) =>
            {
                // The project info keeps its own GUID.
                info.GUID = model.ProjectInfo.GUID;
                model.ProjectInfo = info;
                Changed(model.ProjectInfoObject, ChangeKind.Modify);
                return 1;
            }));
            Register("dotExportCommitChanges", Struct((ref dotModelCommit_t commit) =>
            {
                model.Save(ModelFolder);
                Committed();
                return 1;
            }));
            RegisterObjects();
        }

        /// <summary>Reads the info of the open model; other modes answer failure here (OpenOrCloseModel in ModelApi.cs opens and closes models).</summary>
        private int GetSetModelInfo(ref dotModelInfo_t info)
        {
            if (info.Mode != dotModelInfoModeEnum.GetModelInfo)
            {
                return 0;
            }
            info.aModelPath = ModelFolder;
            info.aModelName = Path.GetFileName(ModelFolder);
            info.NorthDirection = model.NorthDirection;
            info.CurrentPhase = model.CurrentPhase;
            info.IsSharedModel = 0;
            info.IsSingleUserModel = 1;
            return 1;
        }
    }
}
