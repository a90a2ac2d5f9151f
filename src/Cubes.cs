/*
 * One stock entry of the input: a brick size, its colour and how many remain. BuildingPlan lowers
 * Count after each placement and calls ToCube for every attempt.
 */
using System.Windows.Media;

namespace Věž_z_Lega
{
    class Cubes
    {
        public int X { get; set; }
        public int Y { get; set; }
        public Color Color { get; set; }
        public int Count { get; set; }

        /// <summary>
        /// Maps the letters A, R, G, B and Y to RGB colours; any other letter leaves Color at its
        /// default with every channel zero.
        /// </summary>
        public Cubes(int x, int y, string color, int count)
        {
            this.X = x;
            this.Y = y;
            this.Count = count;
            switch(color)
            {
                case "A":
                    Color = Color.FromRgb(0, 255, 255);
                    break;
                case "R":
                    Color = Color.FromRgb(255, 0, 0);
                    break;
                case "G":
                    Color = Color.FromRgb(0, 255, 0);
                    break;
                case "B":
                    Color = Color.FromRgb(0, 0, 255);
                    break;
                case "Y":
                    Color = Color.FromRgb(255, 255, 0);
                    break;

            }
        }

        public Cubes(int x, int y, Color color, int count)
        {
            this.X = x;
            this.Y = y;
            this.Count = count;
            this.Color = color;
        }

        /// <summary>
        /// Builds a new Cube on each call, so turning the result never changes the stock entry's X
        /// and Y.
        /// </summary>
        public Cube ToCube()
        {
            return new Cube(X, Y, Color);
        }
    }
}
