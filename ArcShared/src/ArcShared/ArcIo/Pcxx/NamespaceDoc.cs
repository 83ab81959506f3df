namespace ArcShared.ArcIo.Pcxx
{
    /// <summary>
    /// The sources import this namespace; it declares nothing that is used.
    /// </summary>
    internal static class NamespaceDoc
    {
    }
}
