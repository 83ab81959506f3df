namespace ArcInterfaces.Filters
{
    /// <summary>
    /// One named weather filter as the settings file keeps it; Filter is the filter text.
    /// </summary>
    public class WxFilter
    {
        public string Name { get; set; }

        public string Filter { get; set; }

        /// <summary>
        /// For the XML serializer.
        /// </summary>
        public WxFilter()
        {
        }

        public WxFilter(string name, string filter)
        {
            Name = name;
            Filter = filter;
        }
    }
}
