/*
 * Lets the user edit one vehicle's ordered "prev" and "next" constraint lines. On load it reads
 * the constraint lines from FileName into two list boxes, sorted by their numeric index, and fills
 * the vehicle picker through the filter dropdown. Add, remove, up and down rewrite the list box
 * strings directly, keeping each entry's "[n]" index equal to its row. Save reloads the vehicle's
 * lines, drops every constraint line, and appends the prev list, then the next list. The caller
 * must set VehicleList, Vehicle and FileName before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DatFileManager;

namespace MassDatEditor
{
    public partial class ConstraintEditor : Form
    {
        /// <summary>
        /// Vehicles offered as constraint targets. Read by the filter handler and by Add, which
        /// looks up a picked row's Id here to get the name it writes.
        /// </summary>
        public SortedList<Int32, DatFile> VehicleList { get; set; }

        /// <summary>
        /// The vehicle being edited. It supplies the header name and picture, and Save goes through
        /// its Load and Save.
        /// </summary>
        public DatFile Vehicle { get; set; }

        /// <summary>
        /// Path read once on form load to find the existing constraint lines. Saving goes through
        /// Vehicle instead.
        /// </summary>
        public string FileName { get; set; }

        public ConstraintEditor()
        {
            this.InitializeComponent();
        }

        private void ConstraintEditor_Load(object sender, EventArgs e)
        {
            // Keyed by the numeric index inside the line, so each list shows its entries in index
            // order whatever order the file has them in.
            var prevConstraints = new SortedList<Int32, string>();
            var nextConstraints = new SortedList<Int32, string>();

            this.labelVehicleName.Text = Vehicle.Name;
            this.pictureVehicle.Image = Vehicle.Picture;

            var lines = FileManager.FileToLineArray(this.FileName);

            foreach (var line in lines)
            {
                // The lowercased checks make "Constraint[Prev]" match as well as
                // "constraint[prev]".
                if (line.ToLower().StartsWith("constraint"))
                {
                    if (line.ToLower().Contains("[prev]"))
                    {
                        // For "constraint[prev][0]=Foo" the split gives "constraint", "prev", "",
                        // "0", "", "Foo", so data[3] is the index and data[5] the name. A
                        // non-numeric index makes Parse throw, and a repeated index makes
                        // SortedList.Add throw.
                        var data = line.Split(new[] { '[', ']', '=' });
                        var id = Int32.Parse(data[3]);
                        var name = data[5];
                        // The whole original line is stored, not just the name, so an unedited
                        // entry is written back exactly as read.
                        prevConstraints.Add(id, line);
                    }
                    else if (line.ToLower().Contains("[next]"))
                    {
                        var data = line.Split(new[] { '[', ']', '=' });
                        var id = Int32.Parse(data[3]);
                        var name = data[5];
                        nextConstraints.Add(id, line);
                    }
                }
            }

            this.prevList.Items.Clear();
            foreach (var item in prevConstraints.Values)
            {
                this.prevList.Items.Add(item);
            }

            this.nextList.Items.Clear();
            foreach (var item in nextConstraints.Values)
            {
                this.nextList.Items.Add(item);
            }

            // Moving the selection from none to the first entry raises SelectedIndexChanged, which
            // fills the vehicle list for the first time.
            this.dropdownFilter.SelectedIndex = 0;
        }

        private void dropdownFilter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items cannot be cleared while a data source is bound, so the binding is dropped
            // first.
            this.listVehicles.DataSource = null;
            this.listVehicles.Items.Clear();

            this.listVehicles.ValueMember = "id";
            this.listVehicles.DisplayMember = "name";

            var source = new List<DatItem>();

            // A "none" row with Id 0 always heads the list, whichever filter is chosen.
            var defaultOption = new DatItem();

            defaultOption.Id = 0;
            defaultOption.Name = "none";

            source.Add(defaultOption);

            switch (this.dropdownFilter.SelectedIndex)
            {
                case 1: // Trucks
                    foreach (var f in this.VehicleList.Values)
                    {
                        // A truck here is a powered road vehicle with no payload. Loaded road
                        // vehicles and unpowered trailers are left out.
                        if (f.Way == WayType.road && f.Power > 0 && f.Payload == 0)
                        {
                            var item = new DatItem();
                            item.Name = f.Name;
                            item.Id = f.Id;
                            source.Add(item);
                        }
                    }
                    break;

                case 2: // Locomotives
                    foreach (var f in this.VehicleList.Values)
                    {
                        // A locomotive is any powered, payload-free vehicle on plain or
                        // electrified track.
                        if ((f.Way == WayType.track || f.Way == WayType.electrified_track) && f.Power > 0 && f.Payload == 0)
                        {
                            var item = new DatItem();
                            item.Name = f.Name;
                            item.Id = f.Id;
                            source.Add(item);
                        }
                    }
                    break;
                // Index 0 ("All vehicles") lands here and lists every vehicle unfiltered.
                default:
                    foreach (var f in this.VehicleList.Values)
                    {
                        var item = new DatItem();
                        item.Name = f.Name;
                        item.Id = f.Id;
                        source.Add(item);
                    }
                    break;
            }

            this.listVehicles.DataSource = source;
        }

        private void buttonAddItem_Click(object sender, EventArgs e)
        {
            // Both Add buttons share this handler, so the target list is chosen by the button's
            // Name. A renamed button falls through and does nothing.
            switch ((sender as Button).Name)
            {
                case "buttonAddPrev":
                    this.Add(this.prevList);
                    break;
                case "buttonAddNext":
                    this.Add(this.nextList);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Compares the text between the first and second '=' with name, exactly and
        /// case-sensitively. For "constraint[next][1]=Foo" that text is "Foo". Entries without '='
        /// never match.
        /// </summary>
        private bool ExistsConstraint(string name, ListBox list)
        {
            foreach (var item in list.Items)
            {
                var s = item.ToString();

                if (s.Contains("="))
                {
                    if (s.Split('=')[1] == name)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The current lines are reloaded from the vehicle, not from the ones read at form
            // load.
            var lines = Vehicle.Load();

            var list = new List<string>();

            foreach (var line in lines)
            {
                // Every constraint line is dropped, including any that is neither prev nor next.
                // The list boxes then become the only source of constraints, which are appended at
                // the end.
                if (!line.ToLower().StartsWith("constraint"))
                    list.Add(line);
            }

            foreach (var item in prevList.Items)
            {
                list.Add(item.ToString());
            }

            foreach (var item in nextList.Items)
            {
                list.Add(item.ToString());
            }

            lines = list.ToArray();

            try
            {
                Vehicle.Save(lines);
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void Add(ListBox destination)
        {
            // Any list other than nextList is treated as the prev list.
            var kind = destination == this.nextList ? "next" : "prev";

            foreach (var e in this.listVehicles.SelectedItems)
            {
                var item = (DatItem)e;

                // The "none" row (Id 0) is no vehicle, so it adds its own name.
                DatFile v;
                var name = this.VehicleList.TryGetValue(item.Id, out v) ? v.Name : item.Name;

                // Checking before each add also stops a vehicle chosen twice in one selection from
                // being added twice.
                if (!ExistsConstraint(name, destination))
                {
                    // The new index is the current item count, so with two entries already
                    // present, adding "Bus" to prev gives "constraint[prev][2]=Bus".
                    destination.Items.Add("constraint[" + kind + "][" + destination.Items.Count.ToString() + "]=" + name);
                }
            }
        }

        private void buttonListUp_Click(object sender, EventArgs e)
        {
            switch ((sender as Button).Name)
            {
                case "buttonPrevUp":
                    this.MoveUp(this.prevList);
                    break;
                case "buttonNextUp":
                    this.MoveUp(this.nextList);
                    break;
                default:
                    break;
            }
        }

        private void MoveUp(ListBox listBox)
        {
            // Index 0 cannot move up, and -1 means nothing is selected.
            if (listBox.SelectedIndex > 0)
            {
                // Captured here because clearing Items below resets SelectedIndex.
                var index = listBox.SelectedIndex;

                var list = new List<string>();

                for (int i = 0; i < listBox.Items.Count; i++)
                {
                    // Swaps the selected row with the one above while renumbering both. With row 2
                    // selected, row 2's "[2]" becomes "[1]" at position 1, and row 1's "[1]"
                    // becomes "[2]" at position 2.
                    if (i == listBox.SelectedIndex - 1)
                    {
                        var item = listBox.Items[i + 1].ToString();
                        item = item.Replace("[" + (i + 1).ToString() + "]", "[" + i.ToString() + "]");

                        list.Add(item);
                    }
                    else if (i == listBox.SelectedIndex)
                    {
                        var item = listBox.Items[i - 1].ToString();
                        item = item.Replace("[" + (i - 1).ToString() + "]", "[" + i.ToString() + "]");

                        list.Add(item);
                    }
                    else
                    {
                        list.Add(listBox.Items[i].ToString());
                    }
                }

                listBox.Items.Clear();
                foreach (var item in list)
                {
                    listBox.Items.Add(item);
                }

                // Reselects the moved entry at its new position, so repeated clicks keep moving
                // the same entry.
                listBox.SelectedIndex = index - 1;
            }
        }

        private void buttonListDown_Click(object sender, EventArgs e)
        {
            switch ((sender as Button).Name)
            {
                case "buttonPrevDown":
                    this.MoveDown(this.prevList);
                    break;
                case "buttonNextDown":
                    this.MoveDown(this.nextList);
                    break;
                default:
                    break;
            }
        }

        private void MoveDown(ListBox listBox)
        {
            // The last row cannot move down, and nothing happens without a selection.
            if (listBox.SelectedIndex >= 0 && listBox.SelectedIndex < listBox.Items.Count - 1)
            {
                var index = listBox.SelectedIndex;

                var list = new List<string>();

                for (int i = 0; i < listBox.Items.Count; i++)
                {
                    // Mirror of MoveUp: the selected row and the one below swap places and swap
                    // their "[n]" indices.
                    if (i == listBox.SelectedIndex)
                    {
                        var item = listBox.Items[i + 1].ToString();
                        item = item.Replace("[" + (i + 1).ToString() + "]", "[" + i.ToString() + "]");

                        list.Add(item);
                    }
                    else if (i == listBox.SelectedIndex + 1)
                    {
                        var item = listBox.Items[i - 1].ToString();
                        item = item.Replace("[" + (i - 1).ToString() + "]", "[" + i.ToString() + "]");

                        list.Add(item);
                    }
                    else
                    {
                        list.Add(listBox.Items[i].ToString());
                    }
                }

                listBox.Items.Clear();
                foreach (var item in list)
                {
                    listBox.Items.Add(item);
                }

                listBox.SelectedIndex = index + 1;
            }
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            switch ((sender as Button).Name)
            {
                case "buttonRemovePrev":
                    this.Remove(this.prevList);
                    break;
                case "buttonRemoveNext":
                    this.Remove(this.nextList);
                    break;
                default:
                    break;
            }
        }

        private void Remove(ListBox listBox)
        {
            if (listBox.SelectedIndex >= 0 && listBox.SelectedIndex < listBox.Items.Count)
            {
                var index = listBox.SelectedIndex;

                var list = new List<string>();

                // Rows before the removed one keep their indices unchanged.
                for (int i = 0; i < listBox.SelectedIndex; i++)
                {
                    list.Add(listBox.Items[i].ToString());
                }

                // Each later row shifts up one place, so its index drops by one. Removing row 1 of
                // three turns "[2]" into "[1]".
                for (int i = listBox.SelectedIndex + 1; i < listBox.Items.Count; i++)
                {
                    var item = listBox.Items[i].ToString();
                    item = item.Replace("[" + i.ToString() + "]", "[" + (i - 1).ToString() + "]");

                    list.Add(item);
                }

                listBox.Items.Clear();
                foreach (var item in list)
                {
                    listBox.Items.Add(item);
                }

                // Selects the row above the removed one. Removing row 0 gives -1, which leaves
                // nothing selected.
                listBox.SelectedIndex = index - 1;
            }
        }

        private void buttonClearPrev_Click(object sender, EventArgs e)
        {
            // Only the list box is cleared. The file keeps its constraints until Save is clicked.
            this.prevList.Items.Clear();
        }

        private void buttonClearNext_Click(object sender, EventArgs e)
        {
            this.nextList.Items.Clear();
        }

        /// <summary>
        /// Row type bound to the vehicle list. Id 0 is reserved for the "none" row.
        /// </summary>
        public class DatItem
        {
            public string Name { get; set; }
            public int Id { get; set; }
        }
    }
}
