/*
 * Addresses a Zigbee zone by its zone number within a PAN, and wraps the PAN ID in a
 * ZigbeeNetworkAddress built at construction. Ordering and text output use only ZoneId, so two
 * zones in different PANs or of different group types sort and print alike.
 */
using System;

namespace NetworkLayout
{
    public class ZigbeeZoneAddress : NetworkAddress
    {
        public ZigbeeZoneAddress(ulong panId, ushort zoneId, GroupType type)
        {
            ZoneId = zoneId;
            NetworkAddress = new ZigbeeNetworkAddress(panId);
            Type = type;
        }

        public ushort ZoneId { get; set; }

        public GroupType Type { get; set; }

        public ZigbeeNetworkAddress NetworkAddress { get; private set; }

        public override string ToString()
        {
            return string.Format("ZoneId:{0}", ZoneId);
        }

        public override int CompareTo(object obj)
        {
            var other = obj as ZigbeeZoneAddress;
            if (other != null)
            {
                if (ZoneId < other.ZoneId)
                {
                    return -1;
                }
                else if (ZoneId > other.ZoneId)
                {
                    return 1;
                }

                return 0;
            }

            // Any object that is not a ZigbeeZoneAddress, null included, compares as equal to this
            // one rather than throwing.
            return 0;
        }
    }
}
