/*
 * Mixer volume control: a signed volume between MinVolume and MaxVolume, a mute flag, and an event
 * raised on changes.
 */
using System;
using System.Runtime.InteropServices;

namespace Qualeno.HelperFacade.Volume
{
    public interface IMixerVolumeController
    {
        Int32 MinVolume { get; }
        Int32 MaxVolume { get; }
        Int32 Volume { get; set; }
        /// <summary>
        /// Both accessors carry their own U1 attribute, so the flag travels as one byte whether
        /// read or written.
        /// </summary>
        bool IsMuting
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get;
            [param: MarshalAs(UnmanagedType.U1)]
            set;
        }
        event VolumeEventHandler OnVolumeChangedEvent;
    } // IMixerVolumeController

    /// <summary>
    /// VolumeEventHandler
    /// </summary>
    /// <param name="Sender">IMixerVolumeController</param>
    /// <param name="Args">IVolumeEventArgs</param>
    public delegate void VolumeEventHandler(Object Sender, IVolumeEventArgs Args);
} // Qualeno.HelperFacade.Volume
