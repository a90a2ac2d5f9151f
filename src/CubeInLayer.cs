/*
 * A brick fixed in a layer: its size and colour, plus XPos as the row and YPos as the column of
 * its first cell, as Layer.PlaceCube sets them.
 */
using System.Windows.Media;

namespace Věž_z_Lega
{
    class CubeInLayer
    {
        public int X { get; set; }
        public int Y { get; set; }
        public Color Color { get; set; }
        public int XPos { get; set; }
        public int YPos { get; set; }

        public CubeInLayer(int x, int y, Color color, int xPos, int yPos)
        {
            this.X = x;
            this.Y = y;
            this.Color = color;
            this.XPos = xPos;
            this.YPos = yPos;
        }

        public Cube RotateCube()
        {
            return new Cube(Y, X, Color);
        }

        /// <summary>
        /// Turns the colour back into the one-letter code that Cubes reads; any colour not matched,
        /// yellow and the all-zero default included, yields "Y".
        /// </summary>
        public string GetColor()
        {
            if (Color == Color.FromRgb(0, 255, 255))
                return "A";
            else if (Color == Color.FromRgb(255, 0, 0))
                return "R";
            else if (Color == Color.FromRgb(0, 255, 0))
                return "G";
            else if (Color == Color.FromRgb(0, 0, 255))
                return "B";
            else
                return "Y";
        }
    }
}
