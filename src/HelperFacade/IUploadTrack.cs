/*
 * Callback handed to UploadFile, exposing the handler for upload events.
 */
using Qualeno.DataSource.WebData;

namespace Qualeno.HelperFacade
{
    public interface IUploadTrack
    {
        UploadHandler UploadEvent{ get;}
    }
}
