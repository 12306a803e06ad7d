using System;

namespace NetworkLayout
{
    /// <summary>
    /// Owns the root network node and tracks the selected node, which starts as the root.
    /// </summary>
    public class NetworkLayout
    {
        private readonly NetworkNode _network;
        private NetworkNode _selectedNode;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type"></param>
        public NetworkLayout(ProtocolType type)
        {
            //Create the network
            _network = new NetworkNode (type);
            //Set the network name
            _network.Name = Strings.DefaultNetworkName;
            //Initialize the selected node to refer to the network.
            _selectedNode = _network;
        }

        #region •••••••••••••••••••••••••••••••••••••••  PUBLIC EVENTS  •••••••••••••••••••••••••••••••••••••••

        public event EventHandler SelectedNodeChanged;

        #endregion •••••••••••••••••••••••••••••••••••••••  PUBLIC EVENTS  •••••••••••••••••••••••••••••••••••••••

        #region •••••••••••••••••••••••••••••••••••••••  PUBLIC PROPERTIES  •••••••••••••••••••••••••••••••••••••••

        public NetworkNode SelectedNode
        {
            get => _selectedNode;
            set
            {
                //Check if the selected node is being changed then set and invoke the event for subscribers
                if (_selectedNode != value)
                {
                    _selectedNode = value;
                    InvokeSelectedNodeChanged();
                }
            }
        }

        /// <summary>
        /// The root is fixed at construction and is never replaced.
        /// </summary>
        public NetworkNode Root => _network;

        #endregion •••••••••••••••••••••••••••••••••••••••  PUBLIC PROPERTIES  •••••••••••••••••••••••••••••••••••••••

        #region •••••••••••••••••••••••••••••••••••••••  PRIVATE METHODS  •••••••••••••••••••••••••••••••••••••••

        /// <summary>
        /// The check and the call read the field separately, so a subscriber removed on another
        /// thread in between can cause a NullReferenceException.
        /// </summary>
        private void InvokeSelectedNodeChanged()
        {
            //If no subscribers for the event then return without firing an event
            if (SelectedNodeChanged == null) return;

            //Fire an event to the subscribers
            SelectedNodeChanged(this, new EventArgs());
        }

        #endregion •••••••••••••••••••••••••••••••••••••••  PRIVATE METHODS  •••••••••••••••••••••••••••••••••••••••
    }
}
