/*
 * An interface without members, and an enum whose only value is default 0.
 */
namespace Qualeno.DataSource.PreviewData
{
    public interface IPreviewOperator
    {
    }

    public enum PreviewLevel
    {
    }
}
