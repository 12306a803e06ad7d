using System.Globalization;

namespace NetworkLayout
{
	/// <summary>
	/// class to hold DALI address
	/// meant to be used for controllers with device list
	/// </summary>
	public class DaliAddress : NetworkAddress
	{
		/// <summary>
		/// Starts at the broadcast value, but every constructor assigns it, so this initial value
		/// is replaced on creation.
		/// </summary>
		private byte _shortAddress = BROADCAST_ADDRESS;
		private const byte BROADCAST_ADDRESS = 0xff;

		/// <summary>
		/// class constructor
		/// </summary>
		/// <param name="shortAddress"> DALI device short address </param>
		public DaliAddress(byte shortAddress)
		{
			// The constructor sets the field directly, so it raises no change notification.
			_shortAddress = shortAddress;
			IsBroadcastAddress = _shortAddress == BROADCAST_ADDRESS;
		}

		/// <summary>
		/// gets DALI broadcast address
		/// </summary>
		public static DaliAddress BroadCastAddress
		{
			get
			{
				// A new instance on each call, so callers may change its Address without affecting
				// other users.
				return new DaliAddress(BROADCAST_ADDRESS);
			}
		}

		/// <summary>
		/// gets DALI group address offset, mind that this is not address you can use,
		/// because addresses 64-79 are from 0-15 group address
		/// what you need to do, if you would like to create new DALI address which represents group is
		/// DaliAddress groupAddress = new DaliAddress((byte)(DaliAddress.GroupAddressOffset.Address + number_of_group_address));
		/// </summary>
		public static DaliAddress GroupAddressOffset
		{
			get
			{
				// Group n is built as 64 + n, so group 3 is short address 67.
				return new DaliAddress(64);
			}
		}

		/// <summary>
		/// gets and sets DALI device short address
		/// </summary>
		public byte Address
		{
			get
			{
				return _shortAddress;
			}

			set
			{
				// Assigning the same value is ignored, so no change notification is raised for it.
				if (_shortAddress != value)
				{
					_shortAddress = value;
					// IsBroadcastAddress must be updated before the notification so listeners see
					// the new state.
					IsBroadcastAddress = _shortAddress == BROADCAST_ADDRESS;
					InvokeAddressChanged();
				}
			}
		}

		/// <summary>
		/// returns string representation of DaliAddress instance
		/// </summary>
		/// <returns> Address property of instance </returns>
		public override string ToString()
		{
			if (_shortAddress == BROADCAST_ADDRESS)
			{
				// 0xff is the broadcast address and shows as the broadcast text.
				return Strings.Broadcast;
			}

			if (_shortAddress > 63 && _shortAddress < 80)
			{
				// Addresses 64-79 are groups 0-15; for example 67 shows as the group text
				// followed by 3.
				return Strings.GroupAddress + (_shortAddress - 64);
			}

			return Address.ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// checks whether two instances of DALi address are equal or not
		/// </summary>
		/// <param name="obj"> other object, instance of same class </param>
		/// <returns> true if address properties of both objects are equal </returns>
		public override bool Equals(object obj)
		{
			DaliAddress addr = obj as DaliAddress;
			// Only other DaliAddress objects can be equal; any other type or null gives false.
			return addr != null ? addr.Address == _shortAddress : false;
		}

		/// <summary>
		/// gets hash code for address instance
		/// </summary>
		/// <returns> hash code for this object as signed integer </returns>
		public override int GetHashCode()
		{
			int hashCode = 14041;
			// Uses only Address, so addresses that are equal under Equals also get equal hash
			// codes.
			hashCode = hashCode * 37522 + Address;
			return hashCode;
		}

		/// <summary>
		/// compares two DALI addresses (mind on broadcast address)
		/// </summary>
		/// <param name="obj"> other DALI address object </param>
		/// <returns> 1 if this instance is greater than given address, -1 if less than, 0 if equal </returns>
		public override int CompareTo(object obj)
		{
			DaliAddress addr = obj as DaliAddress;
			if (addr == null)
			{
				// A null or non-DALI object compares as equal rather than throwing.
				return 0;
			}

			if (_shortAddress == addr.Address)
			{
				return 0;
			}

			// Broadcast sorts before every other address, so lists of addresses start with broadcast.
			if (addr.Address == BROADCAST_ADDRESS)
			{
				return 1;
			}

			if (_shortAddress == BROADCAST_ADDRESS)
			{
				return -1;
			}

			if (_shortAddress < addr.Address)
			{
				return -1;
			}

			if (_shortAddress > addr.Address)
			{
				return 1;
			}

			return 0;
		}
	}
}
