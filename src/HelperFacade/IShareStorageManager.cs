/*
 * Creates shared storages from a name, block size and block count, and destroys them.
 */
using System;

namespace Qualeno.HelperFacade
{
    public interface IShareStorageManager
    {
        IShareStorage CreateShareStorage(string name, UInt32 blocksize, UInt32 blockcount);

        void DestoryShareStorage(IShareStorage Storage);
    }
}
