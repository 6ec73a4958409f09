using System;

namespace GarlaDor.DialogInternal
{
    /// <summary>
    /// Base of the value stores that go by attribute (the newer storages of this namespace): a
    /// value is set with the dialog it belongs to, and can be pushed to the host's attribute stack.
    /// </summary>
    internal abstract class DialogDataStorageBase : MarshalByRefObject
    {
        /// <summary>A store that keeps no values of its own answers null, as for a name never stored.</summary>
        public virtual object GetVariable(AttributeInfo info)
        {
            return null;
        }

        public abstract void SetVariable(AttributeInfo info, string dialogname);

        internal abstract void SetVariableToStack(string name, object data);

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
