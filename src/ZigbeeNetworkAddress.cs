/*
 * Wraps a PAN id; e.g. 0x1A2B prints as "PanId: 0x1A2B".
 */
namespace NetworkLayout
{
  public class ZigbeeNetworkAddress : ZigbeeAddress
  {
    public ZigbeeNetworkAddress(ulong panId)
    {
      Address = panId;
    }

    public override string ToString()
    {
      return string.Format("PanId: 0x{0:X}", Address);
    }
  }
}
