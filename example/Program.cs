/*
 * A demo that builds a DALI layout with a unicast lamp and a group-addressed hallway under the
 * root. It hooks console output to the root's change event and to the layout's selection event,
 * then selects the lamp. Finally it prints each node with its property rows, followed by a DMX
 * broadcast address and a Zigbee device address.
 */
using System;
using System.Data;

namespace NetworkLayout.Example
{
    /// <summary>
    /// Builds a small DALI network and prints what the library computes for it.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var layout = new NetworkLayout(ProtocolType.DALI);
            // The root raises NodeChanged for changes anywhere beneath it, so each of the two
            // AddNode calls below prints a line.
            layout.Root.NodeChanged += (sender, args) => Console.WriteLine("NodeChanged from " + sender);
            // This event fires only when the selection really changes. The layout starts with Root
            // selected, so selecting the lamp prints once.
            layout.SelectedNodeChanged += (sender, args) => Console.WriteLine("Selected: " + layout.SelectedNode);

            var lamp = new DeviceNode(ProtocolType.DALI) { Name = "Lamp", Version = "2.1" };
            lamp.Address = NetworkAddressFactory.Create(ProtocolType.DALI, AddressType.Unicast, "12");
            lamp.NodeInfo = new DaliNodeInfo
            {
                SupportedDaliVersionMajor = 2,
                SupportedDaliVersionMinor = 0,
                HardwareVersionMajor = 1,
                HardwareVersionMinor = 3,
                FirmwareRevision = 7,
                TwelveNumberedCode = new byte[] { 0x00, 0x12, 0x34, 0x56, 0x78, 0x9A },
            };
            var hallway = new DeviceNode(ProtocolType.DALI) { Name = "Hallway", Version = "1.0" };
            hallway.Address = NetworkAddressFactory.Create(ProtocolType.DALI, AddressType.Group, "3");
            // A minor version of 0xff makes the displayed DALI version just the major number, here
            // 1.
            hallway.NodeInfo = new DaliNodeInfo { SupportedDaliVersionMajor = 1, SupportedDaliVersionMinor = 0xff };

            layout.Root.AddNode(lamp);
            layout.Root.AddNode(hallway);
            layout.SelectedNode = lamp;

            foreach (var node in new NetworkNode[] { layout.Root, lamp, hallway })
            {
                Console.WriteLine();
                Console.WriteLine(node);
                // The rows list the node's own fields first, then its NodeInfo rows. The second
                // column of each row holds the value.
                foreach (DataRow row in node.GetProperties().Rows)
                {
                    Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
                }
            }

            Console.WriteLine();
            Console.WriteLine("DMX broadcast: " + NetworkAddressFactory.Create(ProtocolType.DMX, AddressType.Broadcast));
            // The device text is the long address in hex, while NetworkAddress prints the pan id
            // as "PanId: 0x1A62".
            var zigbee = new ZigbeeDeviceAddress(0x1A62, 0x00124B0001ABCDEF);
            Console.WriteLine("Zigbee device: " + zigbee + ", " + zigbee.NetworkAddress);
        }
    }
}
