/*
 * Writes a string at an int index and returns a UInt32 result.
 */
using System;

namespace Qualeno.HelperFacade
{
    public interface IStorageWriter
    {
        UInt32 WriteData(int index, string data);
    }
}
