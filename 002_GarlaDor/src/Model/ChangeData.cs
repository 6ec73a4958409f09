using System;

namespace GarlaDor.Model
{
    /// <summary>
    /// One change of a model object, as reported by the ModelObjectChanged event.
    /// </summary>
    [Serializable]
    public class ChangeData
    {
        /// <summary>Kind of change; the numbers are the host's commit types.</summary>
        public enum ChangeTypeEnum
        {
            /// <summary>Object inserted.</summary>
            OBJECT_INSERT = 1,
            /// <summary>Object modified.</summary>
            OBJECT_MODIFY,
            /// <summary>Object deleted.</summary>
            OBJECT_DELETE
        }

        /// <summary>Where the change came from; the numbers are the host's commit source types.</summary>
        public enum ChangeSourceTypeEnum
        {
            /// <summary>Made in this model.</summary>
            LOCAL,
            /// <summary>Read in from a shared or multi-user model.</summary>
            REMOTE
        }

        /// <summary>The changed object.</summary>
        public ModelObject Object { get; private set; }
        /// <summary>Kind of change.</summary>
        public ChangeTypeEnum Type { get; private set; }
        /// <summary>Source of the change.</summary>
        public ChangeSourceTypeEnum Source { get; private set; }

        internal ChangeData(ModelObject modelObject, ChangeTypeEnum type, ChangeSourceTypeEnum source)
        {
            Object = modelObject;
            Type = type;
            Source = source;
        }
    }
}
