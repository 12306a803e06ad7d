namespace NetworkLayout
{
    /// <summary>
    /// Communication protocol of a network and its nodes
    /// </summary>
    public enum ProtocolType
    {
        DALI,
        DMX
    }
}
