using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace Věž_z_Lega
{
    public enum TowerTypes { P, D, PB, DB };
    /// <summary>
    /// Reads one input plan. For type P it writes the layers built from its cubes to a ".45" file
    /// in the input's folder.
    /// </summary>
    class BuildingPlan
    {
        /* Rozměry nebo délka hrany základny věže */
        int x;
        int y;
        TowerTypes type;
        List<Cubes> cubes;
        List<Layer> layers;
        string name;
        string path;

        /// <summary>
        /// All parsing and building happen in the constructor. The reader's using also closes fs.
        /// </summary>
        public BuildingPlan(FileStream fs, string name, string path)
        {
            this.name = name;
            this.path = path;
            using(StreamReader sr = new StreamReader(fs))
            {
                string first = sr.ReadLine();
                /* První řádek - rozměry základny a typ stavby */
                string[] s = first.Split(' ');
                // The first line "4 3 P" gives x = 4, y = 3 and type P. Enum.Parse throws on a
                // name outside TowerTypes.
                x = int.Parse(s[0]);
                y = int.Parse(s[1]);
                type = (TowerTypes)Enum.Parse(typeof(TowerTypes), s[2]);
                cubes = new List<Cubes>();
                layers = new List<Layer>();
                /* Načítání jednotlivých N kostiček */
                var result = sr.ReadToEnd().Split('\n');
                foreach (var item in result)
                {
                    /* Split celýho řádku */
                    if (item != string.Empty)
                    {
                        // Token 0 is the color letter, token 1 is the size as "2X3" and token 5 is
                        // the count. Other tokens are ignored.
                        string[] split = item.Split(' ');
                        /* Split mezi kostičkama - X-ová */
                        int i = int.Parse(split[1].Split('X')[0]);
                        /* Split mezi kostičkama - Y-ová */
                        int j = int.Parse(split[1].Split('X')[1]);
                        // The smaller side is stored first, so "3X2" becomes i = 2, j = 3 and
                        // every Cubes has X <= Y.
                        if (i > j)
                        {
                            int k = i;
                            i = j;
                            j = k;
                        }
                        cubes.Add(new Cubes(i, j, split[0], int.Parse(split[5])));
                    }
                }

                // Building starts only after every cube line is read, because it draws from the
                // whole cubes list.
                build();
            }
        }

        /// <summary>
        /// Only type P produces output. D and DB end here without writing a file.
        /// </summary>
        private void build()
        {
            // Pokud se bude stavět dálnice - skončili jsem
            if (type == TowerTypes.D)
            {
                return;
            }
            if (type == TowerTypes.DB)
            {
                return;
            }

            
            if (type == TowerTypes.P)
            {
                // FileMode.Create overwrites an existing output of the same name.
                using (StreamWriter sw = new StreamWriter(new FileStream(path + @"\" + name + ".45", FileMode.Create)))
                {
                    // Napíšeme první řádek do souboru - rozměry
                    sw.WriteLine(String.Format("{0} {1} {2}", x, y, type.ToString()));

                    // The loop starts a new layer on each pass, numbered from 1, then fills it and
                    // writes it. It ends when no cubes are left or a fill returned -1.
                    bool shouldProceed = true;
                    // Dokud se to dá stavět, staví
                    while (shouldProceed && cubes.Any(c => c.Count > 0))
                    {
                        // Vrstva se postaví na vrstvu v závislosti na tom, zdali tam bylo
                        // něco dostavěno
                        layers.Add(new Layer(x, y, layers.Count + 1));

                        // Where is evaluated lazily, so cubes used up by placeCorrectCube earlier
                        // in this pass are skipped.
                        foreach (var cube in cubes.Where(c => c.Count > 0))
                        {
                            // On success Item2 holds {remaining width, row, start column}. On
                            // failure it holds only {free width, free depth}, so index 2 exists
                            // only when Item1 is true.
                            Tuple<bool, int[]> placeResult = layers.Last().TryPlaceP(cube.ToCube());
                            // pokud je true, byla tam možnost umístit danou kostku
                            // se zadanými rozměry
                            if (placeResult.Item1)
                            {
                                // uložíme kostku a měříme, kdyby konstrukce byla hotová
                                var result = layers.Last().PlaceCube(cube.ToCube(), placeResult.Item2[1], placeResult.Item2[2]);
                                cube.Count--;
                                // pokud je to hotové a je to pyramida - skončím
                                if (result.Contains(LayerState.OK_P))
                                {
                                    // A full layer ends this pass, and the next while iteration
                                    // opens a new layer.
                                    break;
                                }
                                /* Jinak se zbytek řady doplní vhodnou kostkou */
                                else
                                {
                                    // Fills the rest of the current row with the width left after
                                    // this cube and no depth limit.
                                    int res = placeCorrectCube(placeResult.Item2[0], int.MaxValue);
                                    if (res == -1)
                                        shouldProceed = false;
                                    if (res == 1)
                                        break;
                                }
                            }
                            /* Pokud se kostka nevešla, hledá se kostka požadovaného rozměru */
                            else
                            {
                                // do volné šířky i hloubky
                                int res = placeCorrectCube(placeResult.Item2[0], placeResult.Item2[1]);
                                if (res == -1)
                                    shouldProceed = false;
                                if (res == 1)
                                    break;
                            }
                        }

                        // The layer is written even when it was left incomplete.
                        layers.Last().WriteAllCubes(sw);
                    }
                }
            }
        }

        /// <summary>
        /// Returns 1 when the layer became full, -1 when no remaining cube fits, and Int32.MaxValue
        /// otherwise. Each placed cube adds one recursion level, so depth grows with the number of
        /// cubes in a layer.
        /// </summary>
        private int placeCorrectCube(int requiredX, int requiredY)
        {
            // nulová šířka znamená hotovou řadu, v další se šířka neomezuje
            if (requiredX == 0)
                requiredX = Int32.MaxValue;

            // hledáme kostku přesně požadovaného rozměru
            Cubes cube =
            cubes.Where(c => c.Count > 0 && ((c.X == requiredX && c.Y == requiredY)
            || (c.Y == requiredX && c.X == requiredY))).FirstOrDefault();

            // pokud přesnou kostku nemáme, zkusíme menší, jinak skončíme
            if (cube == null)
            {
                // Takes any cube no larger than the gap in either orientation. The first one in
                // list order wins.
                cube = cubes.Where(c => c.Count > 0 && ((c.X <= requiredX && c.Y <= requiredY)
                || (c.Y <= requiredX && c.X <= requiredY))).FirstOrDefault();
                if (cube == null)
                    return -1;
            }

            // pokud je kostka širší nebo hlubší než požadovaný rozměr, otočí se
            Cube cubeToPlace;
            // A cube that fits only when turned is rotated. For example, a 1x3 cube for a gap 3
            // wide and 1 deep is placed as 3x1.
            if (cube.X > requiredX || cube.Y > requiredY)
                cubeToPlace = cube.ToCube().RotateCube();
            else
                cubeToPlace = cube.ToCube();

            // zkusíme umístit
            var placeResult = layers.Last().TryPlaceP(cubeToPlace);

            // pokud se kostka vešla
            if (placeResult.Item1)
            {
                // umístíme
                var result = layers.Last().PlaceCube(cubeToPlace, placeResult.Item2[1], placeResult.Item2[2]);
                cube.Count--;
                // pokud je vrstva hotová, končíme
                if (result.Contains(LayerState.OK_P))
                    return 1;
                // jinak rekurzivně pokračujeme
                else
                {
                    // After placing a cube, the search continues with the width still free in this
                    // row.
                    int res = placeCorrectCube(placeResult.Item2[0], Int32.MaxValue);
                    if (res == -1)
                        return -1;
                    if (res == 1)
                        return 1;
                }
            }
            // pokud se kostka nevešla, jdeme se rekurzivně ptát na kostku
            // požadovaného rozměru
            else
            {
                // do volné šířky i hloubky
                int res = placeCorrectCube(placeResult.Item2[0], placeResult.Item2[1]);
                if (res == -1)
                    return -1;
                if (res == 1)
                    return 1;
            }
            // jako nešlo to
            return Int32.MaxValue;
        }
    }
}
