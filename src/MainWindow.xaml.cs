/*
 * Asks for a folder at start-up and makes a BuildingPlan for each .in file in it. Each plan reads
 * its file in the constructor and writes its result next to it. The window then closes, whether or
 * not a folder was chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.IO;

namespace Věž_z_Lega
{
    /// <summary>
    /// Interakční logika pro MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        public MainWindow()
        {
            InitializeComponent();

            var folderDialog = new FolderBrowserDialog();
            var result = folderDialog.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.OK)
            {
                DirectoryInfo dir = new DirectoryInfo(folderDialog.SelectedPath);
                // Vycucnutí vstupních souborů
                var files = dir.GetFiles("*.in");
                // Sorting by name gives a fixed processing order.
                var fileNamesSorted = files.OrderBy(f => f.Name);

                // Pro každý bude stavět
                var buildPlans = new List<BuildingPlan>();
                foreach (var item in fileNamesSorted)
                {
                    // The name up to the first dot names the output; for example "a.in" gives "a",
                    // written as "a.45" in the same folder. The opened stream is disposed by
                    // BuildingPlan's StreamReader.
                    buildPlans.Add(new BuildingPlan(item.OpenRead(), item.Name.Split('.')[0], item.Directory.FullName));
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Žádná složka nebyla vybrána. Program bude nyní ukončen.");
            }
            // okno se zavře až poté, co ho aplikace zobrazí
            this.Dispatcher.BeginInvoke(new Action(this.Close));
        }
    }
}
