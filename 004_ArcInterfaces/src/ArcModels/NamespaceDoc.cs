namespace ArcInterfaces.ArcModels
{
    /// <summary>
    /// The sources import this namespace; nothing of it is used yet.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
