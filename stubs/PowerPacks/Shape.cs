// Stand-in for Microsoft.VisualBasic.PowerPacks.Shape (Visual Basic Power Packs): a shape a ShapeContainer draws.
using System.Drawing;

namespace Microsoft.VisualBasic.PowerPacks {
    /// <summary>A shape that its <see cref="ShapeContainer"/> draws on itself.</summary>
    public abstract class Shape {
        public string Name { get; set; }

        /// <summary>Draws the shape in the coordinates of its container.</summary>
        internal abstract void Draw(Graphics graphics);
    }
}
