/*
 * Pairs an IEEE address, kept in the base Address, with its PAN id as a ZigbeeNetworkAddress;
 * equality requires both to match.
 */
namespace NetworkLayout
{
  public class ZigbeeDeviceAddress : ZigbeeAddress
  {
    public ZigbeeDeviceAddress(ulong panId, ulong ieeeAddress)
    {
      Address = ieeeAddress;
      NetworkAddress = new ZigbeeNetworkAddress(panId);
    }

    public ZigbeeNetworkAddress NetworkAddress { get; private set; }

    public override bool Equals(object obj)
    {
      var address = obj as ZigbeeDeviceAddress;
      if (base.Equals(obj))
      {
        if (address != null)
        {
          return NetworkAddress.Equals(address.NetworkAddress);
        }
      }

      return false;
    }

    public override int GetHashCode()
    {
      // Combines both parts so that addresses that are equal also have equal hashes.
      return base.GetHashCode() + NetworkAddress.GetHashCode();
    }
  }
}
