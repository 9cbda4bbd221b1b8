// A stand-in for the native video engine, not the engine: it answers from its arguments,
// and stays plain where only decoding or rendering could answer.
using System.Collections;
using Qualeno.DataSource.PreviewData;
using Qualeno.DataSource.ProjectData;
using Qualeno.DataSource.RenderData;
using Qualeno.DataSource.TemplateData;
using Qualeno.EngineFacade;

namespace Qualeno.Stubs
{
    public class EngineStandIn : IEngineFacade, IErrorNotifyHandler
    {
        const string AudioMark = "audio\t";
        static readonly string[] AudioExtensions = { ".wav", ".mp3", ".wma", ".m4a", ".aac" };
        readonly Dictionary<string, IPreviewOperator> previews = new();

        public event ErrorHandler OnErrorHandler;
        public IErrorNotifyHandler Handler => this;

        public void DisposeResource() => previews.Clear();

        public CategoryCollection LoadTemplatelist(IList Params)
        {
            var categories = new CategoryCollection();
            foreach (var folder in Params.OfType<string>().Where(Directory.Exists))
                categories.AddRange(Directory.GetDirectories(folder).Select(Path.GetFileName).Order());
            return categories;
        }

        public IPreviewOperator CreatePreview(ITimeline DSTimeline, PreviewLevel Param)
            => DSTimeline == null ? null : new Preview();

        public IPreviewOperator CreatePreview(string VedioFile, PreviewLevel Param)
            => File.Exists(VedioFile) ? previews[VedioFile] = new Preview() : Fail<IPreviewOperator>(1, VedioFile);

        public bool DestroyPreview(string VedioFile) => previews.Remove(VedioFile);

        public IProject CreateProject(string ProjectReserved, IProjectTrack pTrack)
            => new Project { Reserved = ProjectReserved };

        public void DestroyProject(IProject DSProject) => DestroyTimeline(DSProject);

        public IMaterial AddMaterial(IProject DSProject, string VedioFile) => Add(DSProject, VedioFile, false);

        public IProject RemoveMaterial(IProject DSProject, IMaterial DSMaterial)
        {
            ((Project)DSProject).Materials.Remove((Material)DSMaterial);
            return DSProject;
        }

        public IMaterial AddAudio(IProject DSProject, string AudioFile)
            => IsAudioFile(DSProject, AudioFile) ? Add(DSProject, AudioFile, true) : Fail<IMaterial>(1, AudioFile);

        public IProject RemoveAudio(IProject DSProject, IMaterial DSMaterial) => RemoveMaterial(DSProject, DSMaterial);

        public bool SaveProject(string Filename, IProject DSProject)
            => Write(Filename, ((Project)DSProject).Materials.Select(m => (m.Audio ? AudioMark : "") + m.FileName));

        public bool SaveTempProject(string Filename, IProject DSProject) => SaveProject(Filename, DSProject);

        public IProject LoadProject(string Filename, string ProjectSchema, string ProjectReserved, IProjectTrack pTrack)
        {
            string[] lines;
            try
            {
                lines = File.ReadAllLines(Filename);
            }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException)
            {
                pTrack.Notify(new FacadeException(e.Message));
                return null;
            }
            var project = new Project { Reserved = ProjectReserved };
            for (int i = 0; i < lines.Length; i++)
            {
                var audio = lines[i].StartsWith(AudioMark);
                var file = audio ? lines[i].Substring(AudioMark.Length) : lines[i];
                if (File.Exists(file))
                    project.Materials.Add(new Material { FileName = file, Audio = audio });
                else
                    pTrack.Notify(new FacadeException("Material file is missing: " + file));
                pTrack.LoadEvent((uint)((i + 1) * 100 / lines.Length));
            }
            return project;
        }

        public uint BuildTimeline(IProject DSProject)
        {
            var project = (Project)DSProject;
            project.Timeline = new Timeline(project.Materials.Select(m => m.FileName).ToList());
            return (uint)project.Materials.Count;
        }

        public void DestroyTimeline(IProject DSProject) => ((Project)DSProject).Timeline = null;

        public bool TimelineExportToFile(string Filename, ITimeline DSTimeline)
            => DSTimeline is Timeline timeline && Write(Filename, timeline.Files);

        public IThumbnailImage ObtainImage(IMaterial dsMaterial, ulong nFrameIndex, uint uWidth, uint uHeight, params object[] args)
            => dsMaterial == null ? null : new Thumbnail();

        public IThumbnailImage ObtainImage(IMaterial dsMaterial, ulong nFrameIndex)
            => ObtainImage(dsMaterial, nFrameIndex, 0, 0);

        public IRenderOperator CreateRender(ITimeline pDsTimeline) => pDsTimeline == null ? null : new Render();

        public IRenderOperator CreateRender(string Filename)
            => File.Exists(Filename) ? new Render() : Fail<IRenderOperator>(1, Filename);

        public ITitle CloneTitle(ITitle src, ITitle desc)
        {
            desc ??= new Title();
            desc.Text = src.Text;
            return desc;
        }

        public void UpdateTitle(ISource source, ITitle value) => source.Title.Text = value.Text;

        public bool IsAudioFile(IProject DSProject, string Filename)
            => AudioExtensions.Contains(Path.GetExtension(Filename), StringComparer.OrdinalIgnoreCase);

        public bool GetRecomendDecodeVideoSize(IProject DSProject, ref uint width, ref uint height)
        {
            if (width == 0 || height == 0)
                return false;
            var scale = Math.Min(1, Math.Min(1920.0 / width, 1080.0 / height));
            width = (uint)(width * scale);
            height = (uint)(height * scale);
            return true;
        }

        IMaterial Add(IProject DSProject, string file, bool audio)
        {
            if (!File.Exists(file))
                return Fail<IMaterial>(1, file);
            var material = new Material { FileName = file, Audio = audio };
            ((Project)DSProject).Materials.Add(material);
            return material;
        }

        bool Write(string file, IEnumerable<string> lines)
        {
            try
            {
                File.WriteAllLines(file, lines);
                return true;
            }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException)
            {
                return Fail<bool>(2, file);
            }
        }

        // Raises the error, 1: a file is missing, 2: a file can't be written.
        T Fail<T>(uint id, string file)
        {
            OnErrorHandler?.Invoke(this, new ErrorArgs(id, file));
            return default;
        }

        class Project : IProject
        {
            public string Reserved;
            public List<Material> Materials = new();
            public ITimeline Timeline { get; set; }
        }

        class Material : IMaterial
        {
            public string FileName;
            public bool Audio;
            public ITitle Title { get; } = new Title();
        }

        class Title : ITitle
        {
            public string Text { get; set; }
        }

        record Timeline(List<string> Files) : ITimeline;

        class Preview : IPreviewOperator { }
        class Render : IRenderOperator { }
        class Thumbnail : IThumbnailImage { }

        record ErrorArgs(uint ErrorId, string What) : IErrorEventArgs;
    }
}
