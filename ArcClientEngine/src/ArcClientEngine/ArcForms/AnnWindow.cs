using ArcClientEngine.ArcObjs;

namespace ArcClientEngine.ArcForms
{
    /// <summary>
    /// Docked window showing the announcement cache through the window's filter.
    /// </summary>
    public class AnnWindow : SpotWindow
    {
        public AnnWindow() : base("Announce", "AnnWindow")
        {
        }

        /// <summary>
        /// Same as Init (the main form calls it by this name).
        /// </summary>
        public void DoFormSetup(ArcClientObjMgr om)
        {
            this.Init(om);
        }

        /// <summary>
        /// Binds the grid to the announcement cache through Filter; call after Filter is set.
        /// </summary>
        public void Init(ArcClientObjMgr om)
        {
            Utilities.BindSpotGrid(this.DataGrid, om.Caches.Ann, FilterType.Annotation, this.Filter);
        }
    }
}
