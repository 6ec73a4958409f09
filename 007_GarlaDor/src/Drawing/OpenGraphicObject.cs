/*
 * Adds arrowhead attributes for open graphic objects on top of the line and coordinate system
 * attributes that GraphicObjectAttributes holds. LoadAttributes packs this instance into an
 * interop struct, passes it with the object type to the export handler, and reads the struct back
 * into the instance only when the handler reports success.
 */
using System;
using GarlaDor.Datatype;
using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// Base class to all open graphic objects
	/// </summary>
    [Serializable]
    [System.Runtime.InteropServices.Guid("DF0C5011-C99D-46C4-BCA1-FD57B98ADE67")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public abstract class OpenGraphicObject : GraphicObject
	{
        internal OpenGraphicObject() : base()
		{
		}

		/// <summary>
		/// General attributes class for all open graphic objects
		/// </summary>
        [Serializable]
        [System.Runtime.InteropServices.Guid("12980BA4-E631-4079-900C-C7213C9F4BA8")]
        [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
        public abstract class OpenGraphicObjectAttributes : GraphicObjectAttributes
		{
            private ArrowheadAttributes arrowHead = new ArrowheadAttributes();

            /// <summary>
            /// Attributes for arrowheads
            /// </summary>
            public ArrowheadAttributes Arrowhead { get { return this.arrowHead; } set { this.arrowHead = value; } }

            internal OpenGraphicObjectAttributes(bool SkipLoading) : base(SkipLoading)
            {
            }

            internal OpenGraphicObjectAttributes() : base()
			{
			}

            internal OpenGraphicObjectAttributes(string AttributeFile) : base(AttributeFile)
			{
			}

            internal bool LoadAttributes(string AttributeFile, ObjectTypes ObjectType)
            {
                bool loaded = false;
                dotGrOpenGraphicObjectAttributes_t dotGrOOGAtt = new dotGrOpenGraphicObjectAttributes_t();
                // The filename is set before ToStruct, so the struct built from this instance
                // carries the requested file.
                this.AttributeFilename = AttributeFile;
                dotGrOOGAtt.ToStruct(this);
                // UNKNOWN skips the handler call, so the method returns false, yet
                // AttributeFilename has already been replaced.
                if (ObjectType != ObjectTypes.UNKNOWN)
                {
                    // A nonzero result counts as success. On failure, every field except
                    // AttributeFilename keeps its previous value.
                    if (DelegateProxy.Delegate.ExportOpenGraphicObjectAttributesHandler(ref dotGrOOGAtt, (int)ObjectType) != 0)
                    {
                        dotGrOOGAtt.FromStruct(this);
                        loaded = true;
                    }
                }
                return loaded;
            }
		}
	}
}
