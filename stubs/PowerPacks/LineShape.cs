// Stand-in for Microsoft.VisualBasic.PowerPacks.LineShape (Visual Basic Power Packs): a straight line.
using System.Drawing;

namespace Microsoft.VisualBasic.PowerPacks {
    /// <summary>A straight line from (X1, Y1) to (X2, Y2), drawn in the window text colour.</summary>
    public class LineShape : Shape {
        public int X1 { get; set; }

        public int X2 { get; set; }

        public int Y1 { get; set; }

        public int Y2 { get; set; }

        internal override void Draw(Graphics graphics) {
            graphics.DrawLine(SystemPens.WindowText, this.X1, this.Y1, this.X2, this.Y2);
        }
    }
}
