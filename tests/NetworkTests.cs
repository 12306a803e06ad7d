/*
 * Exercises the node tree. It covers the layout's initial root and its selection event, and change
 * notifications that rise from devices, groups, addresses and states up to the root and stop once
 * a child is removed. It also covers event suspension, copy construction that shares children but
 * not the lists holding them, device equality and identification flags, and the order of rows in a
 * node's property table.
 */
using System.Linq;
using Xunit;

namespace NetworkLayout.Tests
{
    public class NetworkTests
    {
        [Fact]
        public void LayoutStartsWithSelectedRootAndRaisesSelectionChangeOnlyOnRealChange()
        {
            var layout = new NetworkLayout(ProtocolType.DMX);
            var root = layout.Root;
            var raised = 0;
            layout.SelectedNodeChanged += (sender, args) => raised++;

            Assert.Equal(ProtocolType.DMX, root.Type);
            Assert.Equal("Network", root.Name);
            // A new layout selects its own root, so selecting the root again below must not count
            // as a change.
            Assert.Same(root, layout.SelectedNode);

            layout.SelectedNode = root;
            Assert.Equal(0, raised);

            var device = new DeviceNode(ProtocolType.DMX);
            root.AddNode(device);
            layout.SelectedNode = device;
            Assert.Equal(1, raised);
            Assert.Same(device, layout.SelectedNode);
            Assert.Same(root, layout.Root);
        }

        [Fact]
        public void ChangesAnywhereInTheTreeRaiseNodeChangedAtTheRoot()
        {
            var root = new NetworkLayout(ProtocolType.DALI).Root;
            var changes = 0;
            root.NodeChanged += (sender, args) => changes++;
            var device = new DeviceNode(ProtocolType.DALI);
            var group = new NetworkNode(ProtocolType.DALI);

            root.AddNode(device);
            root.AddGroup(group);
            // Adding the same node or group a second time is ignored. It creates no second entry
            // and raises no second NodeChanged, so the count is 2, not 4.
            root.AddNode(device);
            root.AddGroup(group);
            Assert.Equal(2, changes);
            Assert.Single(root.Nodes);
            Assert.Single(root.Groups);

            // Each of the next four edits reaches the root once, taking the count from 2 to 6.
            // They are assigning Address, a change inside the attached address, renaming the
            // group, and setting the device state.
            var address = new DaliAddress(1);
            device.Address = address;
            address.Address = 2;
            group.Name = "Kitchen";
            device.State = (NetworkState)1;
            Assert.Equal(6, changes);

            // Removing and clearing raise one event each, for 8 in total. After that the detached
            // device and group no longer report to the root, so renaming them adds nothing.
            root.RemoveNode(device);
            root.ClearGroups();
            device.Name = "Lamp";
            group.Name = "Hall";
            Assert.Equal(8, changes);
            Assert.False(root.HasNodes || root.HasGroups);
        }

        [Fact]
        public void SuspendedEventsAreDroppedAndResumeRaisesOne()
        {
            var node = new NetworkNode(ProtocolType.DALI);
            var changes = 0;
            node.NodeChanged += (sender, args) => changes++;

            // While events are suspended, edits raise nothing. ResumeEvents then raises one
            // NodeChanged rather than one per edit.
            node.SuspendEvents();
            node.Name = "Hall";
            node.AddNode(new NetworkNode(ProtocolType.DALI));
            Assert.Equal(0, changes);

            node.ResumeEvents();
            Assert.Equal(1, changes);
        }

        [Fact]
        public void CopyHasOwnListsOfTheSameNodes()
        {
            var source = new NetworkNode(ProtocolType.DALI) { Name = "Floor 1" };
            var child = new NetworkNode(ProtocolType.DALI);
            source.AddNode(child);
            source.Address = new DaliAddress(7);

            // The copy listens to the same child objects, so renaming the child reaches the copy's
            // subscribers. It shares the Address and NodeInfo references but has its own Nodes and
            // Groups lists, so adding to the copy leaves the source unchanged.
            var copy = new NetworkNode(source);
            var changes = 0;
            copy.NodeChanged += (sender, args) => changes++;
            child.Name = "Lamp";
            Assert.Equal(1, changes);
            Assert.Same(source.Address, copy.Address);
            copy.AddNode(new NetworkNode(ProtocolType.DALI));
            copy.AddGroup(new NetworkNode(ProtocolType.DALI));

            Assert.Single(source.Nodes);
            Assert.False(source.HasGroups);
            Assert.Same(child, copy.Nodes.First());
            Assert.Same(source.NodeInfo, copy.NodeInfo);
            // The copy's extra child and group do not break equality with the source. A different
            // protocol or a different name does.
            Assert.True(copy.IsEqual(source));
            Assert.False(copy.IsEqual(new NetworkNode(ProtocolType.DMX) { Name = "Floor 1" }));
            Assert.False(copy.IsEqual(new NetworkNode(ProtocolType.DALI) { Name = "Floor 2" }));
        }

        [Fact]
        public void DeviceDescribesItself()
        {
            var device = new DeviceNode(ProtocolType.DALI) { Name = "Lamp", Version = "2.1" };
            var changes = 0;
            device.NodeChanged += (sender, args) => changes++;

            Assert.Equal("Lamp - 2.1", device.ToString());
            device.Address = NetworkAddressFactory.Create(ProtocolType.DALI, AddressType.Unicast, "5");
            Assert.Equal("5 Lamp - 2.1", device.ToString());

            // Setting Version or DeviceType to the value it already has raises nothing, so the 1
            // counted so far comes from setting Address.
            device.Version = "2.1";
            device.DeviceType = device.DeviceType;
            Assert.Equal(1, changes);
            device.Version = "2.2";
            device.DeviceType = new System.Collections.Generic.List<DeviceType> { DeviceType.LedModule };
            Assert.Equal(3, changes);

            // Device equality also compares Version. A plain NetworkNode with the same name is not
            // equal to the device.
            var same = new DeviceNode(ProtocolType.DALI) { Name = "Lamp", Version = "2.2" };
            Assert.True(device.IsEqual(same));
            same.Version = "3.0";
            Assert.False(device.IsEqual(same));
            Assert.False(device.IsEqual(new NetworkNode(ProtocolType.DALI) { Name = "Lamp" }));

            // Identification counts as done only once both NameRead and VersionRead are set.
            device.NameRead = true;
            Assert.False(device.IsIdentificationDone);
            device.VersionRead = true;
            Assert.True(device.IsIdentificationDone);
        }

        [Fact]
        public void NodePropertiesListNodeRowsThenNodeInfoRows()
        {
            var layout = new NetworkLayout(ProtocolType.DALI);
            // The root has a single row holding its name. A device adds a version row, and the
            // rows of any attached NodeInfo follow.
            var rootRows = layout.Root.GetProperties().Rows;
            Assert.Single(rootRows);
            Assert.Equal("Network", rootRows[0][1]);

            var device = new DeviceNode(ProtocolType.DALI) { Name = "Lamp", Version = "2.1" };
            layout.Root.AddNode(device);
            Assert.Equal(2, device.GetProperties().Rows.Count);

            // With DaliNodeInfo attached, the unset DALI version shows N/A, the hardware version
            // shows 3.4, and the unset firmware and code show Unknown.
            device.NodeInfo = new DaliNodeInfo { HardwareVersionMajor = 3, HardwareVersionMinor = 4 };
            var rows = device.GetProperties().Rows;
            Assert.Equal(new object[] { "Lamp", "2.1", "N/A", "3.4", "Unknown", "Unknown" },
                rows.Cast<System.Data.DataRow>().Select(row => row[1]));
        }
    }
}
