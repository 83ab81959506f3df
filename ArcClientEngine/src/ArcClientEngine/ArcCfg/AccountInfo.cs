namespace ArcClientEngine.ArcCfg
{
    /// <summary>
    /// A user account; WxFilters names its first stock filter after UserCallsign.
    /// </summary>
    public sealed class AccountInfo
    {
        public string UserCallsign { get; set; }
    }
}
