/*
 * Reads the string held at an int index of a shared storage.
 */
namespace Qualeno.HelperFacade
{
    public interface IStorageReader
    {
        string ReadData(int index);
    }
}
