namespace ArcClientEngine.ArcCaches
{
    /// <summary>
    /// The buddy cache that CacheResolver.GetBuddyCache returns; nothing reads from it, and the
    /// hidden-string calls use it as a type token.
    /// </summary>
    public sealed class BuddyCache
    {
    }
}
