/*
 * An enum with no named members; tests set a state by casting 1.
 */
namespace NetworkLayout
{
    public enum NetworkState
    {
    }
}
