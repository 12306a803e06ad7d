using System;
using System.ComponentModel;

namespace NetworkLayout
{
    /// <summary>
    /// Implements an abstract factory for creating network addresses
    /// </summary>
    public static class NetworkAddressFactory
    {
        /// <summary>
        /// Creates a NetworkAddress based on the parameters passed to the method
        /// </summary>
        /// <param name="protocolType"></param>
        /// <param name="addressType"></param>
        /// <param name="addressAsString"></param>
        /// <returns></returns>
        public static NetworkAddress Create(ProtocolType protocolType, AddressType addressType, string addressAsString = null)
        {
            // Convert.ToByte throws FormatException or OverflowException when a DALI string is not
            // a number from 0 to 255.
            switch (protocolType)
            {
                case ProtocolType.DALI:
                    //If the addresstring is null or empty, then instanciate the address at the lowest possible address value = 0
                    byte address;
                    // A null or empty string gives address 0.
                    if (string.IsNullOrEmpty(addressAsString))
                        address = 0;
                    else 
                        address = Convert.ToByte(addressAsString);

                    //Create the DALI Address
                    return Create(addressType, address);

                // DMX ignores addressAsString and supports only the broadcast address type.
                case ProtocolType.DMX:
                    //Create the DMX Address
                    return Create(addressType);

                default:
                    throw new InvalidEnumArgumentException(Strings.UnknownProtolType);
            }
        }

        #region •••••••••••••••••••••••••••••••••••••••  PRIVATE METHODS  •••••••••••••••••••••••••••••••••••••••

        private static DaliAddress Create(AddressType addressType, byte address)
        {
            switch (addressType)
            {
                case AddressType.Broadcast:
                    return DaliAddress.BroadCastAddress;
                case AddressType.Group:
                    // Adds the group number to the group base, e.g. base plus 3 gives group 3;
                    // this relies on GroupAddressOffset returning a fresh instance each time.
                    var groupAddress = DaliAddress.GroupAddressOffset;
                    groupAddress.Address += address;
                    return groupAddress;
                case AddressType.Unicast:
                    return new DaliAddress(address);
                default:
                    throw new InvalidEnumArgumentException(Strings.UnknownAddressType);
            }
        }

        /// <summary>
        /// Any DMX address type other than Broadcast throws InvalidEnumArgumentException.
        /// </summary>
        private static DMXAddress Create(AddressType addressType)
        {
            if (addressType == AddressType.Broadcast)
                return DMXAddress.BroadCastAddress;
            throw new InvalidEnumArgumentException(Strings.UnknownAddressType);
        }

        #endregion •••••••••••••••••••••••••••••••••••••••  PRIVATE METHODS  •••••••••••••••••••••••••••••••••••••••
    }
}
