/*
 * Defines an IFC2x3 owner history together with its state and change-action enums. The history
 * nests the owning person and organization and the application record. Every nested string is
 * inline, so those strings alone take 3072 bytes: 1280 for the person, 1024 for the organization
 * and 768 for the application.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
    #region IFC2x3_OwnerHistory_t
	/// <summary>
	/// Members take the implicit values 0 to 3, so a zeroed struct reads as CHANGEACTION_NOCHANGE,
	/// and reordering the members renumbers them.
	/// </summary>
	[Serializable]
	[Guid("B8588BB6-A070-44DC-923D-E24400307937")]
	public enum dotIFC2X3_OwnerHistoryChangeAction_t {
		CHANGEACTION_NOCHANGE,
		CHANGEACTION_MODIFIED,
		CHANGEACTION_ADDED,
		CHANGEACTION_DELETED
	};
	#endregion

	#region IFC2x3_OwnerHistoryState_t
	/// <summary>
	/// Members run from 0 to 5, so a default State is STATE_UNDEFINED.
	/// </summary>
	[Serializable]
	[Guid("89AAC6D9-555A-48A8-A0E8-143439F4EDF7")]
	public enum dotIFC2X3_OwnerHistoryState_t {
		STATE_UNDEFINED,
		STATE_READWRITE,
		STATE_READONLY,
		STATE_LOCKED,
		STATE_READWRITELOCKED,
		STATE_READONLYLOCKED
	};
	#endregion

	#region IFC2x3_OwnerHistory_t
	[Serializable]
	[Guid("87F1AD99-011E-4779-B3D0-7AAED1E5F605")]
	public struct dotIFC2X3_OwnerHistory_t {
		public dotIFC2X3_PersonAndOrganization_t OwningUser;
		public dotIFC2X3_Application_t OwningApplication;
		public dotIFC2X3_OwnerHistoryState_t State;
		public dotIFC2X3_OwnerHistoryChangeAction_t ChangeAction;
		public long CreationDate;
		public long LastModifiedDate;
		/// <summary>
		/// By default a bool marshals as a 4-byte Win32 BOOL, not as one byte.
		/// </summary>
		public bool isSetLastModifiedDate;
	};
    #endregion
}
