/*
 * Publishes engine errors to subscribers as IErrorEventArgs through an event.
 */
namespace Qualeno.EngineFacade
{
    public interface IErrorNotifyHandler
{
        event ErrorHandler OnErrorHandler;
} // IErrorNotifyHandler

    public delegate void ErrorHandler(Object Sender, IErrorEventArgs Args);
}
