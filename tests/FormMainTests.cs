/*
 * Runs the main form against a temp folder. One test loads three vehicles and checks that the data
 * grid shows each one with the RC and Cost that Balancing gives it. The other edits the images
 * view and checks that Save moves the .dat and its .png to the new name and rewrites the image
 * line.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DatFileManager;
using Xunit;

namespace MassDatEditor.Tests
{
    public class FormMainTests
    {
        [Fact]
        public void LoadedFolderListsEveryVehicleWithItsBalance()
        {
            using (var dats = new Dats())
            using (var form = new FormMain())
            {
                var files = new[]
                {
                    dats.Write("bus.dat", "name=Bus", "waytype=road", "engine_type=diesel", "power=150", "speed=80", "payload=40", "weight=10", "intro_year=1970"),
                    dats.Write("tram.dat", "name=Tram", "waytype=tram_track", "freight=Passagiere", "engine_type=electric", "power=200", "speed=60", "payload=90", "weight=20", "intro_year=1950"),
                    dats.Write("loco.dat", "name=Loco", "waytype=electrified_track", "engine_type=electric", "power=3000", "speed=140", "weight=80", "intro_year=1980"),
                };
                form.Show();

                form.LoadFolder(dats.Folder);
                form.ShowData();

                // The grid has one row per vehicle, with columns named after the properties of the
                // anonymous rows built in ShowData.
                var rows = Dats.Field<DataGridView>(form, "gridDats").Rows.Cast<DataGridViewRow>().ToList();
                Assert.Equal(3, rows.Count);
                foreach (var file in files)
                {
                    var dat = new DatFile(file);
                    double rc, cost;
                    Balancing.Balance(dat, out rc, out cost);
                    // Rows are matched by name rather than by position, so the test does not
                    // depend on the order in which files are listed.
                    var row = rows.Single(r => (string)r.Cells["Name"].Value == dat.Name);
                    Assert.Equal(rc, row.Cells["RC"].Value);
                    Assert.Equal(cost, row.Cells["Cost"].Value);
                    // A zero cost would make the equality check say little, so every vehicle must
                    // balance to a real cost.
                    Assert.NotEqual(0.0, cost);
                }
            }
        }

        [Fact]
        public void SavedImagesViewMovesAndRewritesTheFile()
        {
            using (var dats = new Dats())
            using (var form = new FormMain())
            {
                var file = dats.Write("old.dat", "name=Bus", "waytype=road", "EmptyImage[0]=old.3.1");
                // The .png only has to exist so it can be moved with the .dat; its content is not
                // an image.
                File.WriteAllText(Path.ChangeExtension(file, ".png"), "picture");
                var newFile = Path.Combine(dats.Folder, "new.dat");
                form.Show();
                form.LoadFolder(dats.Folder);
                Dats.Field<ToolStripButton>(form, "buttonImages").PerformClick();

                var grid = Dats.Field<DataGridView>(form, "gridDats");
                // FileName is set directly on the cell, while EmptyImage goes through a real cell
                // edit that only the EndEdit in SaveImages commits.
                grid.Rows[0].Cells["FileName"].Value = newFile;
                grid.CurrentCell = grid.Rows[0].Cells["EmptyImage"];
                Assert.True(grid.BeginEdit(false));
                grid.EditingControl.Text = "new";
                Dats.Field<ToolStripButton>(form, "buttonSave").PerformClick();

                Assert.Equal(new[] { newFile, Path.Combine(dats.Folder, "new.png") }, Directory.GetFiles(dats.Folder).OrderBy(f => f));
                Assert.Equal(new[] { "name=Bus", "waytype=road", "EmptyImage[0]=new.3.1" }, File.ReadAllLines(newFile));
                // After saving, the form reloads the folder and rebuilds the images view, so the
                // row's original name is now the new file.
                Assert.Equal(newFile, grid.Rows[0].Cells["OriginalFileName"].Value);
            }
        }
    }
}
