using System;

namespace NetworkLayout
{
    /// <summary>
    /// Addresses are six colon-separated hex bytes, e.g. "00:1A:2B:3C:4D:5E"; "FF:FF:FF:FF:FF:FF"
    /// is the broadcast address and sorts before every other address.
    /// </summary>
    public class DMXAddress : NetworkAddress
    {
        private string _dmxAddress = string.Empty;
        /// <summary>
        /// Matched ordinally and case-sensitively, so "ff:ff:ff:ff:ff:ff" passes validation but is
        /// not treated as broadcast.
        /// </summary>
        private const string BROADCAST_ADDRESS = "FF:FF:FF:FF:FF:FF";
        

        /// <summary>
        /// Throws ArgumentException for a wrong byte count or a non-hex byte, so a constructed
        /// instance always holds a well-formed address.
        /// </summary>
        public DMXAddress(string dmxAddress)
        {
            //Check that the address is valid
            ValidateAddress(dmxAddress);
            //Set the address
            _dmxAddress = dmxAddress;
            //Check if the address is the broadcast address then set the IsBroadcastAddress property accordingly
            IsBroadcastAddress = string.CompareOrdinal(_dmxAddress, BROADCAST_ADDRESS) == 0;
        }

        /// <summary>
        /// Returns a new instance on each call, so changing one copy's Address never alters another
        /// caller's broadcast address.
        /// </summary>
        public static DMXAddress BroadCastAddress => new DMXAddress(BROADCAST_ADDRESS);

        public string Address
        {
            get => _dmxAddress;
            // Validation runs before assignment, so an invalid value throws and leaves the old
            // address and IsBroadcastAddress untouched; assigning the same value raises no
            // AddressChanged event.
            set
            {
                //Check if the address is being changed
                if (_dmxAddress != value)
                {
                    //Check that the address is valid
                    ValidateAddress(value);

                    //Set the address
                    _dmxAddress = value;
                    //Check if the address is the broadcast address then set the IsBroadcastAddress property accordingly
                    IsBroadcastAddress = string.CompareOrdinal(_dmxAddress, BROADCAST_ADDRESS) == 0;

                    //Notify the changes to any subscribers
                    InvokeAddressChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the DMX Port of the node
        /// </summary>
        public byte Port { get; set; }

        /// <summary>
        /// Returns the node address as a DMX format string
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            //Check if the address corresponds to a Broadcast address
            if (_dmxAddress.Equals(BROADCAST_ADDRESS)) return Strings.BroadCastDMXAddress;

            //Return the address as it is
            else return _dmxAddress;
        }

        /// <summary>
        /// Returns true if this address is equivalent to the one in the object otherwise false.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            //Convert the object to DMXAddress object
            var otherAddress = obj as DMXAddress;

            //Check if the object is null then return false
            return otherAddress != null && otherAddress.Address == _dmxAddress;
        }

        /// <summary>
        /// Returns the hashcode of the address.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash depends only on Address, matching Equals; the instance must not be
            // re-addressed while stored in a hashed collection or it can no longer be found.
            var hash = 17;
            hash = hash * 23 + Address.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Implements a basic compareTo method for comparing DMXAddresses
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override int CompareTo(object obj)
        {
            //Convert the object to DMXAddress object
            var otherAddress = obj as DMXAddress;

            //If otherAddress is null then return 0
            if (otherAddress == null) return 0;

            //If the addresses are equal return 0 i.e. they are in the same position
            var result = string.CompareOrdinal(_dmxAddress, otherAddress.Address);
            // Equal addresses are tested first, so two broadcast addresses compare as 0 rather
            // than reaching the broadcast rules below.
            if (result == 0) return 0;

            //If the other address is the broadcast address, then return 1 because the broadcast address
            //is always before this object
            if (otherAddress.Address.Equals(BROADCAST_ADDRESS)) return 1;

            //If this object is broadcast address then return -1 because its always before the other object
            if (_dmxAddress.Equals(BROADCAST_ADDRESS)) return -1;

            //Return the result accordingly
            return string.CompareOrdinal(_dmxAddress, otherAddress.Address) < 0 ? -1 :
                string.CompareOrdinal(_dmxAddress, otherAddress.Address) > 0 ? 1 : 0;
        }

        #region •••••••••••••••••••••••••••••••••••••••  PRIVATE METHODS  •••••••••••••••••••••••••••••••••••••••

        /// <summary>
        /// Determines if the address passed to the method is a valid DMX address
        /// </summary>
        /// <param name="dmxAddress"></param>
        private void ValidateAddress(string dmxAddress)
        {
            //Split the address by the colon
            var byteAddresses = dmxAddress.Split(':');

            //Since the address is made up of 6 bytes, check that there are 6 bytes in the address
            if (byteAddresses.Length != 6)
                throw new ArgumentException(Strings.InvalidDMXAddressLength, nameof(dmxAddress));

            //Check each byte is correctly represented by checking the value can be equated to a HEX byte representation 
            foreach (var stringAddress in byteAddresses)
            { 
                // HexNumber accepts one or two hex digits per byte, so "0:1:2:3:4:5" is valid yet
                // differs from "00:01:02:03:04:05" in Equals and CompareTo.
                if (!byte.TryParse(stringAddress, System.Globalization.NumberStyles.HexNumber, null, out _))
                    throw new ArgumentException(Strings.InvalidDMXAddressValue, nameof(dmxAddress));
            }
        }

        #endregion •••••••••••••••••••••••••••••••••••••••  PRIVATE METHODS  •••••••••••••••••••••••••••••••••••••••
    }
}
