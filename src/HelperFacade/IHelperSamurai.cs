/*
 * Describes the exchange object passed to GetDataFromSamurai and the item it yields. The item
 * serves string properties looked up by xPath and thumbnail images, with or without a requested
 * size.
 */
using Qualeno.DataSource.ProjectData;

namespace Qualeno.HelperFacade
{
    public interface IHelperSamurai
    {
        SamuraiCheck SamuraiCheckType { get; }
        ISamuraiItem Item { get; set; }
        string FilePath { get; set; }
        samurai_state State { get; set; }
        Material_type SamuraiFileType { get; }
    } // IHelperSamurai

    public interface ISamuraiItem
    {
        string ObtainProperty(
            string xPath,
            string Param,
            FLAG_PROPERTY_PATH lPropertyFlags
        );
        string FilePath { get; }
        IThumbnailImage ObtainImage(string Param, uint uWidth, uint uHeight);
        IThumbnailImage ObtainImage(string Param);
    }
    public enum SamuraiCheck
    {
        CheckOnLine,
        GetSamuraiItem
    }

    /// <summary>
    /// Passed as lPropertyFlags to ObtainProperty.
    /// </summary>
    public enum FLAG_PROPERTY_PATH
    {
        UNIQUE = 0,
        MULTIPLE = 1
    }

    /// <summary>
    /// FAILED is zero, so a default-initialised samurai_state reads as FAILED, not WAIT.
    /// </summary>
    public enum samurai_state
    {
        FAILED = 0x00000000,
        WAIT = 0x00000001,
        FINISH = 0x00000002,
    }   

    /// <summary>
    /// UnKnown is -1, apart from the zero-based values, so a default Material_type is STILL, not
    /// UnKnown.
    /// </summary>
    public enum Material_type
    {
        UnKnown = -1,
        STILL = 0,
        ANIMATE = 1
    }
}
