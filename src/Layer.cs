/*
 * Holds one layer of the tower as a grid of Y rows by X columns, one flag per cell, filled row by
 * row. TryPlaceP looks in the lowest row not yet full for a run of free cells. PlaceCube marks a
 * brick's cells, moves past rows that are now full and reports whether the border or the whole
 * layer is covered. filledLayers and filledSegments carry state between these calls, so bricks
 * must go in through PlaceCube.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Věž_z_Lega
{
    /// <summary>
    /// OK_P means every cell is filled; OK_D means the outer ring is filled: first and last rows
    /// plus first and last columns.
    /// </summary>
    public enum LayerState
    {
        OK_P, OK_D
    }

    class Layer
    {
        /// <summary>
        /// Counts every cell marked by PlaceCube; filledLayers is the index of the first row not
        /// completely filled.
        /// </summary>
        int filledSegments;
        int filledLayers;

        /* Políčka vrstvy, true - obsazené, false - volné */
        public bool[][] Segments { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
        /* Samotné kostičky v závislosti na vrstvě kde jsou umístěné */
        public List<CubeInLayer> Cubes { get; set; }
        public int Num { get; set; }

        public Layer(int x, int y, int num)
        {
            this.X = x;
            this.Y = y;
            this.Num = num;
            // Indexed as [row][column], with rows 0 to Y-1 and columns 0 to X-1.
            this.Segments = new bool[y][];
            filledSegments = 0;
            filledLayers = 0;
            this.Cubes = new List<CubeInLayer>();
            for(int i = 0; i < y; i++)
            {
                Segments[i] = new bool[x];
            }
        }

        /* Zkusí najít volné místo pro kostku v aktuální řadě */
        public Tuple<bool, int[]> TryPlaceP(Cube cube)
        {
            int count = 0;
            bool star = false;
            bool end = false;
            int start = -1;

            /* Procházi vrstvu */
            for (int j = 0; j < X; j++)
            {
                // Filled cells before the first free one are skipped, and the first filled cell
                // after a free run stops the scan, so only the first free run is measured. In row
                // T F F F, count is 3 and start is 1.
                if (Segments[filledLayers][j] && !star)
                    star = true;
                else if (Segments[filledLayers][j] && star && end)
                    break;
                else
                {
                    if (!Segments[filledLayers][j])
                    {
                        star = end = true;
                        /* Pamatujem si startovací pozici */
                        if (count == 0)
                            start = j;
                        count++;
                    }
                }
            }

            // pokud se tam vejde
            if (count >= cube.X && filledLayers + cube.Y < Y+1)
            {
                // Returns the width left over, the row, and the start column. For a brick 2 wide
                // in the row above, this is 1, the row and 1.
                return new Tuple<bool, int[]>(true, new int [] { count - cube.X, filledLayers, start });
            }
            // vrať volnou šířku i hloubku
            else
            {
                // Returns the free width and the rows left; a full row gives width 0.
                return new Tuple<bool, int[]>(false, new int[] { count, Y - filledLayers });
            }
        }

        /// <summary>
        /// Here x is the row and y is the column; the brick covers cube.Y rows by cube.X columns
        /// from that corner.
        /// </summary>
        public List<LayerState> PlaceCube(Cube cube, int x, int y)
        {
            // přemístí se do pozice
            Cubes.Add(cube.PlaceCube(x, y));

            // označí místa, kam kostka přišla
            for (int i = 0; i < cube.Y; i++)
            {
                for (int j = 0; j < cube.X; j++)
                {
                    Segments[x + i][y + j] = true;
                    filledSegments++;
                }
            }

            // Pokud jsme se dostali vpravo, posuneme se do další vrstvy
            while (filledLayers < Y && Array.TrueForAll(Segments[filledLayers], s => s))
            {
                filledLayers++;
            }

            List<LayerState> returnValues = new List<LayerState>();
            // kontrol dálnic
            if (filledSegments >= (2*X + 2*Y - 4))
            {
                {
                    bool OK = true;
                    foreach (var item in Segments[0])
                        if (!item)
                        {
                            OK = false;
                            break;
                        }

                    // Only inner rows need their end columns checked, since rows 0 and Y-1 were
                    // checked whole.
                    for (int i = 1; i < Y - 1; i++)
                    {
                        if (!Segments[i][0] || !Segments[i][X-1])
                        {
                            OK = false;
                            break;
                        }
                    }

                    foreach (var item in Segments[Y - 1])
                        if (!item)
                        {
                            OK = false;
                            break;
                        }

                    if (OK)
                        returnValues.Add(LayerState.OK_D);
                }
            }

            // když je vše obsazeno, vrstva je hotová
            if (filledSegments == X*Y)
            {
                returnValues.Add(LayerState.OK_P);
            }

            return returnValues;
        }

        public void WriteAllCubes(StreamWriter sw)
        {
            foreach (var cube in Cubes)
            {
                // Writes the layer number, then the row and column counted from 1, then the colour
                // letter and the size as width x depth.
                sw.WriteLine(String.Format("{0} {1} {2} {3} {4}x{5}", Num, cube.XPos + 1, cube.YPos + 1, cube.GetColor(), cube.X, cube.Y));
            }
        }
    }
}
