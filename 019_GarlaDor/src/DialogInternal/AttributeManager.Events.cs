/*
 * Raises AttributeRemoved by copying the delegate under _ThisLock, so an unsubscribe on another
 * thread cannot turn it null between the check and the call.
 */
using GarlaDor.Dialog.UIControls;
using System;
using System.Windows.Forms;

namespace GarlaDor.DialogInternal
{
    internal sealed partial class AttributeManager
    {
        private void OnAttributeRemoved(AttributeRemovedEventArgs EventArgs)
        {
            EventHandler<AttributeRemovedEventArgs> handler;
            lock (_ThisLock) handler = AttributeRemoved;

            if (handler != null) handler(this, EventArgs);
        }
    }

}
