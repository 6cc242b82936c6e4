namespace MassDatEditor
{
    public class Curve
    {
        int[] years;
        int[] values;

        public Curve (int[] years, int[] values)
        {
            this.years = years;
            this.values = values;
        }

        /// <summary>
        /// Years before the first point are not clamped. The first segment is extended backwards,
        /// e.g. track speed in 1800 gives 45 - 70 * (5 / 30) ≈ 33.3.
        /// </summary>
        public double getValue(int year)
        {
            int i1 = years.Length - 1; //index through years
            int i2 = i1;               //index through values
            // Starts at 1 so that years[y - 1] exists. A year equal to a listed year falls into
            // the segment that begins at that year.
            for(int y = 1; y < years.Length; y++)
            {
                if(year < years[y])
                {
                    i1 = y - 1;
                    i2 = y;
                    break;
                }
            } //for
            //beyond the last point the curve stays at its last value
            if (i1 == i2)
                return values[i1];
            //implement a linear equation by the two points
            double m = (double)(values[i2] - values[i1]) / (years[i2] - years[i1]);
            return values[i1] + (year - years[i1]) * m;
        }

        /// <summary>
        /// Returns the percentage above (positive) or below (negative) the curve, e.g. 110 against
        /// 99 gives about +11.1.
        /// </summary>
        public double getValueOver(int year, double value)
        {
            double max = getValue (year);
            return ((value / max) - 1.0) * 100.0;
        }
    }
}
