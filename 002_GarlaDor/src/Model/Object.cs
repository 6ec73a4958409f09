using GarlaDor.ModelInternal;
using GarlaDor.Internal;

namespace GarlaDor.Model
{
    /// <summary>
    /// Base class for all GarlaDor model objects.
    /// Contains mainly internal implementations and should not be used explicitly.
    /// </summary>
    [System.Serializable]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("F759877F-43CC-4D42-89C3-B9DF7D133FA3")]
    public abstract class Object
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        protected Object()
        {
            // Every object starts with a non-null Identifier, so the IsValid checks in derived
            // classes never meet null.
            Identifier = new Identifier();
        }

        internal void ToStruct(ref dotObject_t dotObject)
        {
            dotObject.Identifier = new dotIdentifier_t(Identifier);
        }

        internal void FromStruct(ref dotObject_t dotObject)
        {
            // Replaces the Identifier property with the value read from the struct.
            Identifier = dotObject.Identifier.FromStruct();
        }

        /// <summary>
        /// Unique identifier for an object. Can be used to reference an instance of an object in a GarlaDor model.
        /// </summary>
        public Identifier Identifier { get; set; }
    }
}
