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
                new BuildingPlan(file.OpenRead(), file.Name.Split('.')[0], file.Directory.FullName);
                // program zapisuje cestu po windowsovsku, tam ho i čteme
                string output = file.Directory.FullName + @"\" + "vez" + ".45";
                return File.Exists(output) ? File.ReadAllText(output) : null;
            }
            finally
            {
                temp.Delete(true);
            }
        }

        [Fact]
        public void OtherTypesWriteNothing()
        {
            foreach (var type in new[] { "D", "DB", "PB" })
                Assert.Null(Build("4 4 " + type + "\nR 2X2 x x x 4\n"));
        }
    }
}
