/*
 * Declares a contract that turns one CurveHelpers value into another.
 */
using System.Windows.Forms;
using ArcClientEngine.ArcForms;
using ArcShared;

namespace Alerts {
    internal interface ITransformer
    {
        CurveHelpers Transform(CurveHelpers value);
    }
}
