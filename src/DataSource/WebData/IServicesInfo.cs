using System;

namespace Qualeno.DataSource.WebData
{
    public interface IServicesInfo
    {
        string ServiceId { get; }
    }

    public interface IUserInfo
    {
    }

    /// <summary>
    /// Download and upload progress: 0 to 100, 100 when done, or a negative WebErrorId on failure.
    /// </summary>
    public delegate void DownloadHandler(Int32 Progress);
    public delegate void UploadHandler(Int32 Progress);
}
