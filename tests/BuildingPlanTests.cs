/*
 * Tests for BuildingPlan that write an input text to a temporary folder, let the constructor
 * produce its output file, and compare that file's text with the expected plan. Build sets up and
 * deletes the folder for each call, so tests share no files.
 */
using System.IO;
using Xunit;

namespace Věž_z_Lega
{
    public class BuildingPlanTests
    {
        /* Zapíše vstup do nové dočasné složky a postaví ho tak jako MainWindow,
           vrátí obsah souboru .45, nebo null, když žádný nevznikl */
        static string Build(string input)
        {
            DirectoryInfo temp = Directory.CreateTempSubdirectory();
            try
            {
                DirectoryInfo dir = temp.CreateSubdirectory("vstup");
                FileInfo file = new FileInfo(Path.Combine(dir.FullName, "vez.in"));
                File.WriteAllText(file.FullName, input);
                // The constructor is called only for its side effect of writing the output file;
                // "vez" is the part of the file name before the first dot.
                new BuildingPlan(file.OpenRead(), file.Name.Split('.')[0], file.Directory.FullName);
                // program zapisuje cestu po windowsovsku, tam ho i čteme
                string output = file.Directory.FullName + @"\" + "vez" + ".45";
                // Returning null lets OtherTypesWriteNothing check that no file was written.
                return File.Exists(output) ? File.ReadAllText(output) : null;
            }
            finally
            {
                // The recursive delete runs even if BuildingPlan throws, and takes along whatever
                // output was written under the temporary folder.
                temp.Delete(true);
            }
        }

        [Fact]
        public void TowerP()
        {
            Assert.Equal("4 4 P\n1 1 1 R 2x4\n1 1 3 R 2x4\n2 1 1 R 2x4\n2 1 3 B 2x2\n2 3 3 B 2x2\n3 1 1 B 2x2\n3 1 3 B 2x2\n",
                Build("4 4 P\nR 4X2 x x x 3\nB 2X2 x x x 4\n"));
            // volná políčka po obou stranách vyšší kostky z předchozí řady nejsou jedna mezera
            Assert.Equal("4 3 P\n1 1 1 R 1x1\n1 1 2 B 1x2\n1 1 3 G 1x1\n1 1 4 G 1x1\n",
                Build("4 3 P\nR 1X1 x x x 1\nB 1X2 x x x 1\nG 1X1 x x x 2\nY 2X2 x x x 1\n"));
        }

        [Fact]
        public void BaseNotSquareTurnsBricks()
        {
            Assert.Equal("4 2 P\n1 1 1 B 4x1\n1 2 1 B 4x1\n2 1 1 B 4x1\n2 2 1 B 4x1\n",
                Build("4 2 P\nB 4X1 x x x 4\n"));
        }

        [Fact]
        public void LayerThatCannotBeFilledEndsTower()
        {
            // The input asks for 10 bricks, but only four appear in the expected output.
            Assert.Equal("3 3 P\n1 1 1 R 1x2\n1 1 2 R 1x2\n1 1 3 R 1x2\n1 3 1 R 2x1\n",
                Build("3 3 P\nR 2X1 x x x 10\n"));
        }

        [Fact]
        public void EveryColourAndEmptyLine()
        {
            // The blank line between input lines yields no brick, and the five bricks keep their
            // input order.
            Assert.Equal("4 4 P\n1 1 1 A 2x2\n1 1 3 R 2x2\n1 3 1 G 2x2\n1 3 3 B 2x2\n2 1 1 Y 2x2\n",
                Build("4 4 P\nA 2X2 x x x 1\nR 2X2 x x x 1\n\nG 2X2 x x x 1\nB 2X2 x x x 1\nY 2X2 x x x 1\n"));
        }

        [Fact]
        public void OtherTypesWriteNothing()
        {
            // Each of these types gives the same brick line, yet no output file may appear.
            foreach (var type in new[] { "D", "DB", "PB" })
                Assert.Null(Build("4 4 " + type + "\nR 2X2 x x x 4\n"));
        }
    }
}
