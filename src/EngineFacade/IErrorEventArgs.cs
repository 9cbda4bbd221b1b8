/*
 * Read-only error payload holding a numeric id and a message text.
 */
namespace Qualeno.EngineFacade
{
    public interface IErrorEventArgs
    {
        uint ErrorId { get; }
        string What { get; }
    }
}
