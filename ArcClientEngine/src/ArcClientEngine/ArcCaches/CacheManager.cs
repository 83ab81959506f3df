using Alerts;

namespace ArcClientEngine.ArcCaches
{
    /// <summary>
    /// Holds every cache of the client. The caches come from the CacheResolver's objects file and
    /// read their files (connects, cty.dat, DATA\SOURCE.DX, states) as they are created.
    /// </summary>
    public sealed class CacheManager
    {
        private readonly MultimediaCache multimedia;

        internal CacheManager()
        {
            CacheResolver resolver = new CacheResolver();
            Connects = resolver.GetArcConnectsCache();
            CtyCache = resolver.GetCtyCache();
            CtyHdgDist = resolver.GetCtyHdgDistCache();
            Dxcc = resolver.GetDxccCache();
            Dx = resolver.GetDxCache();
            Ann = resolver.GetAnnCache();
            Wx = resolver.GetWxCache();
            Wwv = resolver.GetWwvCache();
            multimedia = resolver.GetMultimediaCache();
            new StatesCache();
        }

        public ArcConnectsCache Connects { get; private set; }
        public CtyCache CtyCache { get; private set; }
        public CtyHdgDistCache CtyHdgDist { get; private set; }
        public DxccCache Dxcc { get; private set; }
        public DxCache Dx { get; private set; }
        public AnnCache Ann { get; private set; }
        public WxCache Wx { get; private set; }
        public WwvCache Wwv { get; private set; }

        /// <summary>
        /// The multimedia cache of spots already alerted.
        /// </summary>
        internal MultimediaCache GetMultimediaCache()
        {
            return multimedia;
        }
    }
}
