namespace ArcClientEngine.ArcCaches
{
    /// <summary>
    /// The type CacheResolver.LoadObject casts a container object to; nothing calls LoadObject.
    /// </summary>
    public sealed class CacheObject
    {
    }
}
