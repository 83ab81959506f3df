namespace ArcShared.ArcUtils
{
    public static class Utility
    {
        /// <summary>
        /// The row filter for a cache table: the filter text prepared as UtilsSql.FormatSqlFilter
        /// does for the given type.
        /// </summary>
        public static string BuildTableFilter(string filter, SqlFilterType type)
        {
            return UtilsSql.FormatSqlFilter(filter, type);
        }
    }
}
