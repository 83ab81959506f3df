namespace ArcInterfaces
{
    /// <summary>
    /// Error and warning texts shown to the user.
    /// </summary>
    public static class ArcErrorStrings
    {
        public const string CLIENT_CONNECT = "Set your call sign (Options > Settings...) before connecting to a cluster node.";
    }
}
