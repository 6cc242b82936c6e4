/*
 * Estimates two balancing figures, RC and Cost, for a vehicle described by a DatFile, using a
 * separate formula for each way type. Balance picks a Calculate method from the way type. Each
 * formula combines per-freight lookup tables, a yearly distance built from a speed times
 * C_SQUARES_PER_YEAR, engine-type factors and a bonus speed for the intro year from VehicleCurves.
 * Road, tram, train and ship derive RC first and then Cost from the income RC leaves over, while
 * the airplane formula derives Cost first and subtracts it from income to get RC. No state is kept
 * between calls apart from the static constants.
 */
using DatFileManager;
using System;

namespace MassDatEditor
{
    public static class Balancing
    {
        //https://simutrans-germany.com/wiki/wiki/en/index.php?title=Physics_of_Simutrans:_Forces,_Power,_Acceleration,_and_Speed

        #region [stuff in norm scale]
        const double C_WAIT_PENALTY = 0.15;             // mittlerer Zeitverlust beim einsetzen bis Laden starten

        const double C_WEIGHT_MULTIPLIER = 9.0;  // 9 ist erste Korrektur dass 4kn beschleunigung für vollen LKW bei 3 verbleibt
        const double C_POWER_MODIFIER = 0.2;

        const double C_SQUARES_PER_SECOND = 0.0113;   //  orginal 1/90 wurde nach test durch simu angepasst

        const double C_BITS_PER_MONTH = 19.0; // C_MIN_DIVISOR + C_BASE_WAIT
        const double C_MONTHS_IN_YEAR = 12.0;
        /// <summary>
        /// Non-const static fields are initialized in textual order, so C_MONTH_LENGTH must stay
        /// above C_SQUARES_PER_YEAR, or it would still read 0 there; 2^19 / 1000 gives 524.288.
        /// </summary>
        static double C_MONTH_LENGTH = Math.Pow(2.0, C_BITS_PER_MONTH) / 1000.0; // Betreiber können distance_per_tile natürlich umstellen
        /// <summary>
        /// 12 * 524.288 * 0.0113 ≈ 71.09 squares per year per unit of speed; every yearly distance
        /// below multiplies a speed by this value.
        /// </summary>
        static double C_SQUARES_PER_YEAR = C_MONTHS_IN_YEAR * C_MONTH_LENGTH * C_SQUARES_PER_SECOND;
        const int C_STANDARD_ROAD_CARGO = 20;
        const int C_INCOME_DIVIDER = 3;
        const int C_BASE_YEAR = 1960;
        /// <summary>
        /// Feeds velocity = 1 - (IntroYear - 1960) * 0.0025, which gives 1.0 for 1960, 0.9 for 2000
        /// and more than 1 for earlier years.
        /// </summary>
        const double C_YEAR_MODIFIER = 0.0025;
        /// Mittlere Länge einer Bahnroute (gemessen in Planquadraten) im Onlinespiel
        const int C_STANDARD_TRACK_ROUTE_LENGTH = 50;
        #endregion

        /// <summary>
        /// Picks the formula by way type. Narrow gauge, track and electrified track share the train
        /// formula, water uses the ship formula, and any other way type yields RC = 0 and Cost = 0.
        /// </summary>
        public static void Balance(DatFile dat, out double RC, out double Cost)
        {
            switch (dat.Way)
            {
                case WayType.road:
                    CalculateRoad(dat, out RC, out Cost);
                    break;
                case WayType.tram_track:
                    CalculateTram(dat, out RC, out Cost);
                    break;
                case WayType.air:
                    CalculateAirplane(dat, out RC, out Cost);
                    break;
                case WayType.water:
                    CalculateShip(dat, out RC, out Cost);
                    break;
                case WayType.narrowgauge_track:
                    CalculateTrain(dat, out RC, out Cost);
                    break;
                case WayType.track:
                case WayType.electrified_track:
                    CalculateTrain(dat, out RC, out Cost);
                    break;
                default:
                    RC = 0;
                    Cost = 0;
                    break;
            }
            return;
        }

        public static double getCargoAverageLevel(FreightType freight)
        {
            switch (freight)
            {
                case FreightType.Passagiere: return 1.4;
                case FreightType.Mail: return 1.5;
                case FreightType.Good_General: return 1.0;
                case FreightType.Steel: return 1.2;
                case FreightType.ConstructionMaterials: return 1.1;
                case FreightType.sand: return 1.1;
                case FreightType.Material_General: return 1.2;
                case FreightType.Oil: return 1.4;
                case FreightType.Stone: return 1.2;
                case FreightType.Coal: return 1.5;
                case FreightType.Ore: return 1.1;
                case FreightType.Goods: return 1.2;
                case FreightType.Livestock: return 1.2;
                case FreightType.Fish: return 1.0;
                default: return 1.2;
            }
        }

        /// <summary>
        /// Base revenue per unit of cargo; every income figure multiplies it by units carried,
        /// distance and the passenger factor, then divides by C_INCOME_DIVIDER. Unlisted types get
        /// 40.
        /// </summary>
        public static double getCargoAverageRevenue(FreightType freight)
        {
            switch (freight)
            {
                case FreightType.Passagiere: return 12.0;
                case FreightType.Mail: return 14.0;
                case FreightType.Good_General: return 31.0;
                case FreightType.Steel: return 42.0;
                case FreightType.ConstructionMaterials: return 22.0;
                case FreightType.sand: return 40.0;
                case FreightType.Material_General: return 33.0;
                case FreightType.Oil: return 140.0;
                case FreightType.Stone: return 35.0;
                case FreightType.Coal: return 70.0;
                case FreightType.Ore: return 30.0;
                case FreightType.Goods: return 51.0;
                case FreightType.Livestock: return 45.0;
                case FreightType.Fish: return 36.0;
                default: return 40.0;
            }
        }

        /// <summary>
        /// Sets how strongly speed relative to the bonus speed changes income: factor = 1 + (100 *
        /// speed / bonus_speed - 100) * value / 1000. Passengers (18) at 20% over the bonus speed
        /// give 1 + 20 * 18 / 1000 = 1.36. Unlike the other tables, unknown has its own value here,
        /// and unlisted types get 0, which removes the speed effect.
        /// </summary>
        public static double getCargoAverageBonus(FreightType freight)
        {
            switch (freight)
            {
                case FreightType.Passagiere: return 18.0;
                case FreightType.Mail: return 15.0;
                case FreightType.Good_General: return 0.0;
                case FreightType.Steel: return 9.0;
                case FreightType.ConstructionMaterials: return 2.0;
                case FreightType.sand: return 0.0;
                case FreightType.Material_General: return 3.0;
                case FreightType.Oil: return 15.0;
                case FreightType.Stone: return 5.0;
                case FreightType.Coal: return 10.0;
                case FreightType.Ore: return 5.0;
                case FreightType.Goods: return 17.0;
                case FreightType.Livestock: return 15.0;
                case FreightType.Fish: return 1.0;
                case FreightType.unknown: return 14.0;
                default: return 0.0;
            }
        }

        /// <summary>
        /// Weight of one unit of cargo; callers divide payload times this by 1000 to get tonnes of
        /// loaded cargo.
        /// </summary>
        public static double getCargoAverageWeigth(FreightType freight)
        {
            switch (freight)
            {
                case FreightType.Passagiere: return 85.0;
                case FreightType.Mail: return 50.0;
                case FreightType.Good_General: return 1000.0;
                case FreightType.Steel: return 689.0;
                case FreightType.ConstructionMaterials: return 1000.0;
                case FreightType.sand: return 1000.0;
                case FreightType.Material_General: return 810.0;
                case FreightType.Oil: return 1800.0;
                case FreightType.Stone: return 1000.0;
                case FreightType.Coal: return 1000.0;
                case FreightType.Ore: return 1000.0;
                case FreightType.Goods: return 450.0;
                case FreightType.Livestock: return 1000.0;
                case FreightType.Fish: return 225.0;
                default: return 800.0;
            }
        }

        /// <summary>
        /// Units one wagon carries; CalculateTrain divides spare pulling power by it to count
        /// wagons, then multiplies the wagon count by it for their income.
        /// </summary>
        public static double getCargoAverageWagonLoad(FreightType freight)
        {
            switch (freight)
            {
                case FreightType.Passagiere: return 75.0;
                case FreightType.Mail: return 80.0;
                case FreightType.Good_General: return 30.0;
                case FreightType.Steel: return 25.0;
                case FreightType.ConstructionMaterials: return 40.0;
                case FreightType.sand: return 26.0;
                case FreightType.Material_General: return 30.0;
                case FreightType.Oil: return 8.0;
                case FreightType.Stone: return 26.0;
                case FreightType.Coal: return 18.0;
                case FreightType.Ore: return 28.0;
                case FreightType.Goods: return 20.0;
                case FreightType.Livestock: return 24.0;
                case FreightType.Fish: return 22.0;
                default: return 30.0;
            }
        }

        public static double getCargoAverageCarLoad(FreightType freight)
        {
            switch (freight)
            {
                case FreightType.Passagiere: return 70.0;
                case FreightType.Mail: return 60.0;
                case FreightType.Good_General: return 18.0;
                case FreightType.Steel: return 20.0;
                case FreightType.ConstructionMaterials: return 20.0;
                case FreightType.sand: return 20.0;
                case FreightType.Material_General: return 16.0;
                case FreightType.Oil: return 4.0;
                case FreightType.Stone: return 16.0;
                case FreightType.Coal: return 14.0;
                case FreightType.Ore: return 20.0;
                case FreightType.Goods: return 14.0;
                case FreightType.Livestock: return 15.0;
                case FreightType.Fish: return 18.0;
                default: return 20.0;
            }
        }

        /// <summary>
        /// Yearly distance for a road vehicle: the lower of Speed and a power-to-mass estimate,
        /// times C_SQUARES_PER_YEAR, an anti-fling correction and 0.85. Only CalculateRoad calls
        /// it.
        /// </summary>
        private static double calcDrivenDistance(DatFile dat)
        {
            //https://simutrans-germany.com/wiki/wiki/en/index.php?title=Physics_of_Simutrans:_Forces,_Power,_Acceleration,_and_Speed

            double actual_maxspeed = 0;

            // Unpowered vehicles keep their nominal Speed, so the Math.Min below returns Speed.
            if (dat.Power == 0)
            {

                actual_maxspeed = dat.Speed;

            }
            else
            {
                // Effective power per unit of loaded mass, where loaded mass is Weight plus
                // payload times cargo weight / 1000, scaled by C_STANDARD_TRACK_ROUTE_LENGTH. It
                // is squared and rounded next and only matters where it ends up below Speed.
                double term = C_STANDARD_TRACK_ROUTE_LENGTH * (dat.Power * dat.Gear / 100) / (dat.Weight + (dat.Payload * getCargoAverageWeigth(dat.Freight) / 1000.0));
            term = Math.Pow(term, 2);               // Potenziert, da der Kehrwert genutzt wird
            actual_maxspeed = Math.Round(term);

        }
            // anti-fling
            double anti_fling_speed = 0;
            // Zero or negative Power skips the square root; the correction then comes out as 1 -
            // 0.2 = 0.8.
            if (dat.Power <= 0)
            {
                anti_fling_speed = 1.0; // Strecke für Normbetrachtung
            }
            else
            {
                // Example: Weight 10, Power 100 and Gear 100 give 90 / 100 = 0.9.
                double distance_multiplier = (dat.Weight * C_WEIGHT_MULTIPLIER) / ((dat.Power) * (dat.Gear / 100.0));
                anti_fling_speed = 1 / Math.Sqrt(distance_multiplier);
            }
            // Because anti_fling_speed is 1 / sqrt(multiplier), this equals 1 - 0.2 *
            // sqrt(multiplier); for 0.9 that is about 0.81, and it reaches 0 when the multiplier
            // hits 25.
            double anti_fling_correction = 1 - (1 / anti_fling_speed) * C_POWER_MODIFIER;
            double distance_ratio = Math.Min(dat.Speed, actual_maxspeed); // Hier nehmen wir das Minimum dieser beiden Werte, weil der Gleisumfahrungsalgorithmus zusätzlich das Minimum nimmt.
            // Example for Power 0 and Speed 100: 100 * 71.09 * 0.8 * 0.85 ≈ 4834.
            return distance_ratio * C_SQUARES_PER_YEAR * anti_fling_correction * 0.85;
        }

        /// <summary>
        /// RC is income per unit of distance scaled by engine and passenger factors, and Cost is
        /// the yearly income left over after RC, weighted and rounded to thousands.
        /// </summary>
        public static void CalculateRoad(DatFile dat, out double RC, out double Cost)
        {

            double wait_penalty = 0.4;
            double engine = 0.0;
            double power_modifier = 0.0;

            // engine scales RC and power_modifier scales Cost; unlisted engine types fall back to
            // 0.5 and C_POWER_MODIFIER.
            switch (dat.Engine)
            {
                case EngineType.Battery: engine = 1.0; power_modifier = 1.0; break;
                case EngineType.Diesel: engine = 0.9; power_modifier = 1.25; break;
                case EngineType.Electric: engine = 0.9; power_modifier = 1.05; break;
                case EngineType.Turborcharged: engine = 0.95; power_modifier = 1.1; break;
                case EngineType.Steam: engine = 0.9; power_modifier = 1.3; break;
                case EngineType.unknown: engine = 1.1; power_modifier = 0.8; break;
                default: engine = 0.5; power_modifier = Balancing.C_POWER_MODIFIER; break;
            }

            double passenger = 0.0;
            // Unknown freight gets the same 0.475 as the default case.
            switch (dat.Freight)
            {
                case FreightType.Passagiere: passenger = 0.7; break;
                case FreightType.unknown: passenger = 0.475; break;
                default: passenger = 0.475; break;
            }
            // Road is the only formula whose distance comes from calcDrivenDistance, so power,
            // gear and loaded mass can lower it.
            double distance_ratio = calcDrivenDistance(dat);
            double well_margin = 4;
            double velocity = 1 - (dat.IntroYear - C_BASE_YEAR) * C_YEAR_MODIFIER;
            // A zero payload falls back to 18 units instead of yielding no income.
            double cap = (dat.Payload == 0) ? 18 : dat.Payload; // best capacity for simutrans stage coach

            VehicleCurves curves = new VehicleCurves();
            // Bonus speed for the intro year; income rises or falls with how far actual_maxspeed
            // lies from it.
            double bonus_road = curves.BonusRoad.getValue(dat.IntroYear);
            double actual_maxspeed = dat.Speed;
            if (dat.Power > 0)
            {
                // Equals 50 * sqrt(P*G/100/W - 1), but never below 1: a vehicle whose effective
                // power does not exceed its Weight only crawls. Example: P*G/100 = 2 * W gives 50.
                actual_maxspeed = Math.Sqrt(Math.Max(1, dat.Power * dat.Gear / 100 * 2500 / dat.Weight - 2500));
                // The power estimate can only lower the speed; it never raises it above Speed.
                actual_maxspeed = Math.Min(dat.Speed, actual_maxspeed);
            }
            // Example: 18 passengers at revenue 12 and factor 0.7 give 18 * 12 * 0.7 / 3 = 50.4
            // per unit of distance_ratio.
            double RC1 = cap * getCargoAverageRevenue(dat.Freight) * distance_ratio * passenger / C_INCOME_DIVIDER;
                // The factor is 1 when actual_maxspeed equals bonus_road and falls below 1 for
                // slower vehicles.
                RC1 *= 1 + (100 * actual_maxspeed / bonus_road - 100) * getCargoAverageBonus(dat.Freight) / 1000;
            // RC1 already contains distance_ratio, so dividing by it leaves RC independent of
            // distance apart from rounding: 50.4 * 0.4 * 0.9 (Diesel) = 18.1, which rounds to 18.
            RC = Math.Round(RC1 * wait_penalty / distance_ratio * engine, 0);

            if (dat.Power == 0)
            {
                // Halving comes after rounding, so an odd RC ends in .5. It also comes before
                // Cost, so the lower RC of an unpowered vehicle raises its Cost.
                RC = RC / 2;
            }
            // RC1 - RC * distance_ratio is the yearly income left over after RC, and distance
            // scales Cost only through this term. With well_margin 4 and Diesel 1.25 it is
            // multiplied by 5 times velocity, then rounded to the nearest thousand.
            Cost = Math.Round((well_margin * power_modifier * velocity * (RC1 - RC * distance_ratio) / 1000)) * 1000;
        }

        /// <summary>
        /// Berechnung einer Strassenbahn
        /// </summary>
        /// <param name="dat"></param>
        /// <param name="RC"></param>
        /// <param name="Cost"></param>
        public static void CalculateTram(DatFile dat, out double RC, out double Cost)
        {
            // Same scheme as CalculateRoad, but distance takes 0.7 of Speed directly, with no
            // power or mass term, and RC has no velocity factor.
            double wait_penalty = 0.4;
            double engineMalus = 0.0, powerMalus = 0.0;

            switch (dat.Engine)
            {
                case EngineType.Battery:
                    engineMalus = 0.93;
                    powerMalus = 0.95;
                    break;
                case EngineType.Electric:
                    engineMalus = 0.87;
                    powerMalus = 1.1;
                    break;
                case EngineType.Turborcharged:
                    engineMalus = 0.86;
                    powerMalus = 1.2;
                    break;
                case EngineType.Steam:
                    engineMalus = 0.81;
                    powerMalus = 1.3;
                    break;
                case EngineType.unknown:
                    engineMalus = 0.99;
                    powerMalus = 0.8;
                    break;
                case EngineType.Diesel:
                case EngineType.DieselElectric:
                    engineMalus = 1.04;
                    powerMalus = 0.5;
                    break;
                default:
                    engineMalus = 0.23;
                    powerMalus = 0.25;
                    break;
            }

            // Unpowered trams take the default factors whatever Engine says.
            if (dat.Power == 0)
            {
                engineMalus = 0.23;
                powerMalus = 0.25;
            }

            double passenger = 0;
            // Unknown freight gives 0, so RC1, RC and Cost all come out as 0.
            switch (dat.Freight)
            {
                case FreightType.Passagiere:
                    passenger = 0.9;
                    break;
                case FreightType.unknown:
                    passenger = 0.0;
                    break;
                default:
                    passenger = 0.4;
                    break;
            }
            // trams covert 0.7 of their speed
            double distance_ratio = dat.Speed * 0.7 * C_SQUARES_PER_YEAR * 0.85;
            double well_margin = 5;
            double velocity = 1 - (dat.IntroYear - C_BASE_YEAR) * C_YEAR_MODIFIER;
            // A zero payload falls back to 40 units.
            double cap = (dat.Payload == 0) ? 40 : dat.Payload; // best capacity for tram

            // get trams relative bonus
            VehicleCurves curves = new VehicleCurves();
            double bonus_tram = curves.BonusTram.getValue(dat.IntroYear);
            double RC1 = cap * getCargoAverageRevenue(dat.Freight) * distance_ratio * passenger / C_INCOME_DIVIDER;
            // The bonus compares the same 0.7 share of Speed with bonus_tram.
            RC1 = RC1 * (1 + (((100 * dat.Speed * 0.7) / bonus_tram) - 100) * getCargoAverageBonus(dat.Freight) / 1000);
            RC = Math.Round(RC1 * wait_penalty / distance_ratio * engineMalus, 0);
            // Cost is computed from RC before the clamp below, so a negative RC still feeds into
            // Cost.
            Cost = Math.Round((well_margin * powerMalus * velocity * (RC1 - (RC * distance_ratio)) / 1000)) * 1000;
            // RC turns negative only when the speed factor does; with cargo bonus 18 that happens
            // when 0.7 * Speed is below about 44% of bonus_tram.
            if (RC < 0)
                RC = 0;
        }

        /// <summary>
        /// The order is reversed here: Cost comes first from a speed-tiered base cost and the
        /// loaded mass, and RC is what remains of income after Cost / well_margin, per unit of
        /// distance.
        /// </summary>
        public static void CalculateAirplane(DatFile dat, out double RC, out double Cost)
        {
            double wait_penalty = 0.75;
            double passenger = 0.0;

            switch (dat.Freight)
            {
                case FreightType.Passagiere:
                    passenger = 0.8;
                    break;
                case FreightType.unknown:
                    passenger = 0.0;
                    break;
                default:
                    passenger = 0.4;
                    break;
            }
            double distance_ratio = dat.Speed * C_SQUARES_PER_YEAR * 0.85;

            // calculate aircrafts bonus compared to the relative speed of the aircraft
            VehicleCurves curves = new VehicleCurves();
            double bonus_air = curves.BonusAir.getValue(dat.IntroYear);

            // Payload is used as given, with no fallback, so a zero payload gives RC1 = 0, and
            // after the clamp RC = 0.
            double RC1 = dat.Payload * getCargoAverageRevenue(dat.Freight) * distance_ratio * passenger / C_INCOME_DIVIDER;
            // The speed bonus compares 0.9 of Speed with bonus_air.
            RC1 *= 1 + (100 * dat.Speed * 0.9 / bonus_air - 100) * getCargoAverageBonus(dat.Freight) / 1000;
            double well_margin = 8;

            // get aircraft payload converted into mass
            // Gives the loaded mass in tonnes: payload * cargo weight / 1000 + Weight. Example:
            // 100 passengers at 85 give 8.5 + Weight.
            double goods = (dat.Payload * getCargoAverageWeigth(dat.Freight) + dat.Weight * 1000) / 1000;
            // get aircraft relative cost in relation to relative speed
            double baseCost = 30000;
            // One of these tiers always replaces the initial 30000: above 700, above 650, above
            // 450, or 50000 otherwise.
            if (dat.Speed > 700)
            {
                baseCost = 150000;
            }
            else if (dat.Speed > 650)
            {
                baseCost = 100000;
            }
            else if (dat.Speed > 450)
            {
                baseCost = 70000;
            }
            else
            {
                baseCost = 50000;
            }
            if (dat.Freight == FreightType.Passagiere)
            {
                baseCost *= 1.0; //  transporting passegers is most costly    
            }
            else
            {
                // Freight other than passengers pays 70% of the tier.
                baseCost *= 0.7;
            }

            // Unlike the other formulas, Cost is not rounded here. Dividing by 25 and multiplying
            // by 100 equals multiplying by 4: tier 70000 at Speed = bonus_air with 30 t loaded
            // gives 70000 * 30 * 4 = 8,400,000.
            Cost = baseCost * dat.Speed / bonus_air * goods / 25 * 100;
            // Cost / 8 is subtracted before dividing by distance_ratio, so a heavy or fast
            // aircraft can end up with RC 0 after the clamp.
            RC = Math.Round(((RC1 * wait_penalty) - Cost / well_margin) / distance_ratio, 0);

            // cannot have negative  RC value
            if (RC < 0)
                RC = 0;
        }

        /// <summary>
        /// A powered unit earns for its own payload plus as many wagons as its spare pulling power
        /// can haul, capped at 12. An unpowered unit earns only for its payload, or for 25 units if
        /// the payload is zero.
        /// </summary>
        private static void CalculateTrain(DatFile dat, out double RC, out double Cost)
        {
            double wait_penalty = 0.4;
            double power_modifier = 0.0, power_malus = 0.0;

            switch (dat.Engine)
            {
                case EngineType.Battery: power_modifier = 0.93; power_malus = 0.95; break;
                case EngineType.Electric: power_modifier = 0.87; power_malus = 1.1; break;
                case EngineType.Turborcharged: power_modifier = 0.86; power_malus = 1.2; break;
                case EngineType.Steam: power_modifier = 0.81; power_malus = 1.3; break;
                case EngineType.unknown: power_modifier = 0.99; power_malus = 0.8; break;
                case EngineType.Diesel:
                case EngineType.DieselElectric: power_modifier = 1.04; power_malus = 0.5; break;
                default: power_modifier = 0.23; power_malus = 0.25; break;
            }

            if (dat.Power == 0)
            {
                power_modifier = 0.23;
                power_malus = 0.25;
            }

            double passenger = 0.0;
            // Mail counts like passengers here, and unknown freight gets 0.4, unlike the tram and
            // ship formulas.
            switch (dat.Freight)
            {
                case FreightType.Passagiere: passenger = 0.9; break;
                case FreightType.Mail: passenger = 0.9; break;
                default: passenger = 0.4; break;
            }
            double distance_ratio = dat.Speed * C_SQUARES_PER_YEAR * 0.85;
            double well_margin = 5;
            double actual_maxspeed = dat.Speed;

            if (dat.Power > 0)
            {
                // Same speed estimate as in CalculateRoad: at least 1 and at most Speed.
                actual_maxspeed = Math.Sqrt(Math.Max(1, dat.Power * dat.Gear / 100 * 2500 / dat.Weight - 2500));
                actual_maxspeed = Math.Min(dat.Speed, actual_maxspeed);
                // accel
                double nominator = dat.Weight * 1000 * Math.Pow(dat.Speed / 3.6, 2) / 9.8;
                double denominator = dat.Power * dat.Gear / 100.0;
                double accel = nominator / denominator / 1000;
                double time_to_maxspeed = actual_maxspeed * C_SQUARES_PER_SECOND * accel;
                // Share of a 50-square route spent accelerating; it is not capped at 1.
                double pct_at_max = time_to_maxspeed / 50;
                // Equals actual_maxspeed * (1 - pct_at_max / 2), so time spent accelerating counts
                // at half speed; pct_at_max 0.4 gives 80% of actual_maxspeed.
                double mean_speed = (actual_maxspeed * (1 - pct_at_max)) + (actual_maxspeed / 2 * pct_at_max);
                // Replaces the nominal distance computed above, but only for powered units.
                distance_ratio = mean_speed * C_SQUARES_PER_YEAR * 0.85;
            }

            double velocity = 1 - (dat.IntroYear - C_BASE_YEAR) * C_YEAR_MODIFIER;
            // The 30-unit fallback is used only by the powered branch; the Power 0 branches use 25
            // or Payload instead.
            double cap = (dat.Payload == 0) ? 30 : dat.Payload; // best capacity for simutrans stage coach, otherwise train

            VehicleCurves curves = new VehicleCurves();
            double bonus_track = curves.BonusTrack.getValue(dat.IntroYear);
            double RC1 = 0;

            if (dat.Power > 0)
            {
                // Income from the unit's own payload.
                double RC2 = cap * getCargoAverageRevenue(dat.Freight) * distance_ratio * passenger / C_INCOME_DIVIDER;
                // Pulling power left after the unit's own Weight, reduced by dividing through 1 +
                // v^2 / 2500 at actual_maxspeed; at v = 50 the divisor is 2.
                double RC3 = -dat.Weight + (dat.Power * dat.Gear / 100.0) / (Math.Pow(actual_maxspeed, 2) / 2500.0 + 1);
                // Example: 300 spare with Good_General at 30 per wagon gives 10 wagons; anything
                // above 12 is capped.
                double maxVagons = Math.Min(12.0, RC3 / getCargoAverageWagonLoad(dat.Freight));

                // Rounds to whole wagons and forces at least one, even when RC3 is zero or
                // negative.
                if (Math.Round(maxVagons) > 0.0)
                { maxVagons = Math.Round(maxVagons); }
                else { maxVagons = 1; }



                double RC4 = maxVagons * getCargoAverageWagonLoad(dat.Freight) * getCargoAverageRevenue(dat.Freight) * distance_ratio * passenger / C_INCOME_DIVIDER;
                if (dat.Freight != FreightType.Passagiere && dat.Freight != FreightType.Mail)
                {
                    // Freight other than passengers and mail takes C_WAIT_PENALTY, so 0.15 of
                    // income goes into RC instead of 0.4.
                    wait_penalty = C_WAIT_PENALTY;
                }
                RC1 = RC4 + RC2;
            }
            // Triebwagen
            else if (dat.Power == 0 && dat.Payload == 0)
            {
                // Power 0 with Payload 0 is treated as 25 units; a negative Power falls through to
                // the payload branch below.
                wait_penalty = 0.4;
                RC1 = 25 * getCargoAverageRevenue(dat.Freight) * distance_ratio * passenger / C_INCOME_DIVIDER;
            }
            else
            {
                wait_penalty = 0.4;
                RC1 = dat.Payload * getCargoAverageRevenue(dat.Freight) * distance_ratio * passenger / C_INCOME_DIVIDER;
            }
            // The speed factor uses actual_maxspeed, which stays at Speed for unpowered units.
            double RC2Adjusted = RC1 * (1 + ((100 * actual_maxspeed / bonus_track) - 100) * getCargoAverageBonus(dat.Freight) / 1000);
            // Kombischedule stark vorteilhaft, Nachteil bei Maximal high-speed hat Schedule, das wird hier noch beachtet
            // Alle Triebwagen mit nur 12.5% schlechter bewertet
            if (RC2Adjusted < RC1 * 0.125)
            {
                // Floors the speed factor at 0.125, so RC1 never drops below an eighth of its
                // unadjusted value.
                RC1 = RC1 * 0.125;
            }
            else
            {
                RC1 = RC2Adjusted;
            }

            // Train is the only formula that multiplies RC by velocity, so later intro years lower
            // RC as well as Cost.
            RC = Math.Round(RC1 * wait_penalty / distance_ratio * power_modifier * velocity, 0);
            // Cost uses RC before the clamp, as in the tram formula.
            Cost = Math.Round((well_margin * power_malus * velocity * (RC1 - RC * distance_ratio) / 1000)) * 1000;

            if (RC < 0)
                RC = 0;
        }

        /// <summary>
        /// Mirrors the tram formula: 0.7 of Speed for distance and bonus, the BonusTram curve, 40
        /// units when Payload is 0, and the same engine values as the tram and train tables.
        /// </summary>
        private static void CalculateShip(DatFile dat, out double RC, out double Cost)
        {
            double wait_penalty = 0.4;
            double power_modifier = 0.0, powerMalus = 0.0;

            switch (dat.Engine)
            {
                case EngineType.Battery: power_modifier = 0.93; powerMalus = 0.95; break;
                case EngineType.Electric: power_modifier = 0.87; powerMalus = 1.1; break;
                case EngineType.Turborcharged: power_modifier = 0.86; powerMalus = 1.2; break;
                case EngineType.Steam: power_modifier = 0.81; powerMalus = 1.3; break;
                case EngineType.unknown: power_modifier = 0.99; powerMalus = 0.8; break;
                case EngineType.Diesel:
                case EngineType.DieselElectric: power_modifier = 1.04; powerMalus = 0.5; break;
                default: power_modifier = 0.23; powerMalus = 0.25; break;
            }

            // Unpowered ships take the default factors whatever Engine says.
            if (dat.Power == 0)
            {
                power_modifier = 0.23;
                powerMalus = 0.25;
            }

            double passenger = 0.0;
            switch (dat.Freight)
            {
                case FreightType.Passagiere: passenger = 0.9; break;
                case FreightType.unknown: passenger = 0.0; break;
                default: passenger = 0.4; break;
            }
            // trams covert 0.7 of their speed
            double distance_ratio = dat.Speed * 0.7 * C_SQUARES_PER_YEAR * 0.85;
            double well_margin = 5;
            double velocity = 1 - (dat.IntroYear - C_BASE_YEAR) * C_YEAR_MODIFIER;
            double cap = (dat.Payload == 0) ? 40 : dat.Payload; // best capacity for tram

            // get trams relative bonus
            VehicleCurves curves = new VehicleCurves();
            // The bonus speed comes from the BonusTram curve.
            double bonus_tram = curves.BonusTram.getValue(dat.IntroYear);
            double RC1 = cap * getCargoAverageRevenue(dat.Freight) * distance_ratio * passenger / C_INCOME_DIVIDER;
            RC1 = RC1 * (1 + (((100 * dat.Speed * 0.7) / bonus_tram) - 100) * getCargoAverageBonus(dat.Freight) / 1000);
            RC = Math.Round(RC1 * wait_penalty / distance_ratio * power_modifier, 0);
            // Cost uses RC before the clamp below.
            Cost = Math.Round((well_margin * powerMalus * velocity * (RC1 - (RC * distance_ratio)) / 1000)) * 1000;
            if (RC < 0)
                RC = 0;
        }
    }
}
