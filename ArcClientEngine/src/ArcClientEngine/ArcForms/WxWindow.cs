using ArcClientEngine.ArcObjs;

namespace ArcClientEngine.ArcForms
{
    /// <summary>
    /// Docked window showing the WX cache through the window's filter.
    /// </summary>
    public class WxWindow : SpotWindow
    {
        public WxWindow() : base("WX", "WxWindow")
        {
        }

        /// <summary>
        /// Binds the grid to the WX cache through Filter; call after Filter is set.
        /// </summary>
        public void DoFormSetup(ArcClientObjMgr om)
        {
            Utilities.BindSpotGrid(this.DataGrid, om.Caches.Wx, FilterType.Wildcard, this.Filter);
        }
    }
}
