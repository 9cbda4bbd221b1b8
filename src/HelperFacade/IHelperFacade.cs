/*
 * Declares host-side helper services. They cover platform and 3D-mode checks, user info, and
 * screen-saver, sleep and shutdown toggles. Native file dialogs and window-handle attachment are
 * included, along with factories for shared storage and mixer volume controllers. The rest handles
 * service upload, PMB labels and file registration, VOFS start and release, server event logging,
 * and stereo 3D device queries and display switching. Download and upload return void and report
 * through the IDownloadTrack or IUploadTrack the caller supplies. Every bool parameter and result
 * here is marshalled as a single byte, so native implementations must match that size.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using Qualeno.DataSource.WebData;
using Qualeno.DataSource.PMBData;
using Qualeno.HelperFacade.Volume;
using Qualeno.DataSource.ExportData;

namespace Qualeno.HelperFacade
{
    public interface IHelperFacade
    {
        #region SonyVAIO光能串(30 40 25)
        #region login
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsSonyVaio();
        #endregion

        #region 3D to 2D
        [return: MarshalAs(UnmanagedType.U1)]
        bool Is3Dto2D();
        #endregion
        #endregion

        #region 028 login
        IUserInfo GetUserInfo();
        #endregion

        #region samurai函数
        /// <summary>
        /// The Samurai argument also carries results, since its Item, FilePath and State properties
        /// are settable.
        /// </summary>
        void GetDataFromSamurai(IHelperSamurai Samurai);
        void EnableScreenProtect([MarshalAs(UnmanagedType.U1)]bool bEnable);
        void EnableSleep([MarshalAs(UnmanagedType.U1)]bool bEnable);
        void EnableShutDown([MarshalAs(UnmanagedType.U1)]bool bEnable, string strMsg);
        #endregion

        #region Native
        void AttachHandle(IntPtr pValue);
        /// <summary>
        /// The result is a non-generic IList, so callers must cast each entry; SaveFileDialog
        /// returns one string instead.
        /// </summary>
        IList OpenFileDialog(FileDialogOption option);      
        string SaveFileDialog(FileDialogOption option);
        //分享存储器
        IShareStorageManager CreatShareStorageManager();
        #endregion

        #region Audio/Video Volume control

        IMixerVolumeController CreateMixerVolumeController();

        #endregion

        #region Uploading
        IList<IServicesInfo> GetAllServiceInfo();
        /// <summary>
        /// Both download and upload are void, so their outcome reaches the caller only through the
        /// track's handler.
        /// </summary>
        void DownloadServiceInfo(IDownloadTrack pTrack);
        void UploadFile(IUploadInfo info, IUploadTrack pTrack);
        [return: MarshalAs(UnmanagedType.U1)]
        bool PrepareUpload(string serviceId, string title, string info);
        [return: MarshalAs(UnmanagedType.U1)]
        bool CancelUploading();
        void ReleaseUploadObject();
        #endregion

        #region PMB
        [return: MarshalAs(UnmanagedType.U1)]
        bool PmbCheckAvailable();
        IPMBLabel GetLabelFromPMB();
        [return: MarshalAs(UnmanagedType.U1)]
        bool AddLabelToPMB(IPMBLabel parentLabel, string labelName, out IPMBLabel childLabel);
        [return: MarshalAs(UnmanagedType.U1)]
        bool RegisterFileToPMB(string filename, IList<IPMBLabel> labelList);
        IPMBInfo GetInfoFromPMB(string filename);
        #endregion

        #region VOFS

        [return: MarshalAs(UnmanagedType.U1)]
        bool CheckAdminGroupUser();
        [return: MarshalAs(UnmanagedType.U1)]
        bool StartVOFS2(string appName, [MarshalAs(UnmanagedType.U1)] bool isWindows7);
        void ReleaseVOFS();

        #endregion

        #region PostServerLog
        /// <summary>
        /// Overloads differ only in whether a string payload accompanies the UInt32 type code.
        /// </summary>
        void SubmitEventEntry(UInt32 type, string str);
        void SubmitEventEntry(UInt32 type);
        void SubmitEventTemplateEntry(UInt32 type, string templateFilePath);
        void SubmitSettingEntry(UInt32 type);
        #endregion

        #region BuBu 3D
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsRegisteredPath(string path);
        [return: MarshalAs(UnmanagedType.U1)]
        bool BuBuCalibration();
        #endregion

        #region Hardware Float Control
        /// <summary>
        /// Returns a UInt32, and the device queries below take the same kind of UInt32 device
        /// value.
        /// </summary>
        UInt32 GetAvailableStereo3DDevices();
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsDeviceInitialized(UInt32 device);
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsDeviceDisplayStateNormal(UInt32 device);
        [return: MarshalAs(UnmanagedType.U1)]
        bool IsDeviceConnected(UInt32 device);
        [return: MarshalAs(UnmanagedType.U1)]
        bool ChangeDisplaySettingFor3DPlay(UInt32 device);
        /// <summary>
        /// Unlike ChangeDisplaySettingFor3DPlay, the restore call takes no device argument.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool RestoreDisplaySettingFor3DPlay();
        #endregion
    } // IHelperFacade
}
