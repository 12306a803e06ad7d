/*
 * Holds a 64-bit Zigbee address value that raises AddressChanged when it changes, with equality,
 * hashing and ordering based on that value.
 */
namespace NetworkLayout
{
  public abstract class ZigbeeAddress : NetworkAddress
  {
    private ulong _address;

    public ulong Address
    {
      get { return _address; }
      set
      {
        if (_address != value)
        {
          _address = value;
          InvokeAddressChanged();
        }
      }
    }

    public override string ToString()
    {
      // Uppercase hex without a prefix, e.g. 255 gives "FF".
      return _address.ToString("X");
    }

    public override bool Equals(object obj)
    {
      // Any ZigbeeAddress subclass with the same number counts as equal here.
      var address = obj as ZigbeeAddress;
      if (address != null)
      {
        return address.Address == _address;
      }
      return false;
    }

    public override int GetHashCode()
    {
      int hash = 13;
      // E.g. address 16 gives 13*7+16 = 107.
      hash = (hash*7) + (int) Address;
      return hash;
    }

    public override int CompareTo(object obj)
    {
      var zigbeeAddress = obj as ZigbeeAddress;
      if (zigbeeAddress != null)
      {
        if (_address < zigbeeAddress.Address)
        {
          return -1;
        }
        else if (_address > zigbeeAddress.Address)
        {
          return 1;
        }
        return 0;
      }
      // Objects that are not ZigbeeAddress compare as equal.
      return 0;
    }
  }
}
