namespace Qualeno.DataSource.ExportData
{
    public class FileDialogOption
    {
        public string InitialDirectory { get; set; }
        /// <summary>
        /// A wildcard pattern such as *.mp4.
        /// </summary>
        public string Filter { get; set; }
        /// <summary>
        /// The name that SaveFileDialog suggests.
        /// </summary>
        public string FileName { get; set; }
    }
}
