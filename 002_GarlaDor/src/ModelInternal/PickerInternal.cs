using System;
using System.Collections.Generic;
using GarlaDor.Model;

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// This class has been separated from Picker class to enable using the DelegateProxy directly from TsMd. This is needed
    /// for Pouring Time Label because plug-in is called in AP's full framework => We can't use remoting because there is 
    /// no remoting context.
    /// </summary>
	public class PickerInternal
	{
		/// <summary>
		/// Enumeration of picking types in 3D modeling environment.
		/// </summary>
		public enum PickType
		{
			/// <summary>
			/// User have to pick points in 3D model.
			/// </summary>
			PICK_POINTS,

			/// <summary>
			/// User have to pick one single object in 3D model.
			/// </summary>
			PICK_OBJECT,

			/// <summary>
			/// User can pick multiple objects in 3D model.
			/// </summary>
			PICK_OBJECTS,

			/// <summary>
			/// User have to pick a line in 3D model.
			/// </summary>
			PICK_LINE,

			/// <summary>
			/// User have to pick a face/plane in 3D model.
			/// </summary>
			PICK_FACE
		}

       /// <summary>
       /// This class provides information of picked object from user.
       /// </summary>
       public class PickedObject
       {
           /// <summary>
           /// ObjectID of picked object.
           /// </summary>
           public Identifier ObjectId;
          /// <summary>
           /// ObjectType of picked object.
          /// </summary>
           public int ObjectType;
       }

		/// <summary>
		/// Enumeration of object type that could be picked in 3D modeling environment.
		/// </summary>
		public enum PickObjectType
		{
			/// <summary>
			/// User could pick any object that shows up in 3D modeling environment.
			/// </summary>
			AnyObject = 0,

			/// <summary>
			/// User could pick any parts that shows up in 3D modeling environment.
			/// </summary>
			Part = 1,

			/// <summary>
			/// User could pick any welds that shows up in 3D modeling environment.
			/// </summary>
			Weld = 2,

			/// <summary>
			/// User could pick any Bolt groups that shows up in 3D modeling environment.
			/// </summary>
			BoltGroup = 3,

			/// <summary>
			/// User could pick any Reinforcements that shows up in 3D modeling environment.
			/// </summary>
			Reinforcement = 4,

            /// <summary>
            /// User could pick any analysis objects.
            /// </summary>
            AnyAnalysisObject = 5,

            /// <summary>
            /// User could pick an analysis part.
            /// </summary>
            AnalysisPart = 6,

            /// <summary>
            /// User could pick an analysis node.
            /// </summary>
            AnalysisNode = 7,

            /// <summary>
            /// User could pick an analysis node link.
            /// </summary>
            AnalysisNodeLink = 8
		}

		/// <summary>
		/// This method lets user to pick single object in 3D model.
		/// </summary>
		/// <param name="type">Type of picking. Cannot set as PICK_POINTS nor PICK_LINE.
		/// If type is set as PICK_POINTS or PICK_LINE, Exception will be thrown.</param>
		/// <param name="objectType">Type of object that user can pick.</param>
		/// <param name="prompt">Prompt that tells for user in GarlaDor</param>
		public static PickedObject PickObject(PickType type, PickObjectType objectType, string prompt)
		{
			// 99 slots, equal to MaxPicks and the marshaled SizeConst of every array.
			dotUIPickerWrapper_t picker = new dotUIPickerWrapper_t(99);
			// Both enums cross to native code as ints, so their numeric values must stay as
			// declared.
			picker.PickType = (int)(type);
			picker.PickEnum = (int)(objectType);
			picker.Prompt = prompt;

			// A result above zero means a pick was made, and only slot 0 is read. Anything else,
			// cancel included, throws instead of returning null.
			if (DelegateProxy.Delegate.ExportUIObjectPick(ref picker) > 0)
			{
				PickedObject result = new PickedObject() { ObjectId = new Identifier(picker.aObjects[0]), ObjectType = picker.aObjectTypes[0] };
				return result;
			}
			else
			{
				throw new ApplicationException("User interrupt");
			}
		}

		/// <summary>
        /// This method lets user to pick multiple objects in 3D model until user clickes "MB3 -> Yes".
		/// </summary>
		/// <param name="type">Type of picking. Cannot set as PICK_POINTS nor PICK_LINE.
		/// If type is set as PICK_POINTS or PICK_LINE, Exception will be thrown.</param>
		/// <param name="objectType">Type of object that user can pick.</param>
		/// <param name="prompt">Prompt that tells for user in GarlaDor</param>
		public static List<PickedObject> PickObjects(PickType type, PickObjectType objectType, string prompt)
		{

			var picker = new dotUIPickerWrapper_t(99);
			picker.PickType = (int)(type);
			picker.PickEnum = (int)(objectType);
			picker.Prompt = prompt;

			List<PickedObject> PickedObjects = new List<PickedObject>();

			var VarWrapper = DelegateProxy.Delegate;

			bool interrupt = false;
			// picker goes by ref and is refilled in place. Objects arrive in batches of at most 99
			// while the call returns above zero.
			while (VarWrapper.ExportUIObjectsPick(ref picker) > 0)
			{
				// nObjects gives this batch's size. It indexes the 99-slot arrays, so it must not
				// exceed 99.
				for (int i = 0; i < picker.nObjects; ++i)
				{
					PickedObjects.Add(new PickedObject() { ObjectId = new Identifier(picker.aObjects[i]), ObjectType = picker.aObjectTypes[i] });
				}
				// MoreObjectsLeft at or below zero marks the final batch and is the only normal
				// exit.
				if (picker.MoreObjectsLeft <= 0)
				{
					interrupt = true;
					break;
				}
				// Both counters are cleared before the next call so the next batch is not mixed
				// with this one.
				picker.nObjects = 0;
				picker.MoreObjectsLeft = 0;
			}
			// The loop also stops when the call returns zero or less; that throws, and the objects
			// collected so far are discarded.
			if (!interrupt)
				throw new ApplicationException("User interrupt");

			return PickedObjects;
		}
	}
}
