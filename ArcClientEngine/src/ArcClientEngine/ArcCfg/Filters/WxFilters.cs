using System.Collections.Generic;
using System.ComponentModel;
using ArcInterfaces.Filters;

namespace ArcClientEngine.ArcCfg.Filters
{
    /// <summary>
    /// Maintain the current list of desktop weather filters.
    /// </summary>
    public sealed class WxFilters
    {
        #region Private variables

        /// <summary>
        /// Backs DefaultFilter; the property reads and writes it unchanged, with no validation.
        /// </summary>
        private string _defaultFilter;
        #endregion

        #region Public properties

        /// <summary>
        /// The current working filter list
        /// </summary>
        [Description("List of weather filters")]
        public List<WxFilter> List { get; set; }

        /// <summary>
        /// The default user selected filter name to be applied when loading the UI
        /// </summary>
        [Description("Default weather filter name")]
        public string DefaultFilterName { get; set; }

        /// <summary>
        /// The default user selected filter to be applied when loading the UI
        /// </summary>
        [Description("Default weather filter")]
        public string DefaultFilter
        {
            get { return _defaultFilter; }
            set { _defaultFilter = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// All three members start non-null, so callers can add to List and compare the default
        /// name and text without null checks until a setter assigns null.
        /// </summary>
        public WxFilters()
        {
            // Instantiate the filter list
            List = new List<WxFilter>();

            // Nothing yet assigned to the default filter name
            DefaultFilterName = string.Empty;

            // Nothing yet assigned to the default filter
            DefaultFilter = string.Empty;
        }

        #endregion

        #region Default filters

        /// <summary>
        /// Add the default filters to the list
        /// </summary>
        internal void PopulateFilters()
        {
            // Each call here appends, so calling PopulateFilters more than once adds the three
            // built-in filters again as duplicates; the list is never cleared first.
            WxFilter aFilter = new WxFilter(UserInfo.GetObjProp<AccountInfo>(d => d.UserCallsign),string.Empty);

            // Add the new filter to the list

            List.Add(aFilter);
           
            // The second filter is the only built-in one given filter text; the first and third
            // get an empty string.
            aFilter = new WxFilter(OldHighlightCode.HighlightCtyCfg.GetObjProp<WxFilter>(d => d.Name), OldHighlightCode.HighlightCallCfg.GetObjProp<WxHighlightFilter>(d => d.Message));
            // Add the new filter to the list
            List.Add(aFilter);

            aFilter = new WxFilter(OldHighlightCode.HighlightCfg.GetObjProp<UserInfo>(d => d.Message),"");
            // Add the new filter to the list
            List.Add(aFilter);
        }

        #endregion

        /// <summary>
        /// Hidden string: the text is not in this repository, so the placeholder is the key's
        /// decimal text.
        /// </summary>
        internal static string DecodeString(int index, System.Type token, int key)
        {
            return key.ToString();
        }

        /// <summary>
        /// Turns a filter text into a DataTable row-filter expression of the given kind.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal static string BuildSqlFilter<T0>(T0 filter, ArcShared.ArcUtils.SqlFilterType type, int key1, char key2)
            where T0 : class
        {
            return ArcShared.ArcUtils.UtilsSql.FormatSqlFilter((string)(object)filter, type);
        }
    }
}
