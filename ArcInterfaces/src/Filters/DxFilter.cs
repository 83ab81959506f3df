namespace ArcInterfaces.Filters
{
    /// <summary>
    /// One named DX filter as the settings file keeps it; Filter is the filter text.
    /// </summary>
    public class DxFilter
    {
        public string Name { get; set; }

        public string Filter { get; set; }

        /// <summary>
        /// For the XML serializer.
        /// </summary>
        public DxFilter()
        {
        }

        public DxFilter(string name, string filter)
        {
            Name = name;
            Filter = filter;
        }
    }
}
