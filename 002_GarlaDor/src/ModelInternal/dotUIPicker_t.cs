using System;
using System.Runtime.InteropServices;
using GarlaDor.Model;
using System.Drawing;

namespace GarlaDor.ModelInternal
{
	/// <summary>
	/// Must be internal: copy is allowed.
	/// </summary>
	[Guid("658D6B06-01B2-49B2-963B-129B177C450E")]
	[Serializable]
	public struct dotUIPicker_t
	{
		/// <summary>
		/// Construct() sizes the arrays to this value, which matches the SizeConst of every
		/// marshaled array.
		/// </summary>
		public const int MaxPicks = 99;

		public int PickType;
		public int PickEnum;
		public int nPoints;
		/// <summary>
		/// Marshaled as a fixed 128-character buffer, so longer prompts are cut to fit.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string Prompt;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxPicks)]
		public double[] aX;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxPicks)]
		public double[] aY;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxPicks)]
		public double[] aZ;
		/// <summary>
		/// By default a bool field is marshaled as a 4-byte Win32 BOOL, which the native layout
		/// must match.
		/// </summary>
		public bool IsReferencePointAvailable;
		public double aRefX;
		public double aRefY;
		public double aRefZ;

		//by default we should start with  the PickCommand = 1.
		//When we are trying to get multiple objects with the help out of picker,
		// we should use the while loop with the  multiple objects checkbox:
		//While( UI picker comtext == 1 )
		//{
		//  nObject = 0;
		//   UI picker(PickCommand,...);
		//  nObjectToStart = 0
		//}
		//

		//First Time Picking:
		//
		//  Command sent:   1
		//  Command Reply : will be 1
		//
		//Picking after that Interrupted:
		//
		//  Command sent :  0  to stop Picking
		//  Reply               : 2 - so that we can send that reply in our Add..command to know that we had completed the Picking operation.
		//
		//Picking with Joker:  6.1.
		////
		////  EventHander sent : 5.1: we replied with Joker button
		////  Command sent     : 6.1
		////  Reply            : will be 1
		////
		////Picking with another button: similarly

		//The Pick Commands
		public int PickCommandStart;
		/// <summary>
		/// PickerInternal.PickObjects treats a value at or below zero as the last batch of picks.
		/// </summary>
		public int MoreObjectsLeft;
		//
		//
		//PRE:  PracticalConnectionPlugin() should have set this to 0.
		//      Micro should have set this to 0, while adding concrete's stuff.
		//POST: Should be increased by MicroGetAllObjects() after storing the objects.
		public int nObjects;
		public int nObjectToStart;

		/// <summary>
		/// Parallel arrays: slot i holds an object id and aObjectTypes[i] holds its type.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxPicks)]
		public int[] aObjects;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = MaxPicks)]
		public int[] aObjectTypes;

		//This is to make the application wait until we have pressed OK button on dialog box.So this is needed only in the case where we want user
		// to to do some operation on the modle window and press OK  button on dialog box. e.g. In case of Naming convetion when we generate 
		//the part markes for selected objects we donot need any synchronization as this deosnt show any dialog box.
		public SyncHandler SyncCallback;

		//This function would also break if MaxPicks > Size
		public dotUIPicker_t(int Size)
		{
			PickType = (int)0;
			PickEnum = (int)0;
			nPoints = (int)0;
			Prompt = "";  // Defined to remove unsafe warnings.

			aX = new double[Size];
			aY = new double[Size];
			aZ = new double[Size];
			IsReferencePointAvailable = false;
			aRefX = (double)0.0;
			aRefY = (double)0.0;
			aRefZ = (double)0.0;


			// Starts with command 1, the first-pick command; every counter starts at zero.
			PickCommandStart = 1;
			MoreObjectsLeft = 0;
			nObjects = (int)0;    // Actually this doesn't depend on the PRE, see above!
			nObjectToStart = (int)0;    // Actually this doesn't depend on the PRE, see above!

			aObjects = new int[Size];
			aObjectTypes = new int[Size];

			//Whenever you cut or copy and pass it down, you eliminate the value.
			SyncCallback = delegate () { return; };

		} // ctor

		/// <summary>
		/// default(dotUIPicker_t) leaves all arrays null and PickCommandStart at 0. Build instances
		/// through Construct() or the sized constructor instead.
		/// </summary>
		public static dotUIPicker_t Construct()
		{
			return new dotUIPicker_t(MaxPicks);
		}

	}
}
