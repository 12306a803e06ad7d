/*
 * An enum with no named members; tests pass default(GroupType) to zones.
 */
namespace NetworkLayout
{
    public enum GroupType
    {
    }
}
