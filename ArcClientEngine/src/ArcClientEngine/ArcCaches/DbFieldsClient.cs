namespace ArcClientEngine.ArcCaches
{
    /// <summary>
    /// Field names of the lists the UI binds to.
    /// </summary>
    public static class DbFieldsClient
    {
        /// <summary>
        /// The connects list (ArcClientConnectDat): the drop-down shows the entry's name and carries
        /// its address as the value.
        /// </summary>
        public static class Connected
        {
            public const string HOST = "Call";
            public const string CONNECTED_ID = "Url";
        }
    }
}
