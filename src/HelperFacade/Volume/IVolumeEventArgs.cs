/*
 * Snapshot sent with volume change events, giving the range, current level, mute flag and a
 * ChangedType.
 */
using System;
using System.Runtime.InteropServices;


namespace Qualeno.HelperFacade.Volume
{
    public interface IVolumeEventArgs
    {
        Int32 MinVolume { get; }
        Int32 MaxVolume { get; }
        Int32 Volume { get; }
        bool IsMuting
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
        }
        ChangedType Type { get; }

    } // IVolumeEventArgs
    /// <summary>
    /// ctNone is zero, so a default ChangedType flags no change.
    /// </summary>
    public enum ChangedType
    {
        ctNone = 0,
        ctVolume = 1,
        ctMuting = 2
    } // ChangedType
}
