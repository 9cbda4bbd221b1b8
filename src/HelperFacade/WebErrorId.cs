/*
 * Negative codes for service-download and upload failures.
 */
namespace Qualeno.HelperFacade
{
    public enum WebErrorId
    {
        WEB_DOWNLOAD_SERVICE_ERROR  = -1,
        WEB_UPLOAD_PARAM_ERROR      = -2,
        WEB_UPLOAD_ERROR            = -3
    }
}
