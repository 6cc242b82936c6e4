/*
 * Drives the constraint editor as a user would. A form is opened over every .dat in a temp folder,
 * and its private lists, buttons and filter dropdown are reached by reflection. The tests then
 * check what the lists show and what Save writes back. One test edits the prev and next lists; the
 * other checks which vehicles the picker offers under two filter choices.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DatFileManager;
using Xunit;

namespace MassDatEditor.Tests
{
    public class ConstraintEditorTests
    {
        private static ConstraintEditor Open(Dats dats, string file)
        {
            var vehicles = new SortedList<int, DatFile>();
            // Files are sorted by path and numbered from 1 in that order, which leaves Id 0 free
            // for the picker's none row.
            foreach (var path in Directory.GetFiles(dats.Folder).OrderBy(f => f))
            {
                vehicles.Add(vehicles.Count + 1, new DatFile(path) { Id = vehicles.Count + 1 });
            }
            var editor = new ConstraintEditor { VehicleList = vehicles, FileName = file };
            editor.Vehicle = vehicles.Values.Single(v => v.FileName == file);
            editor.Show();
            return editor;
        }

        /// <summary>
        /// Reads a list's items as their display text, for example constraint[prev][0]=A.
        /// </summary>
        private static string[] Lines(ConstraintEditor editor, string list)
        {
            return Dats.Field<ListBox>(editor, list).Items.Cast<object>().Select(i => i.ToString()).ToArray();
        }

        /// <summary>
        /// Selects the row first, because the move and remove buttons act on the selected line.
        /// </summary>
        private static void Click(ConstraintEditor editor, string button, string list, int selected)
        {
            Dats.Field<ListBox>(editor, list).SelectedIndex = selected;
            Dats.Field<Button>(editor, button).PerformClick();
        }

        [Fact]
        public void EditsAndSavesTheConstraintLists()
        {
            using (var dats = new Dats())
            {
                dats.Write("truck.dat", "name=Truck", "waytype=road", "power=100");
                var file = dats.Write("wagon.dat", "name=Wagon", "constraint[prev][1]=B", "waytype=track", "constraint[prev][0]=A", "constraint[next][0]=C", "payload=20");
                using (var editor = Open(dats, file))
                {
                    // The prev lines come back in index order, even though the file has [1] before
                    // [0].
                    Assert.Equal(new[] { "constraint[prev][0]=A", "constraint[prev][1]=B" }, Lines(editor, "prevList"));

                    var picker = Dats.Field<ListBox>(editor, "listVehicles");
                    picker.ClearSelected();
                    // Index 0 is the none row and index 1 is Truck. After two clicks of Add next,
                    // the list holds one line for each of them, numbered on from the existing
                    // [0]=C.
                    picker.SetSelected(0, true);
                    picker.SetSelected(1, true);
                    Dats.Field<Button>(editor, "buttonAddNext").PerformClick();
                    Dats.Field<Button>(editor, "buttonAddNext").PerformClick();
                    Assert.Equal(new[] { "constraint[next][0]=C", "constraint[next][1]=none", "constraint[next][2]=Truck" }, Lines(editor, "nextList"));

                    // Trace: next holds C, none, Truck. Moving Truck up gives C, Truck, none, and
                    // removing row 0 drops C, so the two lines left are renumbered from 0. In
                    // prev, moving A down turns A, B into B, A.
                    Click(editor, "buttonNextUp", "nextList", 2);
                    Click(editor, "buttonRemoveNext", "nextList", 0);
                    Click(editor, "buttonPrevDown", "prevList", 0);
                    Assert.Equal(new[] { "constraint[next][0]=Truck", "constraint[next][1]=none" }, Lines(editor, "nextList"));
                    Assert.Equal(new[] { "constraint[prev][0]=B", "constraint[prev][1]=A" }, Lines(editor, "prevList"));

                    // Save keeps the other keys in their order, drops the old constraint lines and
                    // writes the prev lines, then the next lines, at the end.
                    Dats.Field<Button>(editor, "buttonSave").PerformClick();
                    Assert.Equal(new[] { "name=Wagon", "waytype=track", "payload=20", "constraint[prev][0]=B", "constraint[prev][1]=A",
                        "constraint[next][0]=Truck", "constraint[next][1]=none" }, File.ReadAllLines(file));
                }
            }
        }

        [Fact]
        public void TrucksAndLocomotivesListPoweredVehiclesWithoutPayload()
        {
            using (var dats = new Dats())
            {
                var file = dats.Write("a_truck.dat", "name=Truck", "waytype=road", "power=100");
                dats.Write("b_lorry.dat", "name=Lorry", "waytype=road", "power=100", "payload=10");
                dats.Write("c_trailer.dat", "name=Trailer", "waytype=road");
                dats.Write("d_loco.dat", "name=Loco", "waytype=electrified_track", "power=3000");
                dats.Write("e_steam.dat", "name=Steam", "waytype=track", "power=900");
                dats.Write("f_railcar.dat", "name=Railcar", "waytype=track", "power=300", "payload=50");
                using (var editor = Open(dats, file))
                {
                    var filter = Dats.Field<ComboBox>(editor, "dropdownFilter");
                    var picker = Dats.Field<ListBox>(editor, "listVehicles");

                    // Filter 1 keeps powered road vehicles without payload, so Lorry and the
                    // unpowered Trailer drop out. Filter 2 does the same for rail, keeping Loco
                    // and Steam but not the Railcar. None always stays first.
                    filter.SelectedIndex = 1;
                    Assert.Equal(new[] { "none", "Truck" }, picker.Items.Cast<ConstraintEditor.DatItem>().Select(i => i.Name));
                    filter.SelectedIndex = 2;
                    Assert.Equal(new[] { "none", "Loco", "Steam" }, picker.Items.Cast<ConstraintEditor.DatItem>().Select(i => i.Name));
                }
            }
        }
    }
}
