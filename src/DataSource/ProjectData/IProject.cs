using System;

namespace Qualeno.DataSource.ProjectData
{
    public interface IProject
    {
        /// <summary>
        /// The timeline that BuildTimeline builds; null before it and after DestroyTimeline.
        /// </summary>
        ITimeline Timeline { get; }
    }

    public interface ITimeline
    {
    }

    public interface ISource
    {
        ITitle Title { get; }
    }

    public interface IMaterial : ISource
    {
    }

    public interface ITitle
    {
        string Text { get; set; }
    }

    public interface IThumbnailImage
    {
    }

    /// <summary>
    /// Project loading progress, 0 to 100.
    /// </summary>
    public delegate void LoadHandler(UInt32 Percent);
}
