namespace ArcInterfaces
{
    /// <summary>
    /// Captions and fixed texts of the client.
    /// </summary>
    public static class ArcClientStrings
    {
        public const string CLIENT_DEFAULT_CAPTION = "Arc Client";
        public const string CLIENT_ARC = "Arc Client - Connect";
        /// <summary>Server drop-down entry that stands for no link.</summary>
        public const string NOT_CONNECTED = "Not Connected";
    }
}
