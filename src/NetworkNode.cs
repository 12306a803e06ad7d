/*
 * Models one node of a network tree: a protocol type, name, state, support status, address and
 * info object, plus two child lists, sub-nodes and groups. Property changes, list edits, address
 * changes and child changes raise NodeChanged, so a change in a child can climb up to every
 * ancestor holding it. Children are subscribed when added and unsubscribed when removed or
 * cleared. SuspendEvents and ResumeEvents bracket bulk edits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace NetworkLayout
{
  public class NetworkNode
  {
    private readonly ProtocolType _type;
    private readonly List<NetworkNode> _nodes = new List<NetworkNode>();
    private readonly List<NetworkNode> _groups = new List<NetworkNode>();
    private string _name = string.Empty;
    private NetworkState _state;
    private SupportStatus _supportStatus;
    /// <summary>
    /// Starts as a NullAddress, and the setter rejects null, so the field never holds null.
    /// </summary>
    private NetworkAddress _address = new NullAddress();
    /// <summary>
    /// While false, notifications are dropped, not queued.
    /// </summary>
    private bool _fireEvents = true;

    public NetworkNode(ProtocolType type)
    {
      _type = type;
      NodeInfo = new DefaultNodeInfo();
    }

    /// <summary>
    /// The sub-node and group lists are new lists, so adding to or removing from this node leaves
    /// the source's lists unchanged. The listed nodes and the address themselves are shared, and
    /// their changes raise NodeChanged on the copy too.
    /// </summary>
    public NetworkNode(NetworkNode node)
    {
      _type = node.Type;
      SupportsMemoryBanks = node.SupportsMemoryBanks;
      SupportsSubMemoryBanks = node.SupportsSubMemoryBanks;
      MemorybankType = node.MemorybankType;
      NodeInfo = node.NodeInfo;
      _nodes = new List<NetworkNode>(node.Nodes);
      _groups = new List<NetworkNode>(node.Groups);
      foreach (var networkNode in _nodes.Concat(_groups))
      {
        networkNode.NodeChanged += SubNodeOnNodeChanged;
      }
      _name = node.Name;
      _state = node.State;
      _supportStatus = node.SupportStatus;
      // Goes through the setter so the copy subscribes to the address; nobody can have subscribed
      // to NodeChanged yet, so nothing is raised.
      Address = node.Address;
    }

    public event EventHandler NodeChanged;

    public ProtocolType Type { get { return _type;}}
    public bool SupportsMemoryBanks { get; set; }
    public bool SupportsSubMemoryBanks { get; set; }
    public MemorybankType MemorybankType { get; set; }

    public NetworkAddress Address
    {
      get { return _address; }
      set
      {
        if (value == null) throw new ArgumentNullException("Value");
        if (_address != value)
        {
          // Detaching keeps a replaced address from still raising this node's event.
          if(_address != null) _address.AddressChanged -= AddressOnAddressChanged;
          _address = value;
          _address.AddressChanged += AddressOnAddressChanged;
          InvokeNodeChangedEvent();
        }
      }
    }

    private void AddressOnAddressChanged(object sender, EventArgs eventArgs)
    {
      InvokeNodeChangedEvent();
    }

    public INodeInfo NodeInfo { get; set; }

    public NetworkState State
    {
      get { return _state; }
      set
      {
        if (_state != value)
        {
          _state = value;
          InvokeNodeChangedEvent();
        }
      }
    }

    public SupportStatus SupportStatus
    {
      get { return _supportStatus;}
      set
      {
        // Unlike Name and State, raises NodeChanged even when the same status is assigned again.
        _supportStatus = value;
        InvokeNodeChangedEvent();
      }
    }

    public string Name
    {
      get { return _name; }
      set
      {
        if (_name != value)
        {
          _name = value;
          InvokeNodeChangedEvent();
        }
      }
    }

    public bool HasGroups { get{return _groups.Count > 0;} }
    public bool HasNodes { get { return _nodes.Count > 0; } }
    /// <summary>
    /// Nodes is a read-only live view, while Groups returns a snapshot copy; neither lets callers
    /// edit the lists.
    /// </summary>
    public IEnumerable<NetworkNode> Nodes { get { return _nodes.AsReadOnly(); } }
    public IEnumerable<NetworkNode> Groups { get {return _groups.ToList();}}

    public virtual DataTable GetProperties()
    {
      var table = new DataTable();
      table.Columns.Add("Property", typeof(string));
      table.Columns.Add("Value", typeof(string));
      table.Rows.Add(Strings.NodeName, Name);
      // With no primary key, Merge appends the info's rows under the name row, matching columns by
      // name, so the info table should use the same Property and Value columns.
      table.Merge(NodeInfo.GetProperties());
      return table;
    }

    public void AddNode(NetworkNode subNode)
    {
      // A child already in the list is skipped, so this method never adds or subscribes it twice.
      if (!_nodes.Contains(subNode))
      {
        _nodes.Add(subNode);
        subNode.NodeChanged+=SubNodeOnNodeChanged;
        InvokeNodeChangedEvent();
      }
    }

    public void RemoveNode(NetworkNode subNode)
    {
      if (_nodes.Contains(subNode))
      {
        _nodes.Remove(subNode);
        // Without unsubscribing, a removed child would still raise this node's NodeChanged.
        subNode.NodeChanged -= SubNodeOnNodeChanged;
        InvokeNodeChangedEvent();
      }
    }

    public void ClearNodes()
    {
      // Iterating the live view is fine because the list is cleared only after the loop;
      // NodeChanged is raised even if it was empty.
      foreach (var networkNode in Nodes)
      {
        networkNode.NodeChanged -= SubNodeOnNodeChanged;
      }
      _nodes.Clear();
      InvokeNodeChangedEvent();
    }

    public void AddGroup(NetworkNode subNode)
    {
      if (!_groups.Contains(subNode))
      {
        _groups.Add(subNode);
        subNode.NodeChanged += SubNodeOnNodeChanged;
        InvokeNodeChangedEvent();
      }
    }

    public void RemoveGroup(NetworkNode subNode)
    {
      if (_groups.Contains(subNode))
      {
        _groups.Remove(subNode);
        subNode.NodeChanged -= SubNodeOnNodeChanged;
        InvokeNodeChangedEvent();
      }
    }

    public void ClearGroups()
    {
      foreach (var networkNode in Groups)
      {
        networkNode.NodeChanged -= SubNodeOnNodeChanged;
      }
      _groups.Clear();
      InvokeNodeChangedEvent();  
    }

    public override string ToString()
    {
      return Name;
    }

    public void SuspendEvents()
    {
      _fireEvents = false;
    }

    public void ResumeEvents()
    {
      _fireEvents = true;
      // Raises one NodeChanged whether or not anything changed while suspended.
      InvokeNodeChangedEvent();
    }

    public virtual bool IsEqual(NetworkNode node)
    {
      // Only protocol type and name are compared; address, state and children are ignored.
      if (node.Type == _type && node.Name == _name) return true;
      return false;
    }

    private void SubNodeOnNodeChanged(object sender, EventArgs eventArgs)
    {
      InvokeNodeChangedEvent();
    }

    protected void InvokeNodeChangedEvent()
    {
      if (NodeChanged != null)
      {
        // The sender is always this node, even when the change began in a child or the address.
        if (_fireEvents) NodeChanged.Invoke(this, new EventArgs());
      }
    }
  }
}
