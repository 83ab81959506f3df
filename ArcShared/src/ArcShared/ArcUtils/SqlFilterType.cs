namespace ArcShared.ArcUtils
{
    /// <summary>
    /// How UtilsSql.FormatSqlFilter prepares a filter text (a DataTable row-filter expression).
    /// Dx and DX, General and ANNOUNCE are the same value under two spellings.
    /// </summary>
    public enum SqlFilterType
    {
        /// <summary>The text is used as it stands (the default value).</summary>
        filterNone = 0,
        /// <summary>Announcement, WX and other general filters: trimmed.</summary>
        General = 1,
        ANNOUNCE = General,
        /// <summary>DX spot filters: trimmed.</summary>
        Dx = 2,
        DX = Dx,
        /// <summary>Trimmed and put in parentheses, so it can stand between other conditions.</summary>
        InBetween = 3
    }
}
