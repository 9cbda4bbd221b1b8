/*
 * Read-only upload description; DateTime here is a double, not System.DateTime, and aspect is
 * split into X and Y.
 */
using System;

namespace Qualeno.HelperFacade
{
    public interface IUploadInfo
    {
        string ServiceId { get;}
        string FileName { get; }
        double Duration { get; }
        UInt32 AspectX { get; }
        UInt32 AspectY { get; }
        double DateTime { get; }
    }
}
