using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DatFileManager;

namespace MassDatEditor
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Every vehicle read from the folder, keyed by Id from 1; Id 0 is the constraint picker's
        /// "none" row.
        /// </summary>
        private SortedList<Int32, DatFile> vehicles = new SortedList<Int32, DatFile>();

        /// <summary>
        /// The vehicles listed now, which the filter narrows.
        /// </summary>
        private List<DatFile> dats = new List<DatFile>();

        /// <summary>
        /// The rows of the images view, null while the data view is shown.
        /// </summary>
        private List<FileNamingTool> images;

        private string folder;

        public FormMain()
        {
            this.InitializeComponent();
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            var dialog = new FolderBrowserDialog();
            dialog.SelectedPath = Properties.Settings.Default.LastFolder;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                Properties.Settings.Default.LastFolder = dialog.SelectedPath;
                Properties.Settings.Default.Save();
                this.LoadFolder(dialog.SelectedPath);
                this.ShowData();
            }
        }

        internal void LoadFolder(string folder)
        {
            this.folder = folder;
            this.vehicles = new SortedList<Int32, DatFile>();
            foreach (var file in FileManager.GetFilesInFolder(folder, "dat", true))
            {
                var dat = new DatFile(file);
                dat.Id = this.vehicles.Count + 1;
                this.vehicles.Add(dat.Id, dat);
            }
            this.dats = this.vehicles.Values.ToList();
        }

        internal void ShowData()
        {
            this.images = null;
            this.gridDats.ReadOnly = true;
            this.gridDats.DataSource = this.dats.Select(d =>
            {
                double rc, cost;
                Balancing.Balance(d, out rc, out cost);
                return new { d.Name, WayType = d.Way, d.Freight, d.Engine, d.Power, d.Gear, d.Speed, d.Payload, d.Weight, d.IntroYear, RC = rc, Cost = cost };
            }).ToList();
        }

        internal void ShowImages()
        {
            this.images = this.dats.Select(d =>
            {
                var tool = new FileNamingTool();
                tool.ReadImages(d.FileName);
                return tool;
            }).ToList();
            this.images.Sort();
            this.gridDats.ReadOnly = false;
            // A BindingList over the same rows, since Mono binds a plain List read-only.
            this.gridDats.DataSource = new BindingList<FileNamingTool>(this.images);
            this.gridDats.Columns["OriginalFileName"].ReadOnly = true;
        }

        internal void SaveImages()
        {
            this.gridDats.EndEdit();
            foreach (var tool in this.images)
            {
                tool.WriteImages();
            }
            this.LoadFolder(this.folder);
            this.ShowImages();
        }

        private void buttonData_Click(object sender, EventArgs e)
        {
            this.ShowData();
        }

        private void buttonImages_Click(object sender, EventArgs e)
        {
            this.ShowImages();
        }

        private void buttonFilter_Click(object sender, EventArgs e)
        {
            var filter = new FormFilterDats();
            filter.dats = this.dats;
            filter.ShowDialog(this);
            this.dats = filter.dats;
            if (this.images == null)
                this.ShowData();
            else
                this.ShowImages();
        }

        private void buttonConstraints_Click(object sender, EventArgs e)
        {
            if (this.gridDats.CurrentRow == null)
                return;
            var row = this.gridDats.CurrentRow.Index;
            var vehicle = this.images == null ? this.dats[row] : this.dats.Find(d => d.FileName == this.images[row].OriginalFileName);
            var editor = new ConstraintEditor();
            editor.VehicleList = this.vehicles;
            editor.Vehicle = vehicle;
            editor.FileName = vehicle.FileName;
            editor.ShowDialog(this);
        }

        private void gridDats_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // In the images view a double-click edits the cell instead.
            if (this.images == null && e.RowIndex >= 0)
                this.buttonConstraints_Click(sender, e);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Only the images view holds edits, and only a loaded folder can be read again.
            if (this.images != null && this.folder != null)
            {
                // A file that cannot be moved or written stops the save and is reported; the
                // grid keeps the edits, so Save can run again.
                try
                {
                    this.SaveImages();
                }
                catch (IOException ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
