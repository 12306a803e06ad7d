/*
 * Fixed room, heartbeat and configuration ids set at construction.
 */
namespace NetworkLayout
{
  public class ZigbeeRoomAddress : NetworkAddress
  {
    public ZigbeeRoomAddress(ushort controlAreaId, ushort heartBeatId, ushort configurationId)
    {
      // The controlAreaId argument is stored as RoomId.
      RoomId = controlAreaId;
      HeartBeatId = heartBeatId;
      ConfigurationId = configurationId;
    }

    public ushort RoomId { get; private set; }

    public ushort HeartBeatId { get; private set; }

    public ushort ConfigurationId { get; private set; }

    /// <summary>
    /// Orders only by RoomId, e.g. room 3 sorts before room 5; the heartbeat and configuration ids
    /// are ignored, and non-room objects compare as 0.
    /// </summary>
    public override int CompareTo(object obj)
    {
      var zigbeeAddress = obj as ZigbeeRoomAddress;
      if (zigbeeAddress != null)
      {
        if (RoomId < zigbeeAddress.RoomId)
        {
          return -1;
        }
        else if (RoomId > zigbeeAddress.RoomId)
        {
          return 1;
        }
        return 0;
      }
      return 0;
    }
  }
}
