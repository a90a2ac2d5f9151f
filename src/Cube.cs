/*
 * A brick with width X, depth Y and a colour, not yet placed; Layer places it at a row and column,
 * which yields a CubeInLayer.
 */
using System.Windows.Media;

namespace Věž_z_Lega
{
    class Cube
    {
        public int X { get; set; }
        public int Y { get; set; }
        public Color Color { get; set; }

        public Cube(int x, int y, Color color)
        {
            this.X = x;
            this.Y = y;
            this.Color = color;
        }

        /// <summary>
        /// Swaps width and depth into a new object, so the original stays unturned.
        /// </summary>
        public Cube RotateCube()
        {
            return new Cube(Y, X, Color);
        }

        /* umístí kostičku na souřadnice */
        public CubeInLayer PlaceCube(int xPos, int yPos)
        {
            return new CubeInLayer(X, Y, Color, xPos, yPos);
        }
    }
}
