using System;
using System.Globalization;

namespace GarlaDor.DialogInternal
{
    /// <summary>
    /// A selection dialog's owner on the host side, known by the native handle that came with the
    /// request: a chosen value goes back to the host for that handle, and Dispose frees the handle.
    /// </summary>
    public sealed class NativeDialogOwner : IDialogOwner, IDisposable
    {
        private IntPtr handle;

        public NativeDialogOwner(IntPtr handle)
        {
            this.handle = handle;
        }

        public void OnValueChanged(object data)
        {
            CoreInpDialogInterface.ProcessValueChanged(handle, ToParameter(data));
        }

        public void Dispose()
        {
            if (handle != IntPtr.Zero)
            {
                CoreInpDialogInterface.FreeHandle(ref handle);
                handle = IntPtr.Zero;
            }
        }

        /// <summary>The value as the host reads it: the profile or shape name, or the rebar size, grade and radius separated by '|'.</summary>
        private static string ToParameter(object data)
        {
            switch (data)
            {
                case ProfileAttributes profile:
                    return profile.Profile;
                case ShapeAttributes shape:
                    return shape.Shape;
                case RebarAttributes rebar:
                    return string.Join("|", rebar.Size, rebar.Grade, rebar.BendingRadius.ToString(CultureInfo.InvariantCulture));
                default:
                    return Convert.ToString(data, CultureInfo.InvariantCulture);
            }
        }
    }
}
