using System.Data;
using System.Globalization;

namespace NetworkLayout
{
	/// <summary>
	/// class that handles info for ArtNet node
	/// </summary>
	public class ArtNetNodeInfo : NodeInfo
	{
		#region properties

		/// <summary>
		/// ip address of controller
		/// </summary>
		public string ControllerIpAddress { get; set; }

		/// <summary>
		/// port of controller
		/// </summary>
		public ushort ControllerPort { get; set; }

		/// <summary>
		/// DMX universe for this node
		/// </summary>
		public int Universe { get; set; }

		/// <summary>
		/// shows firmware revision
		/// </summary>
		public int? Revision { get; set; }

		/// <summary>
		/// patch byte is the lower byte of the DMX512 universe
		/// </summary>
		public byte? PatchNumber { get; set; }

		/// <summary>
		/// starting DMX address from which point node data,
		/// to be sent in universe, starts
		/// </summary>
		public int? DmxAddress { get; set; }

		#endregion properties

		/// <summary>
		/// gets table form with node properties for displaying
		/// </summary>
		/// <returns> node properties </returns>
		public override DataTable GetProperties()
		{
			DataTable dt = new DataTable();

			// Both columns are typed string, so the non-string port and universe values added
			// below are converted to text when each row is added.
			dt.Columns.Add(Strings.Parameter, typeof(string));
			dt.Columns.Add(Strings.Value, typeof(string));

			// Row order here is the display order; nullable values show as not applicable instead
			// of an empty cell.
			dt.Rows.Add(Strings.Revision, GetDisplayableRevision());
			dt.Rows.Add(Strings.PatchNumber, GetDisplayablePatch());
			dt.Rows.Add(Strings.DMXAddress, GetDisplayableDmxAddress());
			dt.Rows.Add(Strings.DeviceType, GetDisplayableDeviceType());
			dt.Rows.Add(Strings.TwelveNumberedCode, GetDisplayableTwelveNumberedCode());
			dt.Rows.Add(Strings.UDPPort, ControllerPort);
			dt.Rows.Add(Strings.IPAddress, ControllerIpAddress);
			dt.Rows.Add(Strings.Universe, Universe);
			return dt;
		}

		#region private
		/// <summary>
		/// return property value which needs to be displayed,
		///  value is returned as string data type
		/// </summary>
		/// <returns> property value </returns>
		private object GetDisplayablePatch()
		{
			if (PatchNumber != null)
			{
				if (PatchNumber.HasValue)
				{
					// Invariant culture keeps the number text the same on every regional setting
					// of the machine.
					return PatchNumber.Value.ToString(CultureInfo.InvariantCulture);
				}
			}
			// Reached when PatchNumber is null, so a missing patch reads as not applicable rather
			// than empty.
			return Strings.NotApplicable;
		}

		/// <summary>
		/// return property value which needs to be displayed,
		///  value is returned as string data type
		/// </summary>
		/// <returns> property value </returns>
		private object GetDisplayableRevision()
		{
			if (Revision != null)
			{
				if (Revision.HasValue)
				{
					// Revision 12 shows as "12" whatever the current culture is.
					return Revision.Value.ToString(CultureInfo.InvariantCulture);
				}
			}
			return Strings.NotApplicable;
		}

		/// <summary>
		/// return property value which needs to be displayed,
		///  value is returned as string data type
		/// </summary>
		/// <returns> property value </returns>
		private object GetDisplayableDmxAddress()
		{
			if (DmxAddress != null)
			{
				if (DmxAddress.HasValue)
				{
					// A DMX address of 1 shows as "1"; a null address falls through to not
					// applicable.
					return DmxAddress.Value.ToString(CultureInfo.InvariantCulture);
				}
			}
			return Strings.NotApplicable;
		}
		#endregion private
	}
}
