/*
 * Stores an axis minimum and maximum and reports their span scaled by 1.1, so a range of 0 to 50
 * yields 55.
 */
namespace ChartScaling
{
    class AxisRange
    {
        double _minimum;
        double _maximum;

        public double Minimum
        {
            get { return _minimum; }
            set { _minimum = value; }
        }

        public double Maximum
        {
            get { return _maximum; }
            set { _maximum = value; }
        }

        public double GetPaddedRange()
        {
            return 1.1*(Maximum - Minimum);
        }

    }
}
