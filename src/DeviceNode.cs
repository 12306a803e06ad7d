using System;
using System.Collections.Generic;
using System.Data;

namespace NetworkLayout
{
	/// <summary>
	/// class which represents a device within a controller network
	/// </summary>
	public class DeviceNode : NetworkNode
	{
		#region fields
		/// <summary>
		/// Starts as an empty list, so DeviceType is never null unless a caller assigns null.
		/// </summary>
		private List<DeviceType> _deviceType = new List<DeviceType>();
		private string _version = string.Empty;
		#endregion fields

		#region constructor
		/// <summary>
		/// class constructor
		/// </summary>
		/// <param name="type"> communication protocol that device uses </param>
		public DeviceNode(ProtocolType type)
			: base(type)
		{
		}
		#endregion constructor

		#region properties

		/// <summary>
		/// determines whether device is commissioned or not
		/// </summary>
		public bool IsCommissioned { get; set; }

		/// <summary>
		/// determines whether device is in update mode or not
		/// </summary>
		public bool IsInUpdateMode { get; set; }

		/// <summary>
		/// gets and sets whether device name is read or not
		/// </summary>
		public bool NameRead { get; set; }

		/// <summary>
		/// gets and sets whether device version is read or not
		/// </summary>
		public bool VersionRead { get; set; }

		/// <summary>
		/// gets and sets whether device update status is read or not
		/// </summary>
		public bool UpdateStatusRead { get; set; }

		/// <summary>
		/// determines whether identification of device is done
		///  or not
		/// </summary>
		public bool IsIdentificationDone
		{
			get
			{
				if (NameRead)
				{
					// Identification needs both the name and the version to have been read; the
					// update status is not part of it.
					return VersionRead;
				}

				return false;
			}
		}

		/// <summary>
		/// gets and sets whether device is virtual or not
		/// </summary>
		public bool IsVirtualDevice { get; set; }

		/// <summary>
		/// gets and sets family type
		/// </summary>
		public int? FamilyType { get; set; }

		/// <summary>
		/// gets and sets device type
		/// </summary>
		public List<DeviceType> DeviceType
		{
			get
			{
				return _deviceType;
			}
			set
			{
				// Compares list references, not contents, so editing the current list in place
				// raises no change event.
				if (_deviceType != value)
				{
					_deviceType = value;
					InvokeNodeChangedEvent();
				}
			}
		}

		/// <summary>
		/// gets and sets device version
		/// </summary>
		public string Version
		{
			get
			{
				return _version;
			}
			set
			{
				// An ordinal string comparison; assigning an equal version text raises no change
				// event.
				if (_version != value)
				{
					_version = value;
					InvokeNodeChangedEvent();
				}
			}
		}

		/// <summary>
		/// gets and sets IsInitialized flag,
		/// flag says whether controller is reset after loading of
		/// device layout, or not
		/// At the beginning it is set to false so, initialization is not done yet,
		/// when we call Reset of controller and load layout which contains
		/// physical and virtual nodes, after ResetCompleted event is received,
		/// IsInitialized will be set to true, virtual and physical nodes will be removed,
		/// can-eye then listens for StationAdded events and adds back virtual nodes
		/// and physical nodes only if it is from controller,
		/// it avoids  removing of bus nodes or station nodes and also it avoids removing nodes
		/// before network is actually operational
		/// </summary>
		public bool IsInitialized { get; set; }
		#endregion properties

		#region methods

		/// <summary>
		/// extends ToString method for additional info,
		/// it gives node in form [address] [node name] - [device version],
		/// for nodes without address it gives name in form [node name] - [device version]
		/// </summary>
		/// <returns> extended string representation of node </returns>
		public override string ToString()
		{
			// Devices without an address leave out the address prefix, giving a name and version
			// only.
			if (Address is NullAddress)
			{
				return Name + Strings.Minus + Version;
			}

			return Address + Strings.Space + Name + Strings.Minus + Version;
		}

		/// <summary>
		/// checks whether two devices are equal or not
		/// </summary>
		/// <param name="node"> other device node in general network node type </param>
		/// <returns> true if nodes are equal, false otherwise </returns>
		public override bool IsEqual(NetworkNode node)
		{
			// Equality needs matching protocol type, name and version; the address is not
			// compared.
			if (node.Type == Type)
			{
				if (node.Name != Name)
				{
					return false;
				}

				// A node of the same type that is not a DeviceNode has no version to compare, so
				// it counts as different.
				var otherNode = node as DeviceNode;
				if (otherNode == null)
				{
					return false;
				}

				return otherNode.Version == _version;
			}

			return false;
		}

		/// <summary>
		/// gets table form with node properties for displaying
		/// </summary>
		/// <returns> node properties </returns>
		public override DataTable GetProperties()
		{
			DataTable dt = new DataTable();

			dt.Columns.Add(Strings.Parameter, typeof(string));
			dt.Columns.Add(Strings.Value, typeof(string));

			// The device type row is filled with the node Name.
			dt.Rows.Add(Strings.DeviceType, Name);

			dt.Rows.Add(Strings.Version, Version);
			// Merge appends the node info rows after the name and version rows; columns with
			// matching names line up, so the placeholder info adds nothing.
			dt.Merge(NodeInfo.GetProperties());
			return dt;
		}
		#endregion methods
	}
}
