/*
 * Builds a fixed table of year-indexed reference curves once, in the constructor, and hands them
 * out through read-only getters. Each Curve answers getValue by linear interpolation between the
 * two points around the year and holds its last value from the final point on. Before 1870 it
 * extends the first segment backwards. There are three families (speed, power and bonus speed),
 * and callers may compare a vehicle's figure against them with getValueOver.
 */
namespace MassDatEditor
{
    /// <summary>
    /// Year-based reference curves for vehicle performance: maximum speed, power and bonus speed
    /// for the different vehicle categories (track, tram, water, air, road and monorail).
    /// There are no power curves for autogyros.
    /// </summary>
    public class VehicleCurves
    {
        /// <summary>
        /// Maximum speed curves, one per category, assigned only in the constructor and returned by
        /// the matching getters.
        /// </summary>
        Curve _trackCurve;
        Curve _tramCurve;
        Curve _seaCurve;
        Curve _airCurve;
        Curve _roadCurve;
        Curve _monoCurve;

        /// <summary>
        /// Power curves; road has two, _roadvpCurve behind RoadVehiclePowerCurve and _roadtpCurve
        /// behind RoadTruckPowerCurve.
        /// </summary>
        Curve _trackpCurve;
        Curve _trampCurve;
        Curve _seapCurve;
        Curve _airpCurve;
        Curve _roadvpCurve;
        Curve _roadtpCurve;
        Curve _monopCurve;

        /// <summary>
        /// Bonus speed curves use irregular year points; in _bonusAir the step from 670 in 2020 to
        /// 790 in 2021 makes the value jump by 120 within one year.
        /// </summary>
        Curve _bonusAir;
        Curve _bonusTram;
        Curve _bonusTrack;
        Curve _bonusWater;
        Curve _bonusRoad;

        /// <summary>
        /// Worked value: TrackSpeedCurve.getValue(1960) falls between 1950 (85) and 1975 (120), so
        /// m = 35/25 = 1.4 and the result is 85 + 10 * 1.4 = 99. For 1860 the first segment is
        /// extended, giving 45 - 10 * 5/30, about 43.33.
        /// </summary>
        public VehicleCurves ()
        {
            //curves for max speed vs. year
            _trackCurve = new Curve(
                new int[] { 1870, 1900, 1925, 1950, 1975, 2000, 2025, 2050, 2999 },
                new int[] { 45, 50, 65, 85, 120, 150, 175, 180, 180 });
            _tramCurve = new Curve(
                new int[] { 1870, 1900, 1925, 1950, 1975, 2000, 2025, 2050, 2999 },
                new int[] { 40, 45, 50, 55, 70, 85, 90, 95, 95 });
            _seaCurve = new Curve(
                new int[] { 1870, 1900, 1925, 1950, 1975, 2000, 2025, 2050, 2999 },
                new int[] { 15, 20, 24, 28, 32, 36, 38, 40, 40 });
            _airCurve = new Curve(
                new int[] { 1870, 1900, 1925, 1950, 1975, 2000, 2025, 2050, 2999 },
                new int[] { 50, 100, 150, 300, 800, 850, 875, 900, 900 });
            _roadCurve = new Curve(
                new int[] { 1870, 1900, 1925, 1950, 1975, 2000, 2025, 2050, 2999 },
                new int[] { 25, 28, 32, 55, 65, 90, 93, 95, 95 });
            _monoCurve = new Curve(
                new int[] { 1870, 1900, 1925, 1950, 1975, 2000, 2025, 2050, 2999 },
                new int[] { 45, 50, 55, 60, 75, 100, 115, 120, 120 });
            //curves for power vs. year
            _trackpCurve = new Curve(
                new int[] { 1870, 1900, 1925, 1950, 1975, 2000, 2025, 2050 },
                new int[] { 150, 250, 350, 900, 1400, 2000, 2250, 2300 });
            // The tram power points are the same numbers as the tram speed points, and the
            // monorail power points repeat the monorail speed points.
            _trampCurve = new Curve(
                new int[] { 1870, 1900, 1925, 1950, 1975, 2000, 2025, 2050 },
                new int[] { 40, 45, 50, 55, 70, 85, 90, 95 });
            _seapCurve = new Curve(
                new int[] { 1870, 1900, 1925, 1950, 1975, 2000, 2025, 2050 },
                new int[] { 300, 350, 800, 1050, 1125, 1175, 1200, 1210 });
            // Air power climbs steeply after 1950; for 1960 the slope is 5700/25 = 228, giving
            // 2500 + 10 * 228 = 4780.
            _airpCurve = new Curve(
                new int[] { 1870, 1900, 1925, 1950, 1975, 2000, 2025, 2050 },
                new int[] { 400, 500, 625, 2500, 8200, 14000, 19000, 20000 });
            _roadvpCurve = new Curve(
                new int[] { 1870, 1900, 1925, 1950, 1975, 2000, 2025, 2050 },
                new int[] { 15, 22, 30, 45, 65, 100, 110, 115 });
            _roadtpCurve = new Curve(
                new int[] { 1870, 1900, 1925, 1950, 1975, 2000, 2025, 2050 },
                new int[] { 20, 35, 50, 60, 120, 200, 250, 250 });
            _monopCurve = new Curve(
                new int[] { 1870, 1900, 1925, 1950, 1975, 2000, 2025, 2050 },
                new int[] { 45, 50, 55, 60, 75, 100, 115, 120 });
            //bonus speed curves
            _bonusAir = new Curve(
                new int[] { 1870, 1925, 1942, 1966, 1978, 2020, 2021, 2999 },
                new int[] { 150, 150, 220, 400, 600, 670, 790, 790 });
            _bonusTram = new Curve(
                new int[] { 1870, 1940, 1970, 1986, 2025, 2999 },
                new int[] { 25, 50, 70, 76, 108, 108 });
            _bonusTrack = new Curve(
                new int[] { 1870, 1903, 1950, 2040, 2999 },
                new int[] { 25, 48, 85, 210, 210 });
            // Water bonus is flat from 1972, so every later year returns 33.
            _bonusWater = new Curve(
                new int[] { 1870, 1900, 1972, 2040, 2999 },
                new int[] { 10, 24, 33, 33, 33 });
            _bonusRoad = new Curve(
                new int[] { 1870, 1920, 1950, 1970, 2020, 2999 },
                new int[] { 15, 30, 50, 70, 100, 100 });
        }

        /// <summary>
        /// Getters return the single instance built in the constructor, so all callers share the
        /// same curve objects.
        /// </summary>
        public Curve TrackSpeedCurve
        {
            get { return _trackCurve; }
        }

        public Curve TramSpeedCurve
        {
            get { return _tramCurve; }
        }

        public Curve SeaSpeedCurve
        {
            get { return _seaCurve; }
        }

        public Curve AirSpeedCurve
        {
            get { return _airCurve; }
        }

        public Curve RoadSpeedCurve
        {
            get { return _roadCurve; }
        }

        public Curve MonorailSpeedCurve
        {
            get { return _monoCurve; }
        }

        /// <summary>
        /// Power curves stop at 2050; for any later year getValue finds no greater point and
        /// returns the 2050 value, the same effect the repeated 2999 point has on the speed curves.
        /// </summary>
        public Curve TrackPowerCurve
        {
            get { return _trackpCurve;}
        }

        public Curve TramPowerCurve
        {
            get { return _trampCurve; }
        }

        public Curve SeaPowerCurve
        {
            get { return _seapCurve; }
        }

        public Curve AirPowerCurve
        {
            get { return _airpCurve; }
        }

        public Curve RoadVehiclePowerCurve
        {
            get { return _roadvpCurve; }
        }

        public Curve RoadTruckPowerCurve
        {
            get { return _roadtpCurve; }
        }

        public Curve MonorailPowerCurve
        {
            get { return _monopCurve; }
        }

        /// <summary>
        /// Example with getValueOver: BonusRoad in 1995 lies between 70 (1970) and 100 (2020),
        /// slope 0.6, so the reference is 85; a value of 102 gives (102/85 - 1) * 100 = 20 percent
        /// over the curve.
        /// </summary>
        public Curve BonusAir
        {
            get { return _bonusAir; }
        }

        public Curve BonusTram
        {
            get { return _bonusTram; }
        }

        public Curve BonusTrack
        {
            get { return _bonusTrack; }
        }

        public Curve BonusWater
        {
            get { return _bonusWater; }
        }

        public Curve BonusRoad
        {
            get { return _bonusRoad; }
        }
    }
}
