/*
 * Checks the address types and how the factory maps a protocol and address kind to a concrete
 * address object, including the inputs it rejects. For DALI, DMX, Zigbee and null addresses it
 * checks the text form, value equality with matching hash codes, and ordering in which broadcast
 * sorts before a unicast address. It also checks that change events fire only when the stored
 * value actually differs.
 */
using System;
using System.ComponentModel;
using Xunit;

namespace NetworkLayout.Tests
{
    public class AddressTests
    {
        [Fact]
        public void FactoryCreatesAddressesByProtocol()
        {
            // A group address shows its own number in its text but stores a different value, 67
            // for group 3, so Address and ToString are checked separately.
            var group = (DaliAddress)NetworkAddressFactory.Create(ProtocolType.DALI, AddressType.Group, "3");
            Assert.Equal(67, group.Address);
            Assert.Equal("Group 3", group.ToString());
            Assert.True(NetworkAddressFactory.Create(ProtocolType.DALI, AddressType.Broadcast).IsBroadcastAddress);
            // DALI broadcast is the value 0xff. Setting that same value later through the Address
            // property also makes IsBroadcastAddress true.
            Assert.Equal(0xff, ((DaliAddress)NetworkAddressFactory.Create(ProtocolType.DALI, AddressType.Broadcast)).Address);
            Assert.Equal(12, ((DaliAddress)NetworkAddressFactory.Create(ProtocolType.DALI, AddressType.Unicast, "12")).Address);
            Assert.Equal(0, ((DaliAddress)NetworkAddressFactory.Create(ProtocolType.DALI, AddressType.Unicast, "")).Address);
            Assert.True(NetworkAddressFactory.Create(ProtocolType.DMX, AddressType.Broadcast).IsBroadcastAddress);
        }

        [Fact]
        public void FactoryRejectsWhatItCannotCreate()
        {
            // DMX offers a broadcast address but no unicast one. An out-of-range protocol such as
            // 9 fails with the same exception type, while non-numeric DALI text fails with
            // FormatException from parsing.
            Assert.Throws<InvalidEnumArgumentException>(() => NetworkAddressFactory.Create(ProtocolType.DMX, AddressType.Unicast));
            Assert.Throws<FormatException>(() => NetworkAddressFactory.Create(ProtocolType.DALI, AddressType.Unicast, "lamp"));
            Assert.Throws<InvalidEnumArgumentException>(() => NetworkAddressFactory.Create((ProtocolType)9, AddressType.Broadcast));
        }

        [Fact]
        public void DaliAddressTextEqualityAndOrder()
        {
            var address = new DaliAddress(12);
            var changes = 0;
            address.AddressChanged += (sender, args) => changes++;

            Assert.Equal("12", address.ToString());
            // A DaliAddress built straight from a number prints that number as digits, 80
            // included, with no Group prefix.
            Assert.Equal("80", new DaliAddress(80).ToString());
            Assert.Equal("Broadcast", DaliAddress.BroadCastAddress.ToString());
            Assert.True(address.Equals(new DaliAddress(12)));
            Assert.Equal(new DaliAddress(12).GetHashCode(), address.GetHashCode());
            Assert.False(address.Equals(new DaliAddress(13)));
            // Broadcast orders before address 12: CompareTo returns 1 from the unicast side and -1
            // from the broadcast side. Among unicast addresses, 12 sorts before 13.
            Assert.Equal(1, address.CompareTo(DaliAddress.BroadCastAddress));
            Assert.Equal(-1, DaliAddress.BroadCastAddress.CompareTo(address));
            Assert.Equal(-1, address.CompareTo(new DaliAddress(13)));

            // Assigning the value the address already holds raises no AddressChanged, so only the
            // switch from 12 to 0xff counts.
            address.Address = 12;
            Assert.Equal(0, changes);
            address.Address = 0xff;
            Assert.Equal(1, changes);
            Assert.True(address.IsBroadcastAddress);
        }

        [Fact]
        public void DmxAddressValidatesAndOrders()
        {
            var address = new DMXAddress("00:1A:2B:3C:4D:5E");
            var changes = 0;
            address.AddressChanged += (sender, args) => changes++;

            Assert.Equal("00:1A:2B:3C:4D:5E", address.ToString());
            Assert.Equal("Broadcast", DMXAddress.BroadCastAddress.ToString());
            Assert.True(address.Equals(new DMXAddress("00:1A:2B:3C:4D:5E")));
            Assert.Equal(new DMXAddress("00:1A:2B:3C:4D:5E").GetHashCode(), address.GetHashCode());
            Assert.Equal(1, address.CompareTo(DMXAddress.BroadCastAddress));
            Assert.Equal(-1, DMXAddress.BroadCastAddress.CompareTo(address));
            Assert.Equal(-1, address.CompareTo(new DMXAddress("00:1A:2B:3C:4D:5F")));

            // Five octets, or an octet that is not hex, throw ArgumentException. A failed
            // assignment leaves the previous address in place.
            Assert.Throws<ArgumentException>(() => new DMXAddress("00:1A:2B:3C:4D"));
            Assert.Throws<ArgumentException>(() => address.Address = "00:1A:2B:3C:4D:XY");
            Assert.Equal("00:1A:2B:3C:4D:5E", address.Address);

            address.Address = "00:1A:2B:3C:4D:5E";
            Assert.Equal(0, changes);
            // All-FF octets form the DMX broadcast, so this assignment raises the one change and
            // also turns IsBroadcastAddress on.
            address.Address = "FF:FF:FF:FF:FF:FF";
            Assert.Equal(1, changes);
            Assert.True(address.IsBroadcastAddress);
        }

        [Fact]
        public void ZigbeeAndNullAddresses()
        {
            var device = new ZigbeeDeviceAddress(0x1A62, 0xABCD);
            // The text shows only the long address in hex. The pan id is left out of the text, yet
            // it takes part in equality.
            Assert.Equal("ABCD", device.ToString());
            Assert.True(device.Equals(new ZigbeeDeviceAddress(0x1A62, 0xABCD)));
            Assert.False(device.Equals(new ZigbeeDeviceAddress(0x1A63, 0xABCD)));
            Assert.Equal(-1, device.CompareTo(new ZigbeeDeviceAddress(0x1A62, 0xABCE)));
            Assert.Equal("PanId: 0x1A62", device.NetworkAddress.ToString());

            // Zones compare by zone id, so 5 sorts after 4. Rooms order by their first argument
            // before the rest, so (1,9,9) sorts before (2,0,0).
            var zone = new ZigbeeZoneAddress(0x1A62, 5, default(GroupType));
            Assert.Equal("ZoneId:5", zone.ToString());
            Assert.Equal(1, zone.CompareTo(new ZigbeeZoneAddress(0x1A62, 4, default(GroupType))));
            Assert.Equal(-1, new ZigbeeRoomAddress(1, 9, 9).CompareTo(new ZigbeeRoomAddress(2, 0, 0)));

            // A NullAddress prints as nothing and compares as 0 against a Zigbee device address.
            Assert.Equal(string.Empty, new NullAddress().ToString());
            Assert.Equal(0, new NullAddress().CompareTo(device));
        }
    }
}
