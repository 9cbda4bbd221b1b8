// The library's example: it plays the front end, with the stand-ins as the facades.
using System.Runtime.CompilerServices;
using Qualeno.DataSource.ExportData;
using Qualeno.DataSource.PMBData;
using Qualeno.DataSource.ProjectData;
using Qualeno.DataSource.WebData;
using Qualeno.EngineFacade;
using Qualeno.HelperFacade;
using Qualeno.Stubs;

// Needs the web folder and at least one media path, or args[0] or args[1] throws; one Track object
// is the project, download and upload track.
var (webFolder, media, first, track) = (args[0], args[1..], args[1], new Track());
var work = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "qualeno-example")).FullName;
var (saved, exported) = (Path.Combine(work, "project.txt"), Path.Combine(work, "timeline.txt"));
// Prints the argument's source text and then the value: string sequences are comma-joined and null
// prints as "null"; a lone string prints whole.
void Show(object result, [CallerArgumentExpression(nameof(result))] string call = "")
    => Console.WriteLine($"{call}: {(result is IEnumerable<string> list ? string.Join(", ", list) : result ?? "null")}");
// Drops the six characters "() => ", so "() => engine.DisposeResource()" prints
// "engine.DisposeResource(): done", and it prints only once the call returns.
void Call(Action call, [CallerArgumentExpression(nameof(call))] string text = "")
{
    call();
    Console.WriteLine(text[6..] + ": done");
}

IEngineFacade engine = new EngineStandIn();
// Subscribed first, so engine errors 1 (missing file) and 2 (unwritable file) print with their
// path.
engine.Handler.OnErrorHandler += (sender, e) => Console.WriteLine($"OnErrorHandler: {e.ErrorId} {e.What}");
Show(engine.LoadTemplatelist(new[] { webFolder }));
var project = engine.CreateProject("example", track);
var materials = new List<IMaterial>();
foreach (var file in media)
{
    // A missing file gives null and error 1, and it is left out of materials.
    var audio = engine.IsAudioFile(project, file);
    var material = audio ? engine.AddAudio(project, file) : engine.AddMaterial(project, file);
    Show(material, (audio ? "engine.AddAudio " : "engine.AddMaterial ") + file);
    if (material != null)
        materials.Add(material);
}
// CloneTitle with null builds a separate title; Example reaches the materials only through
// UpdateTitle, as the next Show prints.
var title = engine.CloneTitle(materials[0].Title, null);
title.Text = "Example";
materials.ForEach(material => Call(() => engine.UpdateTitle(material, title)));
Show(materials[^1].Title.Text);
// Sets project.Timeline, which the preview, export and render calls below need, and returns the
// material count.
Show(engine.BuildTimeline(project));
Show(engine.ObtainImage(materials[0], 0));
Show(engine.CreatePreview(project.Timeline, default));
// The preview is kept under its path, so DestroyPreview removes it and prints True; a missing file
// gives null and error 1, then False.
Show(engine.CreatePreview(first, default));
Show(engine.DestroyPreview(first));
// Writes one line per material, with audio ones prefixed by audio and a tab; reading back fires
// LoadEvent once per line, e.g. 33, 66, 100 for three lines.
Show(engine.SaveProject(saved, project));
Show(engine.SaveTempProject(saved, project));
Show(engine.BuildTimeline(engine.LoadProject(saved, null, "example", track)));
Show(engine.TimelineExportToFile(exported, project.Timeline));
Show(engine.CreateRender(project.Timeline));
Show(engine.CreateRender(exported));
// scale = min(1, 1920/3840, 1080/2160) = 0.5 gives 1920x1080 and True; a zero side gives False and
// leaves both sizes unchanged.
uint width = 3840, height = 2160;
Show(engine.GetRecomendDecodeVideoSize(project, ref width, ref height));
Show($"{width}x{height}");
Show(engine.BuildTimeline(engine.RemoveMaterial(project, materials[0])));
Call(() => engine.DestroyTimeline(project));
Show(project.Timeline);
Call(() => engine.DestroyProject(project));
Call(() => engine.DisposeResource());

// webFolder plays the web side: its subfolders become services, uploads are copied into them, and
// entries are appended to its server.log.
IHelperFacade helper = new HelperStandIn(webFolder);
Show(helper.IsSonyVaio());
Show(helper.Is3Dto2D());
Show(helper.GetUserInfo());
Show(helper.CheckAdminGroupUser());
Call(() => helper.EnableScreenProtect(false));
Call(() => helper.EnableSleep(false));
Call(() => helper.EnableShutDown(false, "Example"));
Call(() => helper.AttachHandle(IntPtr.Zero));
var folder = Path.GetDirectoryName(Path.GetFullPath(first));
var option = new FileDialogOption { InitialDirectory = folder, Filter = "*" + Path.GetExtension(first), FileName = "export.mp4" };
Show(helper.OpenFileDialog(option).Cast<string>());
Show(helper.SaveFileDialog(option));
// Both map the temp file example.storage as 8 blocks of 256 bytes; writes past block 7 or over 256
// UTF-8 bytes return 0.
var (manager, secondManager) = (helper.CreatShareStorageManager(), helper.CreatShareStorageManager());
var (writer, reader) = (manager.CreateShareStorage("example", 256, 8), secondManager.CreateShareStorage("example", 256, 8));
for (var i = 0; i < media.Length; i++)
{
    Show(writer.Writer.WriteData(i, Path.GetFileName(media[i])));
    Show(reader.Reader.ReadData(i));
}
Call(() => manager.DestoryShareStorage(writer));
Call(() => secondManager.DestoryShareStorage(reader));
var mixer = helper.CreateMixerVolumeController();
mixer.OnVolumeChangedEvent += (sender, e) => Console.WriteLine($"OnVolumeChangedEvent: {e.Type} {e.Volume} {e.IsMuting}");
(mixer.Volume, mixer.IsMuting) = (40, true);
Call(() => helper.DownloadServiceInfo(track));
var serviceId = helper.GetAllServiceInfo().FirstOrDefault()?.ServiceId;
Show(helper.GetAllServiceInfo().Select(service => service.ServiceId));
Show(helper.PrepareUpload(serviceId, "Example", ""));
// The file is copied into the prepared service's folder as Example plus its extension and
// UploadEvent gets 100; otherwise UploadEvent gets a negative WebErrorId.
Call(() => helper.UploadFile(new UploadInfo(serviceId, first, 0, 16, 9, 0), track));
Show(helper.CancelUploading());
Call(() => helper.ReleaseUploadObject());
Call(() => helper.GetDataFromSamurai(new Samurai { SamuraiCheckType = SamuraiCheck.CheckOnLine }));
foreach (var file in media.Where(file => file.EndsWith(".xml")))
{
    var samurai = new Samurai { SamuraiCheckType = SamuraiCheck.GetSamuraiItem, FilePath = file };
    Call(() => helper.GetDataFromSamurai(samurai));
    Show(samurai.Item?.ObtainProperty("/*", "", FLAG_PROPERTY_PATH.UNIQUE));
}
Show(helper.PmbCheckAvailable());
Show(helper.AddLabelToPMB(helper.GetLabelFromPMB(), "Example", out var label));
Show(helper.RegisterFileToPMB(first, new List<IPMBLabel> { label }));
Show(helper.GetInfoFromPMB(first));
Show(helper.StartVOFS2("example", false));
Call(() => helper.ReleaseVOFS());
Call(() => helper.SubmitEventEntry(1, "example"));
Call(() => helper.SubmitEventEntry(2));
Call(() => helper.SubmitEventTemplateEntry(3, first));
Call(() => helper.SubmitSettingEntry(4));
Show(helper.IsRegisteredPath(first));
Show(helper.BuBuCalibration());
var device = helper.GetAvailableStereo3DDevices();
Show(device);
Show(helper.IsDeviceInitialized(device));
Show(helper.IsDeviceDisplayStateNormal(device));
Show(helper.IsDeviceConnected(device));
Show(helper.ChangeDisplaySettingFor3DPlay(device));
Show(helper.RestoreDisplaySettingFor3DPlay());

class Track : IProjectTrack, IDownloadTrack, IUploadTrack
{
    public void Notify(FacadeException Except) => Console.WriteLine("Notify: " + Except.Message);
    public LoadHandler LoadEvent => percent => Console.WriteLine($"LoadEvent: {percent}%");
    public DownloadHandler DownloadEvent => progress => Console.WriteLine("DownloadEvent: " + progress);
    public UploadHandler UploadEvent => progress => Console.WriteLine("UploadEvent: " + progress);
}

record UploadInfo(string ServiceId, string FileName, double Duration, uint AspectX, uint AspectY, double DateTime) : IUploadInfo;

class Samurai : IHelperSamurai
{
    public SamuraiCheck SamuraiCheckType { get; set; }
    public ISamuraiItem Item { get; set; }
    public string FilePath { get; set; }
    /// <summary>
    /// The setter stores the value, then prints it, so each state GetDataFromSamurai sets shows up,
    /// such as WAIT then FINISH for an XML file.
    /// </summary>
    public samurai_state State { get; set => Console.WriteLine($"State: {field = value}"); }
    public Material_type SamuraiFileType => Material_type.UnKnown;
}
