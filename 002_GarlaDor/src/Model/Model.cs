using System;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    /// <summary>
    /// The model open in GarlaDor: its info, its objects and the commit of changes.
    /// </summary>
    [Serializable]
    public sealed class Model
    {
        /// <summary>
        /// True when the model interface of a running GarlaDor can be reached.
        /// </summary>
        public bool GetConnectionStatus()
        {
            try
            {
                return DelegateProxy.Delegate != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Info of the open model; the fields stay empty when it cannot be read.
        /// </summary>
        public ModelInfo GetInfo()
        {
            ModelInfo info = new ModelInfo();
            info.GetInfo();
            return info;
        }

        /// <summary>
        /// Project info of the open model, selected from the model.
        /// </summary>
        public ProjectInfo GetProjectInfo()
        {
            ProjectInfo info = new ProjectInfo();
            info.Select();
            return info;
        }

        /// <summary>
        /// Commits the changes made through the interface and refreshes the views.
        /// </summary>
        public bool CommitChanges()
        {
            return CommitChanges(string.Empty);
        }

        /// <summary>
        /// Commits the changes with the given message for the model history.
        /// </summary>
        public bool CommitChanges(string message)
        {
            dotModelCommit_t commit = new dotModelCommit_t();
            commit.aMessage = message ?? string.Empty;
            return DelegateProxy.Delegate.ExportCommitChanges(ref commit) > 0;
        }

        /// <summary>
        /// Selector for the objects of the model.
        /// </summary>
        public ModelObjectSelector GetModelObjectSelector()
        {
            return new ModelObjectSelector();
        }

        /// <summary>
        /// Handler of the current work plane.
        /// </summary>
        public WorkPlaneHandler GetWorkPlaneHandler()
        {
            return new WorkPlaneHandler();
        }

        /// <summary>
        /// Selects the object with the given identifier as an instance of its own class; null when
        /// there is none.
        /// </summary>
        public ModelObject SelectModelObject(Identifier ID)
        {
            return SelectInstance(this.GetCorrectInstance(ID));
        }

        /// <summary>
        /// Selects the object with the given identifier and known type; null when there is none.
        /// </summary>
        public ModelObject SelectModelObject(Identifier ID, ModelObject.ModelObjectEnum type)
        {
            return SelectInstance(this.GetCorrectInstance(ID, type));
        }

        /// <summary>
        /// GUID of the object with the given identifier; an empty string when it has none.
        /// </summary>
        public string GetGUIDByIdentifier(Identifier ID)
        {
            dotExternalDrawOperation_t operation = new dotExternalDrawOperation_t();
            operation.Operation = (int)ExternalDrawOperationEnum.GET_GUID_BY_MODELOBJECT;
            operation.ModelObjectId = new GarlaDor.Internal.dotIdentifier_t(ID);
            if (DelegateProxy.Delegate.ExportExternalDrawOperation(ref operation) > 0)
            {
                return operation.aGUID ?? string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Identifier of the object with the given GUID; an identifier with ID 0 when there is none.
        /// </summary>
        public Identifier GetIdentifierByGUID(string guid)
        {
            return GarlaDor.Internal.dotIdentifierToGUID_t.GetIdentifierByGuid(guid);
        }

        internal static dotClientId_t GetClientId()
        {
            return dotClientId_t.GetClientId();
        }

        private static ModelObject SelectInstance(ModelObject modelObject)
        {
            if (modelObject != null && modelObject.Select())
            {
                return modelObject;
            }
            return null;
        }
    }
}
