/*
 * Declares a serializable change set (changed values, deleted names), an internal input-shape enum
 * and a parameterless void callback.
 */
using System;
using System.Collections.Generic;

namespace GarlaDor.ModelInternal
{
    [Serializable]
    public struct UDAChanges
    {
        public Dictionary<string, object> Changed;
        public List<string> Deleted;
    }

    internal enum InputTypeEnum
    {
        LINE,
        POLYLINE,
        POLYGON
    }

    public delegate void SyncHandler();
}
