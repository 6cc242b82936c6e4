/*
 * Checks the filter dialog. Four road and rail vehicles go in, then way type, power and a payload
 * range are set through its private controls, and OK must leave only the one matching vehicle in
 * the form's list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DatFileManager;
using Xunit;

namespace MassDatEditor.Tests
{
    public class FormFilterDatsTests
    {
        [Fact]
        public void OkKeepsOnlyTheMatchingVehicles()
        {
            using (var dats = new Dats())
            using (var form = new FormFilterDats())
            {
                form.dats = new List<DatFile>
                {
                    new DatFile(dats.Write("truck.dat", "name=Truck", "waytype=road", "power=100", "payload=20")),
                    new DatFile(dats.Write("trailer.dat", "name=Trailer", "waytype=road", "payload=20")),
                    new DatFile(dats.Write("bus.dat", "name=Bus", "waytype=road", "power=100", "payload=60")),
                    new DatFile(dats.Write("loco.dat", "name=Loco", "waytype=track", "power=100", "payload=20")),
                };
                form.Show();
                Dats.Field<ComboBox>(form, "dropdownWayType").SelectedItem = "road";
                // Index 1 of the powered dropdown drops the Trailer, the only road vehicle without
                // power.
                Dats.Field<ComboBox>(form, "dropdownPowered").SelectedIndex = 1;
                Dats.Field<CheckBox>(form, "chkPayloadMin").Checked = true;
                Dats.Field<TextBox>(form, "txtPayloadMin").Text = "20";
                Dats.Field<CheckBox>(form, "chkPayloadMax").Checked = true;
                // The range from 20 to 50 keeps the Truck at exactly 20 and drops the Bus at 60;
                // Loco is already out by way type.
                Dats.Field<TextBox>(form, "txtPayloadMax").Text = "50";

                Dats.Field<Button>(form, "buttonOK").PerformClick();

                Assert.Equal(new[] { "Truck" }, form.dats.Select(d => d.Name));
            }
        }
    }
}
