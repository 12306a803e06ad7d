/*
 * An enum with no named members; its values come only from default or casts.
 */
namespace NetworkLayout
{
    public enum MemorybankType
    {
    }
}
