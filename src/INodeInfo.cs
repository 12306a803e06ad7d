using System.Data;

namespace NetworkLayout
{
    /// <summary>
    /// Device details of a network node, shown as displayable values and a properties table
    /// </summary>
    public interface INodeInfo
    {
        bool PropertiesRead { get; set; }

        DataTable GetProperties();

        string GetDisplayableHardwareVersion();

        string GetDisplayableFirmwareVersion();

        string GetDisplayableTwelveNumberedCode();

        string GetDisplayableDeviceType();

        string GetDisplayableDeviceIdentifier();

        string GetDisplayableFirmwareReleaseLevel();
    }
}
