/*
 * Declares the engine contract for loading templates, creating, loading and saving projects,
 * adding or removing video and audio materials, building timelines, and opening preview and render
 * operators. It also covers frame thumbnails and titles. Preview and render can start from an
 * ITimeline or from a file name. BuildTimeline takes a project and returns a uint rather than a
 * timeline object. Project creation and loading take an IProjectTrack for exception and load
 * notifications. Errors outside those calls surface through the Handler's event. Every bool
 * crossing the interface is marshalled as a single byte, so native implementations must match that
 * size.
 */
using System.Runtime.InteropServices;
using System.Collections;
using Qualeno.DataSource.TemplateData;
using Qualeno.DataSource.PreviewData;
using Qualeno.DataSource.ProjectData;
using Qualeno.DataSource.RenderData;
using Qualeno.HelperFacade.Volume;
using Qualeno.DataSource.ExportData;

namespace Qualeno.EngineFacade
{
    public interface IEngineFacade
    {
        #region Handler
        /// <summary>
        /// Subscribe to OnErrorHandler on this object to receive each error's numeric id and
        /// message.
        /// </summary>
        IErrorNotifyHandler Handler { get; }
        #endregion

        #region Public Member function
        void DisposeResource();
        CategoryCollection LoadTemplatelist(IList Params);

        IPreviewOperator CreatePreview(
            ITimeline DSTimeline,
            PreviewLevel Param
        );

        IPreviewOperator CreatePreview(
            string VedioFile,
            PreviewLevel Param
        );
        /// <summary>
        /// U1 makes the bool result travel as one byte, not the default four-byte Win32 BOOL.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool DestroyPreview(
            string VedioFile
        );

        // CreateProject创建仅含有ProjectReserved信息的Project
        IProject CreateProject(
            string ProjectReserved,
            IProjectTrack pTrack
        );
        void DestroyProject(IProject DSProject);
        IMaterial AddMaterial(IProject DSProject, string VedioFile);
        IProject RemoveMaterial(IProject DSProject, IMaterial DSMaterial);
        IMaterial AddAudio(IProject DSProject, string AudioFile);
        IProject RemoveAudio(IProject DSProject, IMaterial DSMaterial);
        [return: MarshalAs(UnmanagedType.U1)]
        bool SaveProject(string Filename, IProject DSProject);
        [return: MarshalAs(UnmanagedType.U1)]
        bool SaveTempProject(string Filename, IProject DSProject);

        // LoadProject加载含有ProjectReserved信息的Project,但用户无法获取ProjectReserved信息
        IProject LoadProject(string Filename, string ProjectSchema,
            string ProjectReserved, IProjectTrack pTrack);

        uint BuildTimeline(IProject DSProject);
        void DestroyTimeline(IProject DSProject);
        [return: MarshalAs(UnmanagedType.U1)]
        bool TimelineExportToFile(string Filename, ITimeline DSTimeline);
        /// <summary>
        /// This overload lets the caller ask for a target width and height plus extra arguments;
        /// the two-argument form below leaves the size to the implementation.
        /// </summary>
        IThumbnailImage ObtainImage(IMaterial dsMaterial, ulong nFrameIndex, uint uWidth, uint uHeight, params object[] args);
        IThumbnailImage ObtainImage(IMaterial dsMaterial, ulong nFrameIndex);
        IRenderOperator CreateRender(ITimeline pDsTimeline);
        IRenderOperator CreateRender(string Filename);
        ITitle CloneTitle(ITitle src, ITitle desc);
        void UpdateTitle(ISource source, ITitle value);
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsAudioFile(IProject DSProject, string Filename);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetRecomendDecodeVideoSize(IProject DSProject,ref uint width, ref uint height);

        #endregion

    }
}
