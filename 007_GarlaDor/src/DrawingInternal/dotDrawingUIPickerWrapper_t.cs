/*
 * Holds picker state in a serializable struct of plain ints plus a client id and a sync callback.
 * The internal constructor stores the picker type as its int value and starts every counter and
 * flag at zero.
 */
using System;
using System.Runtime.InteropServices;
using static GarlaDor.Drawing.UI.Picker;

namespace GarlaDor.DrawingInternal;

[Serializable]
[Guid("3C9263CB-9A38-4332-A99E-4E817CD3087A")]
public struct dotDrawingUIPickerWrapper_t
{
    public int PickType;
    public int PickCount;
    public int PickCommandStarted;
    public int PickViewId;
    public int Interrupted;
    public dotClientId_t ClientId;
    public ISyncWrapper SyncCallback;

    internal dotDrawingUIPickerWrapper_t(PickerTypes pickType)
    {
        PickType = (int)pickType;
        PickCount = 0;
        PickCommandStarted = 0;
        Interrupted = 0;
        PickViewId = 0;
        ClientId = dotClientId_t.GetClientId();
        SyncCallback = new SyncWrapper();
    }
}
