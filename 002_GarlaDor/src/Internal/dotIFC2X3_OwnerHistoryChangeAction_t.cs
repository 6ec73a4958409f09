/*
 * Change-action codes for IFC2X3 owner history, numbered explicitly 0 to 3 so each value stays
 * fixed even if members are reordered.
 */
using System.Runtime.InteropServices;
using System;
namespace GarlaDor.Internal {
 	[Serializable, GuidAttribute("1F49BB4E-90C7-48C9-8DA6-4701D9398387")]

 	public enum dotIFC2X3_OwnerHistoryChangeAction_t {
		CHANGEACTION_NOCHANGE = 0,
		CHANGEACTION_MODIFIED = 1,
		CHANGEACTION_ADDED = 2,
		CHANGEACTION_DELETED =3,
	}
}
