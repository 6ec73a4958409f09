/*
 * Owner history for an IFC2X3 product: owning user and application, state and change-action enums,
 * creation and modification times as longs, and a bool flag for whether the modification time is
 * set.
 */
using System;

namespace GarlaDor.Internal {
	[Serializable, System.Runtime.InteropServices.GuidAttribute("829DDE9D-1310-4F08-9133-B56AD2304B42")]

	public struct dotIFC2X3_OwnerHistory_t {
 		public dotIFC2X3_PersonAndOrganization_t OwningUser;
 		public dotIFC2X3_Application_t OwningApplication;
 		public dotIFC2X3_OwnerHistoryState_t State;
 		public dotIFC2X3_OwnerHistoryChangeAction_t ChangeAction;
 		public long CreationDate;
 		public long LastModifiedDate;
 		public bool isSetLastModifiedDate;
	}
}
