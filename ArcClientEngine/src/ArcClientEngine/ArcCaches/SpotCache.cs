using System;
using System.Data;
using ArcShared.ArcUtils;

namespace ArcClientEngine.ArcCaches
{
    /// <summary>
    /// Shared part of the DX, announcement and WX caches: one table in DataSet.Tables[0] whose first
    /// column is the auto-numbered "ID", rows added under a lock, and ScrollNeeded set by each add.
    /// </summary>
    public abstract class SpotCache
    {
        protected readonly object Sync = new object();
        private readonly SqlFilterType filterType;

        /// <summary>
        /// columns: name, type, name, type ... in table order after "ID".
        /// </summary>
        protected SpotCache(SqlFilterType filterType, string tableName, params object[] columns)
        {
            this.filterType = filterType;
            DataSet = new DataSet();
            DataTable table = DataSet.Tables.Add(tableName);
            DataColumn id = table.Columns.Add("ID", typeof(int));
            id.AutoIncrement = true;
            id.AutoIncrementSeed = 1;
            for (int i = 0; i < columns.Length; i += 2)
                table.Columns.Add((string)columns[i], (Type)columns[i + 1]);
        }

        public DataSet DataSet { get; private set; }

        /// <summary>
        /// Set when a row is added; the main window clears it after scrolling.
        /// </summary>
        public bool ScrollNeeded { get; set; }

        /// <summary>
        /// Adds one row: the values in column order after "ID".
        /// </summary>
        protected void AddRow(params object[] values)
        {
            object[] row = new object[values.Length + 1];
            values.CopyTo(row, 1);
            lock (Sync)
                DataSet.Tables[0].Rows.Add(row);
            ScrollNeeded = true;
        }

        /// <summary>
        /// The rows that pass the row filter built from the filter text.
        /// </summary>
        public DataRow[] GetDataRows(string filter)
        {
            string filterExp = Utility.BuildTableFilter(filter, filterType);
            lock (Sync)
                return DataSet.Tables[0].Select(filterExp);
        }

        /// <summary>
        /// Whether the newest row passes the row filter (already built by the caller); an empty
        /// filter passes every row, an empty cache none.
        /// </summary>
        internal bool NewestRowPasses(string filter)
        {
            lock (Sync)
            {
                var rows = DataSet.Tables[0].Rows;
                if (rows.Count == 0)
                    return false;
                string newest = "ID = " + rows[rows.Count - 1]["ID"];
                return DataSet.Tables[0].Select(string.IsNullOrEmpty(filter) ? newest : newest + " AND (" + filter + ")").Length > 0;
            }
        }

        /// <summary>
        /// True when the table can apply the row filter built from the filter text.
        /// </summary>
        public bool IsValidFilter(string filterText)
        {
            try
            {
                // A table evaluates a filter only on its rows, so it is also tried on one blank row:
                // a text that is no condition ("1134377804") fails even while the cache is empty.
                DataTable probe = DataSet.Tables[0].Clone();
                probe.Rows.Add(probe.NewRow());
                probe.Select(Utility.BuildTableFilter(filterText, filterType));
                GetDataRows(filterText);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
