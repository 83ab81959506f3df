namespace ArcInterfaces.Filters
{
    /// <summary>
    /// A weather highlight filter: the text a weather message is matched on.
    /// </summary>
    public class WxHighlightFilter
    {
        public string Message { get; set; }
    }
}
