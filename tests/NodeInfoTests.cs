/*
 * Checks node-info types through their property tables and their displayable values. It covers the
 * row order and text for DALI and Art-Net, and how NFC rows merge under a node's two columns. It
 * also covers the Zigbee and default infos that have no rows, and the fallback texts Unknown and
 * N/A for missing or invalid data.
 */
using System.Data;
using System.Linq;
using Xunit;

namespace NetworkLayout.Tests
{
    public class NodeInfoTests
    {
        /// <summary>
        /// Collects the second column of every row, in row order.
        /// </summary>
        private static object[] Values(DataTable table)
        {
            return table.Rows.Cast<DataRow>().Select(row => row[1]).ToArray();
        }

        [Fact]
        public void DaliNodeInfoShowsVersionsThenCodeOrIdentifier()
        {
            var info = new DaliNodeInfo
            {
                SupportedDaliVersionMajor = 2,
                SupportedDaliVersionMinor = 1,
                HardwareVersionMajor = 3,
                FirmwareRevision = 7,
                DeviceIdentifier = "D-17",
            };
            // Without a minor hardware version the hardware row shows N/A. Without a
            // twelve-numbered code the last row shows the identifier instead, and once a code is
            // set it shows the code as upper-case hex.
            Assert.Equal(new object[] { "2.1", "N/A", "7", "D-17" }, Values(info.GetProperties()));

            info.HardwareVersionMinor = 4;
            info.TwelveNumberedCode = new byte[] { 0x01, 0xAB, 0x00, 0x10, 0xFF, 0x2C };
            Assert.Equal(new object[] { "2.1", "3.4", "7", "01AB0010FF2C" }, Values(info.GetProperties()));

            // A minor of 0xff drops the minor part, so 2.1 becomes 2, and a major of 0xff turns
            // the whole version into N/A.
            info.SupportedDaliVersionMinor = 0xff;
            Assert.Equal("2", info.GetDisplayableDaliVersion());
            info.SupportedDaliVersionMajor = 0xff;
            Assert.Equal("N/A", info.GetDisplayableDaliVersion());
        }

        [Fact]
        public void ArtNetNodeInfoShowsItsRows()
        {
            var info = new ArtNetNodeInfo
            {
                Revision = 12,
                PatchNumber = 3,
                DeviceType = DeviceType.ColourControl,
                ControllerPort = 6454,
                ControllerIpAddress = "127.0.0.1",
                Universe = 4,
            };
            // Unset fields show N/A or Unknown, and the device type appears under its enum name.
            Assert.Equal(new object[] { "12", "3", "N/A", "ColourControl", "Unknown", "6454", "127.0.0.1", "4" },
                Values(info.GetProperties()));
        }

        [Fact]
        public void NfcRowsLineUpUnderTheNodeColumnsAndZigbeeTableIsEmpty()
        {
            var node = new NetworkNode(ProtocolType.DALI)
            {
                Name = "Tag",
                NodeInfo = new NfcNodeInfo { TwelveNumberedCode = new byte[] { 0xA0, 0x0B }, FirmwareRevision = 5, DeviceIdentifier = "N-1" },
            };
            var table = node.GetProperties();
            // NFC rows go into the node's two-column table after the name row: code in hex, device
            // type (default FluorescentLamp), firmware, then identifier.
            Assert.Equal(2, table.Columns.Count);
            Assert.Equal(new object[] { "Tag", "A00B", "FluorescentLamp", "5", "N-1" }, Values(table));

            var zigbee = new ZigbeeNodeInfo();
            // Zigbee info counts as already read and has columns but no rows.
            Assert.True(zigbee.PropertiesRead);
            Assert.Equal(2, zigbee.GetProperties().Columns.Count);
            Assert.Empty(zigbee.GetProperties().Rows);
        }

        [Fact]
        public void NodeInfoDisplayableValuesFallBackToDefaultText()
        {
            var info = new DaliNodeInfo
            {
                FirmwareRevision = 0,
                DeviceType = (DeviceType)42,
                DeviceIdentifier = " ",
                FirmwareReleaseLevel = " ",
                TwelveNumberedCode = new byte[0],
            };
            // A firmware revision of zero still prints 0, and an undefined enum value prints
            // Unknown. A blank identifier is kept as is, while a blank release level falls back to
            // Unknown, as does an empty code array.
            Assert.Equal("0", info.GetDisplayableFirmwareVersion());
            Assert.Equal("Unknown", info.GetDisplayableDeviceType());
            Assert.Equal(" ", info.GetDisplayableDeviceIdentifier());
            Assert.Equal("Unknown", info.GetDisplayableFirmwareReleaseLevel());
            Assert.Equal("Unknown", info.GetDisplayableTwelveNumberedCode());
            info.FirmwareReleaseLevel = "B";
            Assert.Equal("B", info.GetDisplayableFirmwareReleaseLevel());

            // DefaultNodeInfo counts as read, has no property rows, and answers N/A for every
            // displayable value.
            INodeInfo placeholder = new DefaultNodeInfo();
            Assert.True(placeholder.PropertiesRead);
            Assert.Equal(0, placeholder.GetProperties().Rows.Count);
            Assert.All(new[]
            {
                placeholder.GetDisplayableHardwareVersion(), placeholder.GetDisplayableFirmwareVersion(),
                placeholder.GetDisplayableTwelveNumberedCode(), placeholder.GetDisplayableDeviceType(),
                placeholder.GetDisplayableDeviceIdentifier(), placeholder.GetDisplayableFirmwareReleaseLevel(),
            }, value => Assert.Equal("N/A", value));
        }
    }
}
