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
    /// Progress 0 to 100, 100 when done, or a negative WebErrorId value on failure.
    /// </summary>
    public delegate void DownloadHandler(Int32 Progress);
    /// <summary>
    /// Progress 0 to 100, 100 when done, or a negative WebErrorId value on failure.
    /// </summary>
    public delegate void UploadHandler(Int32 Progress);
}
