/*
 * Declares two interfaces without members, so they serve only as type markers.
 */
namespace Qualeno.DataSource.PMBData
{
    public interface IPMBLabel
    {
    }

    public interface IPMBInfo
    {
    }
}
