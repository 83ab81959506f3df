// Stand-in for WeifenLuo.WinFormsUI.Docking.DocumentStyle (DockPanelSuite): how a DockPanel shows documents.
namespace WeifenLuo.WinFormsUI.Docking {
    /// <summary>How a <see cref="DockPanel"/> shows its documents (this stand-in always shows tabs).</summary>
    public enum DocumentStyle { DockingMdi, DockingWindow, DockingSdi, SystemMdi }
}
