using System.Windows.Forms;

namespace Alerts
{
    /// <summary>
    /// Designer and grid-state proxies; the key arguments are not read.
    /// </summary>
    internal sealed class DesignerHelpers
    {
        [System.Security.SecuritySafeCritical]
        internal static void SetImageList<T0, T1>(T1 treeView, T0 images, int key1, int key2) where T0 : class where T1 : TreeView
        {
            // ImageList is sealed, so it cannot be the constraint; the cast throws for any other type.
            treeView.ImageList = (ImageList)(object)images;
        }

        [System.Security.SecuritySafeCritical]
        internal static int GetColumnWidth<T0>(T0 column, char key1, char key2) where T0 : DataGridViewColumn
        {
            return column.Width;
        }
    }
}
