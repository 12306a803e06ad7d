using System;

namespace NetworkLayout
{
    /// <summary>
    /// Subclasses set IsBroadcastAddress themselves whenever their address changes.
    /// </summary>
    public abstract class NetworkAddress : IComparable
    {
        public bool IsBroadcastAddress { get; set; }

        public abstract int CompareTo(object obj);

        public event EventHandler AddressChanged;

        /// <summary>
        /// Invokes the AddressChanged event if any subscribers to the event exist
        /// </summary>
        protected void InvokeAddressChanged()
        {
            // The null-conditional call skips the event when there are no subscribers.
            AddressChanged?.Invoke(this, new EventArgs());
        }
    }
}
