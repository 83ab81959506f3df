// Stand-in for WeifenLuo.WinFormsUI.Docking.IDockContent (DockPanelSuite): a content a DockPanel can host.
namespace WeifenLuo.WinFormsUI.Docking {
    /// <summary>A content a <see cref="DockPanel"/> can host.</summary>
    public interface IDockContent {
        DockContentHandler DockHandler { get; }
    }
}
