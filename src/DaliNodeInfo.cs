using System.Data;

namespace NetworkLayout
{
	/// <summary>
	/// class that represents DALI branch node info,
	/// and offers additional properties for DALI branch node info,
	/// can-eye will send message to DALI branch node controller to determine
	/// device supported DALI protocol version,
	/// if major version is 2, then message to retrieve device supported DALI version will be sent,
	/// this will not be on go, up coming protocol newer versions may not come up,
	/// so in case added in future new version that we detect, message should be sent,
	/// in that case additional changes are required, in this class most probably,
	/// and change in DALI-2A protocol implementation class
	/// </summary>
	public partial class DaliNodeInfo : NodeInfo
	{
		/// <summary>
		/// Used as the marker value for a version field the device does not implement.
		/// </summary>
		private const int NOT_IMPLEMENTED = 0xff;

		#region properties
		/// <summary>
		/// gets and sets DALI node subfamily/model type
		/// </summary>
		public int? SubFamilyType { get; set; }

		/// <summary>
		/// gets and sets major version number of DALI that device supports
		/// </summary>
		public int? SupportedDaliVersionMajor { get; set; }

		/// <summary>
		/// gets and sets minor version number of DALI that device supports
		/// </summary>
		public int? SupportedDaliVersionMinor { get; set; }

		/// <summary>
		/// gets and sets major hardware version number of device
		/// </summary>
		public int? HardwareVersionMajor { get; set; }

		/// <summary>
		/// gets and sets minor hardware version number of device
		/// </summary>
		public int? HardwareVersionMinor { get; set; }
		#endregion properties

		/// <summary>
		/// gets table form with node properties for displaying
		/// </summary>
		/// <returns> node properties </returns>
		public override DataTable GetProperties()
		{
			DataTable dt = new DataTable();

			dt.Columns.Add(Strings.Parameter, typeof(string));
			dt.Columns.Add(Strings.Value, typeof(string));

			// Row order here is the display order in the properties table.
			dt.Rows.Add(Strings.DaliVersion, GetDisplayableDaliVersion());
			dt.Rows.Add(Strings.HardwareVersion, GetDisplayableHardwareVersion());
			dt.Rows.Add(Strings.FirmwareVersion, GetDisplayableFirmwareVersion());

			// mind that this is just in order to be able to display full info,
			// in case we need to identify device, we return device identifier,
			if (TwelveNumberedCode != null)
			{
				dt.Rows.Add(Strings.TwelveNumberedCode, GetDisplayableTwelveNumberedCode());
			}
			else
			{
				dt.Rows.Add(Strings.DeviceIndentifier, GetDisplayableDeviceIdentifier());
			}

			return dt;
		}

		/// <summary>
		/// gets displayable DALI version in string type
		/// </summary>
		/// <returns> displayable DALI version </returns>
		public string GetDisplayableDaliVersion()
		{
			if (!SupportedDaliVersionMajor.HasValue || SupportedDaliVersionMajor == NOT_IMPLEMENTED)
			{
				return Strings.NotApplicable;
			}
			// The minor version is asked only of some devices; without it the major shows alone.
			if (!SupportedDaliVersionMinor.HasValue || SupportedDaliVersionMinor == NOT_IMPLEMENTED)
			{
				return SupportedDaliVersionMajor.ToString();
			}
			return SupportedDaliVersionMajor + Strings.Dot + SupportedDaliVersionMinor;
		}

		/// <summary>
		/// gets displayable hardware version in string type
		/// </summary>
		/// <returns> displayable hardware version </returns>
		public override string GetDisplayableHardwareVersion()
		{
			// Both parts are required; a major without a minor still shows as not applicable.
			if (!HardwareVersionMajor.HasValue || !HardwareVersionMinor.HasValue)
			{
				return Strings.NotApplicable;
			}
			// Major 2 and minor 1 show as 2, the dot text, then 1.
			return HardwareVersionMajor + Strings.Dot + HardwareVersionMinor;
		}
	}
}
