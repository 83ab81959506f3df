using System.Windows.Forms;
using ArcClientEngine.ArcForms;
using ArcShared;

namespace Alerts {
    /// <summary>
    /// Contract for turning one TreeViewHelpers value into a new one; implementations return the
    /// result.
    /// </summary>
    internal interface ITransformer
    {
        TreeViewHelpers Transform(TreeViewHelpers value);
    }
}
