namespace ArcShared.ArcUtils
{
    public static class UtilsSql
    {
        /// <summary>
        /// Prepares a filter text for DataTable.Select or DataView.RowFilter. A null text gives an
        /// empty filter, which selects every row; a blank text stays empty for every type.
        /// </summary>
        public static string FormatSqlFilter(string filter, SqlFilterType type)
        {
            if (filter == null)
                return string.Empty;
            if (type == SqlFilterType.filterNone)
                return filter;
            filter = filter.Trim();
            if (type == SqlFilterType.InBetween && filter.Length > 0)
                return "(" + filter + ")";
            return filter;
        }
    }
}
