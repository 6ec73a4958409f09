/*
 * Defines the fixed-layout blocks passed across the interop boundary for drawing-core requests,
 * and forwards named core operations through them. CallInternalFunction maps a name such as "Undo"
 * to a call number. CoreInternalCallsHandler packs that number with an event into
 * dotGrCoreInternalCalls_t and hands it by reference to
 * DelegateProxy.Delegate.ExportCoreInternalCallsHandler, turning a DOT_OK result into true.
 * dotDoubleList_t carries one fixed chunk of doubles tagged with a client id.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace GarlaDor.DrawingInternal
{
	[Serializable()]
	public struct dotDoubleList_t
	{
		public int iCurrentItem ;
		public int nItems;
		public int nItemsInSet;
		/// <summary>
		/// The marshaller lays this array out inline as exactly DOUBLELIST_CHUNK_SIZE doubles, and
		/// the constructor allocates it at that length however many items are used.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = DOUBLELIST_CHUNK_SIZE)]
		public double[] aDoubleList;
		public dotClientId_t ClientId;

		const Int32 DOUBLELIST_CHUNK_SIZE = 50;
		/// <summary>
		/// Copies the whole input as a single chunk: iCurrentItem starts at 0 and both counts equal
		/// List.Length. A list of 3 values fills slots 0 to 2 and leaves slots 3 to 49 at zero.
		/// List must be non-null and hold at most 50 values, or the copy loop throws.
		/// </summary>
		public dotDoubleList_t (double[] List)
		{
			iCurrentItem = 0;
			nItems = List.Length;
			nItemsInSet = List.Length;
			aDoubleList = new double[DOUBLELIST_CHUNK_SIZE];
			for(int i = 0; i < List.Length; i++)
				aDoubleList[i] = List[i];
			ClientId = dotClientId_t.GetClientId();
		}
	};

	[Guid("5EB2CC5E-2339-4245-A3D0-491A6ACF9189")]
	[Serializable()]
	[ComVisible(false)]
	public struct dotGrCoreInternalCalls_t
	{
		internal CoreInternalCalls.dotGrCoreInternalCallNumbers_e CoreInternalCallNumber;
		internal dotGrDakEvent_t Event;
		internal dotGrCoreInternalCalls_t (CoreInternalCalls.dotGrCoreInternalCallNumbers_e CallNumber)
		{
			CoreInternalCallNumber = CallNumber;
			Event=new dotGrDakEvent_t();
		}
	};

	[Guid("2ABA25C1-5056-4ead-B899-36A805E87147")]
	[Serializable()]
	[ClassInterfaceAttribute(ClassInterfaceType.AutoDual)]
	[ComVisible(false)]
	public class CoreInternalCalls
	{
		/// <summary>
		/// DOT_CALL_NONE is zero, the value a default request carries; no name accepted by
		/// CallInternalFunction maps to it.
		/// </summary>
		[ComVisible(false)]
		internal enum dotGrCoreInternalCallNumbers_e
		{
			DOT_CALL_NONE							= 000000,
			DOT_CALL_GR_UNDO						= 487301,
			DOT_CALL_GR_REDO						= 487302,
			DOT_CALL_SELECTORFILTER					= 487303,
			DOT_CALL_SELECTORCURSOR					= 487304,
			DOT_CALL_PICK_ONE_POINT					= 486299,
			DOT_CALL_PICK_TWO_POINTS				= 487305,
			DOT_CALL_PICK_AN_OBJECT					= 487306,
			DOT_CALL_IS_PICKER_RUNNING				= 487307,
			DOT_CALL_INTERRUPT                      = 487308
		}

		/// <summary>
		/// Builds the request with the default constructor and then assigns both fields, so Event
		/// is the caller's value. The struct goes by ref, but nothing the callee writes back is
		/// read; only DOT_OK yields true.
		/// </summary>
		[ComVisible(false)]
		internal static bool CoreInternalCallsHandler(CoreInternalCalls.dotGrCoreInternalCallNumbers_e CurrentCall, dotGrDakEvent_t Event)
		{
			bool ReturnValue = false;
			dotGrCoreInternalCalls_t dotCoreInternalCalls=new dotGrCoreInternalCalls_t();
			dotCoreInternalCalls.CoreInternalCallNumber = CurrentCall;
			dotCoreInternalCalls.Event = Event;
			ReturnValuesEnum retval = DelegateProxy.Delegate.ExportCoreInternalCallsHandler(ref dotCoreInternalCalls);

			if (retval == ReturnValuesEnum.DOT_OK)
				ReturnValue = true;

			return ReturnValue;
		}

		[ComVisible(false)]
		public static bool CallInternalFunction(System.String FunctionName)
		{
            // Supplies a default-constructed event when the caller has none.
            return CallInternalFunction(FunctionName, new dotGrDakEvent_t());
		}

        public static bool CallInternalFunction(System.String FunctionName, dotGrDakEvent_t Event)
        {
            bool ReturnValue = false;
            // Matching is exact and case-sensitive, and each of the nine names maps to one call
            // number, so "PickTwo" sends DOT_CALL_PICK_TWO_POINTS. An unknown or null name matches
            // no case, makes no call and returns false.
            switch (FunctionName)
            {
                case "Undo":
                    ReturnValue = CoreInternalCallsHandler(dotGrCoreInternalCallNumbers_e.DOT_CALL_GR_UNDO, Event);
                    break;
                case "Redo":
                    ReturnValue = CoreInternalCallsHandler(dotGrCoreInternalCallNumbers_e.DOT_CALL_GR_REDO, Event);
                    break;
                case "IsPickerRunning":
                    ReturnValue = CoreInternalCallsHandler(dotGrCoreInternalCallNumbers_e.DOT_CALL_IS_PICKER_RUNNING, Event);
                    break;
                case "PickOnePoint":
                    ReturnValue = CoreInternalCallsHandler(dotGrCoreInternalCallNumbers_e.DOT_CALL_PICK_ONE_POINT, Event);
                    break;
                case "PickTwo":
                    ReturnValue = CoreInternalCallsHandler(dotGrCoreInternalCallNumbers_e.DOT_CALL_PICK_TWO_POINTS, Event);
                    break;
                case "PickObj":
                    ReturnValue = CoreInternalCallsHandler(dotGrCoreInternalCallNumbers_e.DOT_CALL_PICK_AN_OBJECT, Event);
                    break;
                case "CallSelectorCursor":
                    ReturnValue = CoreInternalCallsHandler(dotGrCoreInternalCallNumbers_e.DOT_CALL_SELECTORCURSOR, Event);
                    break;
                case "CallSelectorFilter":
                    ReturnValue = CoreInternalCallsHandler(dotGrCoreInternalCallNumbers_e.DOT_CALL_SELECTORFILTER, Event);
                    break;
                case "Interrupt":
                    ReturnValue = CoreInternalCallsHandler(dotGrCoreInternalCallNumbers_e.DOT_CALL_INTERRUPT, Event);
                    break;
            }
            return ReturnValue;
        }
 	};
}
