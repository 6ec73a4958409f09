/*
 * Access-state codes for IFC2X3 owner history, numbered 0 to 5, with STATE_UNDEFINED as the zero
 * value a default-initialized field takes.
 */
using System;

namespace GarlaDor.Internal{
 	[Serializable, System.Runtime.InteropServices.GuidAttribute("FD87B33B-F723-4D5B-94D0-2F6DEE627EC0")]

 	public enum dotIFC2X3_OwnerHistoryState_t {
		STATE_UNDEFINED = 0,
		STATE_READWRITE = 1,
		STATE_READONLY =2,
		STATE_LOCKED =3,
		STATE_READWRITELOCKED =4,
		STATE_READONLYLOCKED = 5,
    }
}
