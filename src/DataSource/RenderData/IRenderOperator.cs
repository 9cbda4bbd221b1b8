/*
 * Declares an interface without members, usable only as a type.
 */
namespace Qualeno.DataSource.RenderData
{
    public interface IRenderOperator
    {
    }
}
