/*
 * Holds three settable strings for a file dialog: folder, filter, file name.
 */
namespace Qualeno.DataSource.ExportData
{
    public class FileDialogOption
    {
        public string InitialDirectory { get; set; }
        public string Filter { get; set; }
        public string FileName { get; set; }
    }
}
