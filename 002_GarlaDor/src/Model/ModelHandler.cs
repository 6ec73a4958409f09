using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Opens, saves and closes models in the running GarlaDor.
    /// </summary>
    [Serializable]
    public sealed class ModelHandler
    {
        /// <summary>Opens the model in the folder, not its autosaved copy.</summary>
        [Obsolete("Use Open(ModelFolder, OpenAutoSaved) instead.")]
        public bool Open(string ModelFolder)
        {
            return Open(ModelFolder, false);
        }

        /// <summary>Opens the model in the folder, or its autosaved copy.</summary>
        public bool Open(string ModelFolder, bool OpenAutoSaved)
        {
            dotModelInfo_t info = new dotModelInfo_t();
            info.aModelPath = ModelFolder;
            info.Mode = dotModelInfoModeEnum.OpenModel;
            info.OpenAutoSaved = Convert.ToInt32(OpenAutoSaved);
            return DelegateProxy.Delegate.ExportGetSetModelInfo(ref info) > 0;
        }

        /// <summary>True when the model in the folder has an autosaved copy newer than the model.</summary>
        public bool IsModelAutoSaved(string ModelFolder)
        {
            dotModelInfo_t info = new dotModelInfo_t();
            info.aModelPath = ModelFolder;
            info.Mode = dotModelInfoModeEnum.GetModelInfo;
            return DelegateProxy.Delegate.ExportGetSetModelInfo(ref info) > 0 && info.OpenAutoSaved != 0;
        }

        /// <summary>Closes the open model.</summary>
        public bool Close()
        {
            dotModelInfo_t info = new dotModelInfo_t();
            info.Mode = dotModelInfoModeEnum.CloseModel;
            return DelegateProxy.Delegate.ExportGetSetModelInfo(ref info) > 0;
        }

        /// <summary>Saves the open model with the comment, user and reason for the model history.</summary>
        public bool Save(string Comment, string User, string Reason)
        {
            dotSaveOperation_t save = new dotSaveOperation_t();
            save.aComment = Comment;
            save.aID = User;
            save.aReason = Reason;
            return DelegateProxy.Delegate.ExportSaveOperation(ref save) > 0;
        }
    }
}
