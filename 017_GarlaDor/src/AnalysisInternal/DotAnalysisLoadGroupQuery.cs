/*
 * Holds a load-group query as a by-value struct. Operation picks one of two query kinds, and the
 * other fields carry the group identifier and the values linked to those kinds. The three
 * properties read and write their private fields directly.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;

namespace GarlaDor.AnalysisInternal
{
    [Serializable]
    [Guid("1A6BB6FA-96A8-450C-9051-6834E90E05CB")]
    public struct DotAnalysisLoadGroupQuery
    {
        /// <summary>
        /// Starts at zero in a default struct, and zero matches neither member of OperationEnum.
        /// </summary>
        public DotAnalysisLoadGroupQuery.OperationEnum Operation;
        public DotAnalysisObject AnalysisObject;
        private dotIdentifier_t loadGroupId;
        private int loadsExist;
        private int loadGroupType;

        /// <summary>
        /// Inline buffer of 80 characters; the marshaller cuts longer type names.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
        public string LoadGroupTypeName;

        public dotIdentifier_t LoadGroupId
        {
            // A readonly getter does not change the struct, so C# needs no defensive copy when it
            // is read through a readonly reference.
            readonly get
            {
                return this.loadGroupId;
            }
            set
            {
                this.loadGroupId = value;
            }
        }

        public int LoadsExist
        {
            readonly get
            {
                return this.loadsExist;
            }
            set
            {
                this.loadsExist = value;
            }
        }

        public int LoadGroupType
        {
            readonly get
            {
                return this.loadGroupType;
            }
            set
            {
                this.loadGroupType = value;
            }
        }

        public enum OperationEnum
        {
            /// <summary>
            /// The values start at 1, so a zero-initialised Operation names neither query.
            /// </summary>
            LoadsExist = 1,
            LoadGroupTypeName = 2,
        }
    }
}
