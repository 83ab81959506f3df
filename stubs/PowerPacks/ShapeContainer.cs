// Stand-in for Microsoft.VisualBasic.PowerPacks.ShapeContainer (Visual Basic Power Packs): a control that draws its shapes.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks {
    /// <summary>A control that draws its <see cref="Shapes"/> on its background.</summary>
    public class ShapeContainer : Control {
        public ShapeContainer() {
            this.Shapes = new List<Shape>();
        }

        public List<Shape> Shapes { get; private set; }

        protected override void OnPaint(PaintEventArgs e) {
            base.OnPaint(e);
            foreach (Shape shape in this.Shapes) {
                shape.Draw(e.Graphics);
            }
        }
    }
}
