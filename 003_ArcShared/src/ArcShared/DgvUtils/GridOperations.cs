namespace ArcShared.DgvUtils
{
    /// <summary>
    /// Grid helpers. The program names this type and RowEntry only as owners of hidden texts
    /// (typeof arguments in WwvWindow); no member is called.
    /// </summary>
    public static class GridOperations
    {
        public sealed class RowEntry
        {
        }
    }
}
