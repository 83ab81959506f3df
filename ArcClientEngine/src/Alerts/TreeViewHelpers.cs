using System.Windows.Forms;

namespace Alerts
{
    /// <summary>
    /// Value type of ITransformer; also holds a designer proxy of DxClusterNetwork.
    /// </summary>
    internal sealed class TreeViewHelpers
    {
        [System.Security.SecuritySafeCritical]
        internal static void SetSelectedImageIndex<T0>(T0 treeView, int imageIndex, int key1, char key2) where T0 : TreeView
        {
            treeView.SelectedImageIndex = imageIndex;
        }
    }
}
