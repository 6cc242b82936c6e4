/*
 * Narrows a list of DatFile objects by way type, freight type, power and inclusive payload and
 * speed bounds. The caller assigns dats, the Load handler fills the drop-downs, and the OK handler
 * checks the enabled bounds, keeps each file that passes every active test and stores the
 * survivors back in dats before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DatFileManager;

namespace MassDatEditor
{
    public partial class FormFilterDats : Form
    {
        public FormFilterDats()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the input list before OK is clicked and the filtered list after; it must be
        /// assigned before OK.
        /// </summary>
        public List<DatFile> dats { get; set; }

        private void FormFilterDats_Load(object sender, EventArgs e)
        {
            // Replaces the designer's fixed items with "All" followed by the WayType enum names,
            // so index 0 means no way filter.
            dropdownWayType.Items.Clear();
            dropdownWayType.Items.Add("All");
            foreach (string s in Enum.GetNames(typeof(WayType)))
            {
                dropdownWayType.Items.Add(s);
            }
            dropdownWayType.SelectedIndex = 0;
            // Index 0 keeps every file, 1 keeps files whose Power is above zero, and 2 keeps files
            // whose Power is zero.
            dropdownPowered.SelectedIndex = 0;
            ddlFreight.Items.Clear();
            ddlFreight.Items.Add("All");
            foreach (string s in Enum.GetNames(typeof(FreightType)))
            {
                ddlFreight.Items.Add(s);
            }
            ddlFreight.SelectedIndex = 0;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // These defaults are never compared, because each bound is tested only when its box is
            // checked.
            int pMin = 0, pMax = 9999;
            int sMin = 0, sMax = 9999;
            // An enabled bound that fails to parse shows a message and returns, leaving dats
            // unchanged.
            if (chkPayloadMin.Checked && !int.TryParse(txtPayloadMin.Text, out pMin))
            {
                MessageBox.Show("Wrong minimum payload!");
                return;
            }
            if (chkPayloadMax.Checked && !int.TryParse(txtPayloadMax.Text, out pMax))
            {
                MessageBox.Show("Wrong maximum payload!");
                return;
            }
            if (chkSpeedMin.Checked && !int.TryParse(txtSpeedMin.Text, out sMin))
            {
                MessageBox.Show("Wrong minimum speed!");
                return;
            }
            if (chkSpeedMax.Checked && !int.TryParse(txtSpeedMax.Text, out sMax))
            {
                MessageBox.Show("Wrong maximum speed!");
                return;
            }
            List<DatFile> newdats = new List<DatFile>();
            foreach (DatFile df in dats)
            {
                bool valid = true;
                // Compares the enum value's name with the selected text, which matches because
                // Load built the items from Enum.GetNames.
                if (dropdownWayType.SelectedItem.ToString() != "All")
                {
                    if (df.Way.ToString() != dropdownWayType.SelectedItem.ToString())
                    {
                        valid = false;
                    }
                }
                if (ddlFreight.SelectedItem.ToString() != "All")
                {
                    if (df.Freight.ToString() != ddlFreight.SelectedItem.ToString())
                    {
                        valid = false;
                    }
                }
                if (dropdownPowered.SelectedIndex == 1 && df.Power == 0)
                {
                    valid = false;
                }
                if (dropdownPowered.SelectedIndex == 2 && df.Power > 0)
                {
                    valid = false;
                }
                // Bounds are inclusive: with a minimum of 10 and a maximum of 20, payloads of 10
                // and 20 pass and 21 fails.
                if (chkPayloadMin.Checked && df.Payload < pMin)
                {
                    valid = false;
                }
                if (chkPayloadMax.Checked && df.Payload > pMax)
                {
                    valid = false;
                }
                if (chkSpeedMin.Checked && df.Speed < sMin)
                {
                    valid = false;
                }
                if (chkSpeedMax.Checked && df.Speed > sMax)
                {
                    valid = false;
                }
                if (valid)
                {
                    newdats.Add(df);
                }
            }
            dats = newdats;
            Close();
        }
    }
}
