/*
 * Defines FilterType, an enum whose three members default to 0, 1 and 2 in declaration order.
 */
using System.Windows.Forms;

namespace ArcClientEngine.ArcForms
{
    public enum FilterType
    {
        Direct,
        Annotation,
        Wildcard
    }
}
