/*
 * A named shared storage exposing its block size and block count, plus a reader and a writer.
 */
using System;

namespace Qualeno.HelperFacade
{
    public interface IShareStorage
    {
        IStorageReader Reader { get; }
        IStorageWriter Writer { get; }
        string Name { get; }
        UInt32 BlockSize { get; }
        UInt32 BlockCount { get; }
    }
}
