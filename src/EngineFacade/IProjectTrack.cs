/*
 * Callback passed to CreateProject and LoadProject for exceptions and load events.
 */
using Qualeno.DataSource.ProjectData;

namespace Qualeno.EngineFacade
{
    public interface IProjectTrack
    {
        void Notify(FacadeException Except);
        LoadHandler LoadEvent { get; }
    } // IProjectTrack
}
