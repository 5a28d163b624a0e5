using System;
using System.Runtime.InteropServices;

namespace TallaTor
{
    /// <summary>
    /// Event source interface of the SteamXL automation add-in. The add-in raises no events, so
    /// it has no members; it only gives the class its COM source interface.
    /// </summary>
    [Guid("5B7C0F21-6E0D-4A8B-9C3E-2F1D7A4B6C85"), ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface EventSteamXL
    {
    }
}
