namespace ArcInterfaces.Filters
{
    /// <summary>
    /// One named announce filter as the settings file keeps it; Filter is the filter text.
    /// </summary>
    public class AnnFilter
    {
        public string Name { get; set; }

        public string Filter { get; set; }

        /// <summary>
        /// For the XML serializer.
        /// </summary>
        public AnnFilter()
        {
        }

        public AnnFilter(string name, string filter)
        {
            Name = name;
            Filter = filter;
        }
    }
}
