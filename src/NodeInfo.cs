using Utility;
using System;
using System.Data;

namespace NetworkLayout
{
    /// <summary>
    /// Base for device details; every GetDisplayable method falls back to
    /// Strings.DeviceInfoDefaultValue when its value is missing.
    /// </summary>
    public abstract class NodeInfo : INodeInfo
    {
        public bool PropertiesRead { get; set; }

        /// <summary>
        /// Gets or sets the firmware revision of the driver
        /// </summary>
        public int? FirmwareRevision { get; set; }

        /// <summary>
        /// Gets or sets the family type of the driver
        /// </summary>
        public int? FamilyType { get; set; }

        /// <summary>
        /// Gets or sets the Custom Data of the driver
        /// </summary>
        public byte[] TwelveNumberedCode { get; set; }

        /// <summary>
        /// Gets or sets the device's type
        /// </summary>
        public DeviceType DeviceType { get; set; }

        /// <summary>
        /// Gets or sets the device's device identifier
        /// </summary>
        public string DeviceIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the device's firmware release level
        /// </summary>
        public string FirmwareReleaseLevel { get; set; }

        /// <summary>
        /// HWoverwriteable implementation
        /// </summary>
        /// <returns></returns>
        public virtual string GetDisplayableHardwareVersion()
        {
            // Derived types override this to supply a hardware version; the base has none and
            // returns the default text.
            return Strings.DeviceInfoDefaultValue;
        }

        /// <summary>
        /// Gets the displayable firmware version of the device
        /// </summary>
        /// <returns></returns>
        public string GetDisplayableFirmwareVersion()
        {
            var result = Strings.DeviceInfoDefaultValue;
            // A null revision shows the default text; zero is a real value and shows as "0".
            if (FirmwareRevision != null) result = FirmwareRevision.ToString();

            return result;
        }

        /// <summary>
        /// Gets the displayable twelve digit number of the device
        /// </summary>
        /// <returns></returns>
        public string GetDisplayableTwelveNumberedCode()
        {
            var result = Strings.DeviceInfoDefaultValue;
            if (TwelveNumberedCode != null)
            {
                // A null array and an empty array both show the default text.
                if (TwelveNumberedCode.Length != 0)
                    result = TwelveNumberedCode.ParseByteArrayToHexString();
            }

            return result;
        }

        /// <summary>
        /// Gets the displayable device type of the device
        /// </summary>
        /// <returns></returns>
        public string GetDisplayableDeviceType()
        {
            // DeviceType values not defined in the enum, such as casts from raw device data, show
            // the default text instead of a number.
            if (Enum.IsDefined(typeof(DeviceType), DeviceType)) return Enum.GetName(typeof(DeviceType), DeviceType);
            return Strings.DeviceInfoDefaultValue;
        }

        /// <summary>
        /// Gets the displayable device identifier of the device
        /// </summary>
        /// <returns></returns>
        public string GetDisplayableDeviceIdentifier()
        {
            // An empty identifier counts as missing, but whitespace is returned as it is.
            if (string.IsNullOrEmpty(DeviceIdentifier)) return Strings.DeviceInfoDefaultValue;
            return DeviceIdentifier;
        }

        /// <summary>
        /// Gets the displayable firmware release level of the device
        /// </summary>
        /// <returns></returns>
        public string GetDisplayableFirmwareReleaseLevel()
        {
            // Unlike the identifier, a whitespace-only release level also shows the default text.
            if (string.IsNullOrWhiteSpace(FirmwareReleaseLevel)) return Strings.DeviceInfoDefaultValue;
            return FirmwareReleaseLevel;
        }
        /// <summary>
        /// Gets the Device Information parameters
        /// </summary>
        /// <returns></returns>
        public abstract DataTable GetProperties();
    }
}
