// A stand-in for the native helper, not the helper: devices, PMB and sign-in stay plain; shared memory
// and the web services work for real on this machine, with webFolder standing in for the web side.
using System.Collections;
using System.IO.MemoryMappedFiles;
using System.Text;
using System.Xml;
using Qualeno.DataSource.ExportData;
using Qualeno.DataSource.PMBData;
using Qualeno.DataSource.ProjectData;
using Qualeno.DataSource.WebData;
using Qualeno.HelperFacade;
using Qualeno.HelperFacade.Volume;

namespace Qualeno.Stubs
{
    public class HelperStandIn(string webFolder) : IHelperFacade
    {
        readonly IPMBLabel root = new Label();
        readonly Dictionary<(IPMBLabel, string), IPMBLabel> labels = new();
        readonly Dictionary<string, IPMBInfo> registered = new();
        IList<IServicesInfo> services = new List<IServicesInfo>();
        string preparedService, preparedTitle;

        (bool ScreenProtect, bool Sleep, bool ShutDown, string Message, IntPtr Handle) given;

        public bool IsSonyVaio() => false;
        public bool Is3Dto2D() => false;
        public IUserInfo GetUserInfo() => null;

        public void GetDataFromSamurai(IHelperSamurai Samurai)
        {
            if (Samurai.SamuraiCheckType == SamuraiCheck.CheckOnLine)
            {
                Samurai.State = Directory.Exists(webFolder) ? samurai_state.FINISH : samurai_state.FAILED;
                return;
            }
            Samurai.State = samurai_state.WAIT;
            try
            {
                var document = new XmlDocument();
                document.Load(Samurai.FilePath);
                Samurai.Item = new SamuraiItem { FilePath = Samurai.FilePath, Document = document };
                Samurai.State = samurai_state.FINISH;
            }
            catch (Exception e) when (e is IOException or UnauthorizedAccessException or XmlException)
            {
                Samurai.State = samurai_state.FAILED;
            }
        }

        public void EnableScreenProtect(bool bEnable) => given.ScreenProtect = bEnable;
        public void EnableSleep(bool bEnable) => given.Sleep = bEnable;
        public void EnableShutDown(bool bEnable, string strMsg) => (given.ShutDown, given.Message) = (bEnable, strMsg);
        public void AttachHandle(IntPtr pValue) => given.Handle = pValue;

        public IList OpenFileDialog(FileDialogOption option) => Directory.Exists(option.InitialDirectory)
            ? Directory.GetFiles(option.InitialDirectory, option.Filter).Order().ToList() : new List<string>();

        public string SaveFileDialog(FileDialogOption option)
            => string.IsNullOrEmpty(option.FileName) ? null : Path.Combine(option.InitialDirectory, option.FileName);

        public IShareStorageManager CreatShareStorageManager() => new StorageManager();
        public IMixerVolumeController CreateMixerVolumeController() => new Mixer();
        public IList<IServicesInfo> GetAllServiceInfo() => services;

        public void DownloadServiceInfo(IDownloadTrack pTrack)
        {
            if (!Directory.Exists(webFolder))
            {
                pTrack.DownloadEvent((int)WebErrorId.WEB_DOWNLOAD_SERVICE_ERROR);
                return;
            }
            services = Directory.GetDirectories(webFolder).Order()
                .Select(folder => (IServicesInfo)new ServiceInfo(Path.GetFileName(folder))).ToList();
            pTrack.DownloadEvent(100);
        }

        public void UploadFile(IUploadInfo info, IUploadTrack pTrack)
        {
            var result = (int)WebErrorId.WEB_UPLOAD_PARAM_ERROR;
            if (preparedService != null && info.ServiceId == preparedService && File.Exists(info.FileName))
            {
                try
                {
                    var target = Path.Combine(webFolder, preparedService, preparedTitle + Path.GetExtension(info.FileName));
                    File.Copy(info.FileName, target, true);
                    result = 100;
                }
                catch (Exception e) when (e is IOException or UnauthorizedAccessException)
                {
                    result = (int)WebErrorId.WEB_UPLOAD_ERROR;
                }
            }
            pTrack.UploadEvent(result);
        }

        public bool PrepareUpload(string serviceId, string title, string info)
        {
            if (!services.Any(service => service.ServiceId == serviceId))
                return false;
            (preparedService, preparedTitle) = (serviceId, title);
            return true;
        }

        public bool CancelUploading()
        {
            var prepared = preparedService != null;
            preparedService = null;
            return prepared;
        }

        public void ReleaseUploadObject() => preparedService = null;
        public bool PmbCheckAvailable() => true;
        public IPMBLabel GetLabelFromPMB() => root;

        public bool AddLabelToPMB(IPMBLabel parentLabel, string labelName, out IPMBLabel childLabel)
        {
            childLabel = null;
            if (string.IsNullOrEmpty(labelName) || parentLabel != root && !labels.ContainsValue(parentLabel))
                return false;
            if (!labels.TryGetValue((parentLabel, labelName), out childLabel))
                labels[(parentLabel, labelName)] = childLabel = new Label();
            return true;
        }

        public bool RegisterFileToPMB(string filename, IList<IPMBLabel> labelList)
        {
            if (!File.Exists(filename))
                return false;
            registered[filename] = new Info(labelList.ToList());
            return true;
        }

        public IPMBInfo GetInfoFromPMB(string filename) => registered.GetValueOrDefault(filename);
        public bool CheckAdminGroupUser() => Environment.IsPrivilegedProcess;
        public bool StartVOFS2(string appName, bool isWindows7) => false;
        public void ReleaseVOFS() { }
        public void SubmitEventEntry(uint type, string str) => Log("Event", type, str);
        public void SubmitEventEntry(uint type) => Log("Event", type, "");
        public void SubmitEventTemplateEntry(uint type, string templateFilePath) => Log("EventTemplate", type, templateFilePath);
        public void SubmitSettingEntry(uint type) => Log("Setting", type, "");
        public bool IsRegisteredPath(string path) => false;
        public bool BuBuCalibration() => false;

        // No 3D display device is here: none is reported, so every device check and change answers false.
        public uint GetAvailableStereo3DDevices() => 0;
        public bool IsDeviceInitialized(uint device) => false;
        public bool IsDeviceDisplayStateNormal(uint device) => false;
        public bool IsDeviceConnected(uint device) => false;
        public bool ChangeDisplaySettingFor3DPlay(uint device) => false;
        public bool RestoreDisplaySettingFor3DPlay() => false;

        // With no web folder, as when offline, the entry is dropped.
        void Log(string entry, uint type, string text)
        {
            if (Directory.Exists(webFolder))
                File.AppendAllText(Path.Combine(webFolder, "server.log"), $"{entry}\t{type}\t{text}\n");
        }

        class StorageManager : IShareStorageManager
        {
            public IShareStorage CreateShareStorage(string name, uint blocksize, uint blockcount) => new Storage
            {
                Name = name, BlockSize = blocksize, BlockCount = blockcount, Map = MemoryMappedFile.CreateFromFile(
                    Path.Combine(Path.GetTempPath(), name + ".storage"), FileMode.OpenOrCreate, null, (long)blocksize * blockcount)
            };

            public void DestoryShareStorage(IShareStorage Storage) => ((Storage)Storage).Map.Dispose();
        }

        class Storage : IShareStorage, IStorageReader, IStorageWriter
        {
            public MemoryMappedFile Map;
            public IStorageReader Reader => this;
            public IStorageWriter Writer => this;
            public string Name { get; set; }
            public uint BlockSize { get; set; }
            public uint BlockCount { get; set; }

            public uint WriteData(int index, string data)
            {
                var bytes = Encoding.UTF8.GetBytes(data);
                var length = (uint)bytes.Length;
                if ((uint)index >= BlockCount || length > BlockSize)
                    return 0;
                Array.Resize(ref bytes, (int)BlockSize);
                using var view = Map.CreateViewAccessor(index * BlockSize, BlockSize);
                view.WriteArray(0, bytes, 0, bytes.Length);
                return length;
            }

            public string ReadData(int index)
            {
                if ((uint)index >= BlockCount)
                    return null;
                var bytes = new byte[BlockSize];
                using var view = Map.CreateViewAccessor(index * BlockSize, BlockSize);
                view.ReadArray(0, bytes, 0, bytes.Length);
                return Encoding.UTF8.GetString(bytes).TrimEnd('\0');
            }
        }

        class Mixer : IMixerVolumeController
        {
            int volume = 100;
            bool muting;
            public event VolumeEventHandler OnVolumeChangedEvent;
            public int MinVolume => 0;
            public int MaxVolume => 100;
            public int Volume { get => volume; set => Change(Math.Clamp(value, MinVolume, MaxVolume), muting); }
            public bool IsMuting { get => muting; set => Change(volume, value); }

            void Change(int newVolume, bool newMuting)
            {
                var type = newVolume != volume ? ChangedType.ctVolume : newMuting != muting ? ChangedType.ctMuting : ChangedType.ctNone;
                (volume, muting) = (newVolume, newMuting);
                if (type != ChangedType.ctNone)
                    OnVolumeChangedEvent?.Invoke(this, new VolumeArgs(volume, muting, type));
            }
        }

        record VolumeArgs(int Volume, bool IsMuting, ChangedType Type) : IVolumeEventArgs
        {
            public int MinVolume => 0;
            public int MaxVolume => 100;
        }

        class SamuraiItem : ISamuraiItem
        {
            public XmlDocument Document;
            public string FilePath { get; set; }
            public IThumbnailImage ObtainImage(string Param, uint uWidth, uint uHeight) => new Thumbnail();
            public IThumbnailImage ObtainImage(string Param) => new Thumbnail();

            public string ObtainProperty(string xPath, string Param, FLAG_PROPERTY_PATH lPropertyFlags)
            {
                var values = Document.SelectNodes(xPath).Cast<XmlNode>()
                    .Take(lPropertyFlags == FLAG_PROPERTY_PATH.UNIQUE ? 1 : int.MaxValue)
                    .Select(node => string.IsNullOrEmpty(Param) ? node.InnerText : node.Attributes?[Param]?.Value)
                    .Where(value => value != null).ToList();
                return values.Count == 0 ? null : string.Join("\n", values);
            }
        }

        record ServiceInfo(string ServiceId) : IServicesInfo;
        record Info(List<IPMBLabel> Labels) : IPMBInfo;
        class Thumbnail : IThumbnailImage { }
        class Label : IPMBLabel { }
    }
}
