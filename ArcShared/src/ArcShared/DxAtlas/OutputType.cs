namespace ArcShared.DxAtlas
{
    /// <summary>
    /// The kind of an OutputHolder's text; only the field's type is used.
    /// </summary>
    public enum OutputType
    {
        Text
    }
}
