using System;
using System.Runtime.InteropServices;

namespace com.prilaria.LibVLCBind.Hooks
{
    /// <summary>
    /// libVLC's event callback. p_event points to the native libvlc_event_t, whose first field is
    /// the event type as a 32-bit integer; p_data is the user data given to libvlc_event_attach.
    /// libVLC calls it on one of its own threads.
    /// </summary>
    [UnmanagedFunctionPointer (CallingConvention.Cdecl)]
    delegate void libvlc_callback_t (IntPtr p_event, IntPtr p_data);
}
