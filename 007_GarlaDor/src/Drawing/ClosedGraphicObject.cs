using System;

using GarlaDor;
using GarlaDor.Drawing.UI;
using GarlaDor.DrawingInternal;
using System.Runtime.InteropServices;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// Closed graphic objects are: Circle, Cloud
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("E0493E08-1A82-460E-81C2-9D661EFF9A24")]
	public abstract class ClosedGraphicObject : GraphicObject
	{
        internal ClosedGraphicObject()
		{
		}

		/// <summary>
		/// Closed class that holds the attributes for the derived Classes
		/// Cloud and Circle
		/// </summary>
		[Serializable]
		[ClassInterface(ClassInterfaceType.AutoDual)]
		[Guid("D0BFC1B3-3BB7-48C2-BAAA-8E70B473E54A")]
		public abstract class ClosedGraphicObjectAttributes : GraphicObjectAttributes
		{
			private GraphicObjectHatchAttributes hatchAttributes = new GraphicObjectHatchAttributes();

			/// <summary>
			/// The hatch objects are innerlines that are generated after an hatch rule
			/// </summary>
			public GraphicObjectHatchAttributes Hatch
			{
				get { return hatchAttributes; }
				set { hatchAttributes = value; }
			}

			/// <summary>
			/// Specify if this object should be placed behind the model objects or not (regarding 3D shape)
			/// </summary>
			public bool BehindModelObjects
			{
				get;
				set;
			}

			internal ClosedGraphicObjectAttributes(bool SkipLoading) : base(SkipLoading) {; }

			/// <summary>
			/// A ClosedGraphicObject is inserted representing a shape. (ex: Cloud, Circle, Rectangle)
			/// </summary>
			protected internal ClosedGraphicObjectAttributes()
			{
			}

			/// <summary>
			/// A ClosedGraphicObject is inserted representing a shape. (ex: Cloud, Circle, Rectangle)
			/// with the attributes specified in given file name.
			/// The extension '.xml' is obsolete in the file name definition.
			/// For more information about this type, see the base type on which this constructor is based.
			/// </summary>
			/// <param name="AttributeFile">The file name of the attribute file. 
			/// Without the '.xml'</param>
			protected internal ClosedGraphicObjectAttributes(string AttributeFile)
				: base(AttributeFile)
			{
			}

			/// <summary>
			/// Shared loader for Circle and Cloud; ObjectType tells the handler which defaults to
			/// read.
			/// </summary>
			internal bool LoadAttributes(string AttributeFile, DrawingObject.ObjectTypes ObjectType)
			{
				bool ReturnValue = false;
				dotGrClosedGraphicObjectAttributes_t Attribute = new dotGrClosedGraphicObjectAttributes_t();

				// Set before ToStruct so the file name goes to the handler inside the struct.
				AttributeFilename = AttributeFile;

				Attribute.ToStruct(this);
				// An object type of 0 never reaches the handler, and false is returned.
				if ((int)ObjectType != 0)
				{
					// Non-zero means success here, unlike the TextFile attributes handler. On
					// failure the fields stay as they were, but AttributeFilename has already
					// changed.
					if (DelegateProxy.Delegate.ExportClosedGraphicObjectAttributesHandler(ref Attribute, (int)ObjectType) != 0)
					{
						Attribute.FromStruct(this);
						ReturnValue = true;
					}
				}
				return ReturnValue;

			}
		}


	}
}
