namespace NetworkLayout
{
    /// <summary>
    /// Kind of network address that NetworkAddressFactory creates
    /// </summary>
    public enum AddressType
    {
        Broadcast,
        Group,
        Unicast
    }
}
