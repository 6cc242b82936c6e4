/*
 * Checks vehicle balancing against fixed numbers. Each test writes a small .dat into a temp
 * folder, reads it back through DatFile, and compares the RC and Cost that Balancing.Balance
 * returns. The cases cover every listed way type, a vehicle too weak to reach any top speed, and
 * whether diesel engines count as powered.
 */
using System.Linq;
using DatFileManager;
using Xunit;

namespace MassDatEditor.Tests
{
    public class BalancingTests
    {
        /// <summary>
        /// One powered passenger vehicle under each way type; road was worked out by hand from the
        /// formula (bonus curve 82 in 1990).
        /// </summary>
        [Theory]
        [InlineData("road", 56, 2038000)]
        [InlineData("tram_track", 40, 1585000)]
        [InlineData("water", 40, 1585000)]
        [InlineData("air", 0, 1077419.35483871)]
        [InlineData("track", 64, 3965000)]
        [InlineData("narrowgauge_track", 64, 3965000)]
        [InlineData("electrified_track", 64, 3965000)]
        [InlineData("monorail_track", 0, 0)]
        public void BalanceUsesTheFormulaOfTheWayType(string way, double rc, double cost)
        {
            using (var dats = new Dats())
            {
                var dat = new DatFile(dats.Write("v.dat", "name=V", "waytype=" + way, "freight=Passagiere", "engine_type=electric",
                    "power=600", "speed=100", "payload=40", "weight=30", "intro_year=1990"));

                double RC, Cost;
                Balancing.Balance(dat, out RC, out Cost);

                Assert.Equal(rc, RC);
                // RC is compared exactly, but Cost only to six decimal places, because the air
                // case expects a value with a long fraction.
                Assert.Equal(cost, Cost, 6);
            }
        }

        /// <summary>
        /// Returns RC then Cost as a two-element array, so whole results can be compared in one
        /// assert.
        /// </summary>
        private static double[] Balance(Dats dats, params string[] lines)
        {
            double RC, Cost;
            // Every call writes the same v.dat. DatFile reads the file in its constructor, so one
            // call's write finishes before the next call overwrites it.
            Balancing.Balance(new DatFile(dats.Write("v.dat", lines)), out RC, out Cost);
            return new[] { RC, Cost };
        }

        /// <summary>
        /// Effective power below the weight leaves no top speed in the formula; the vehicle still
        /// gets numbers.
        /// </summary>
        [Theory]
        [InlineData("road")]
        [InlineData("track")]
        public void VehicleTooWeakForItsWeightStillGetsNumbers(string way)
        {
            using (var dats = new Dats())
            {
                var balance = Balance(dats, "waytype=" + way, "freight=Passagiere", "engine_type=electric", "power=20", "speed=100",
                    "payload=40", "weight=30", "intro_year=1990");

                // Only checks that neither number is NaN; the values themselves are not fixed.
                Assert.DoesNotContain(balance, double.IsNaN);
            }
        }

        [Theory]
        [InlineData("track")]
        [InlineData("tram_track")]
        [InlineData("water")]
        public void DieselEngineIsBalancedAsPowered(string way)
        {
            using (var dats = new Dats())
            {
                var vehicle = new[] { "waytype=" + way, "freight=Passagiere", "power=600", "speed=100", "payload=40", "weight=30", "intro_year=1990" };
                var diesel = Balance(dats, vehicle.Concat(new[] { "engine_type=diesel" }).ToArray());
                var dieselElectric = Balance(dats, vehicle.Concat(new[] { "engine_type=dieselelectric" }).ToArray());
                // Without an engine_type line, Engine keeps its default, None, and the test
                // expects this to give different numbers from diesel.
                var noEngine = Balance(dats, vehicle);

                Assert.Equal(dieselElectric, diesel);
                Assert.NotEqual(noEngine, diesel);
            }
        }
    }
}
