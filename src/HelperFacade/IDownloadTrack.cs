/*
 * Callback handed to DownloadServiceInfo, exposing the handler for download events.
 */
using Qualeno.DataSource.WebData;

namespace Qualeno.HelperFacade
{
    public interface IDownloadTrack
    {
        DownloadHandler DownloadEvent { get; }
    }
}
