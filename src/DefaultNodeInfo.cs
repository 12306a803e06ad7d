using System.Data;

namespace NetworkLayout
{
	/// <summary>
	/// class that handles default node info,
	/// instead of null reference,
	/// to offer some default behavior
	/// </summary>
	public class DefaultNodeInfo : INodeInfo
	{
		/// <summary>
		/// class constructor
		/// </summary>
		public DefaultNodeInfo()
		{
			// Starts as read because there is nothing to read, so callers waiting for properties
			// never wait on this placeholder.
			PropertiesRead = true;
		}

		/// <summary>
		/// gets and sets properties read
		/// </summary>
		public bool PropertiesRead { get; set; }

		/// <summary>
		/// gets properties table with all properties of node that are exposed
		/// </summary>
		/// <returns> all properties of node </returns>
		public DataTable GetProperties()
		{
			// Returns an empty table with no columns; merging it into another table adds no rows.
			return new DataTable();
		}

		/// <summary>
		/// gets displayable hardware version in string type
		/// </summary>
		/// <returns> displayable hardware version </returns>
		public string GetDisplayableHardwareVersion()
		{
			// Every displayable value in this placeholder reads as not applicable, so display code
			// needs no null checks.
			return Strings.NotApplicable;
		}

		/// <summary>
		/// gets displayable firmware version in string type
		/// </summary>
		/// <returns> displayable firmware version </returns>
		public string GetDisplayableFirmwareVersion()
		{
			return Strings.NotApplicable;
		}

		/// <summary>
		/// gets displayable twelve numbered code in string format
		/// </summary>
		/// <returns> displayable twelve numbered code </returns>
		public string GetDisplayableTwelveNumberedCode()
		{
			return Strings.NotApplicable;
		}

		/// <summary>
		/// gets displayable device type in string format
		/// </summary>
		/// <returns> displayable device type </returns>
		public string GetDisplayableDeviceType()
		{
			return Strings.NotApplicable;
		}

		/// <summary>
		/// gets displayable device identifier in string format
		/// </summary>
		/// <returns> displayable device identifier </returns>
		public string GetDisplayableDeviceIdentifier()
		{
			return Strings.NotApplicable;
		}

		/// <summary>
		/// gets displayable firmware release level of node in string type
		/// </summary>
		/// <returns> firmware release level of node </returns>
		public string GetDisplayableFirmwareReleaseLevel()
		{
			return Strings.NotApplicable;
		}
	}
}
