/*
 * Maps a raw value onto a 0 to 100 score using straight-line segments that are joined at 50000 and
 * 100000.
 */
using System;

namespace PercentageScoring
{
    internal class ScoreCalculator
    {
        public static int CalculateScore(int rs)
        {
            double raw = 0.0;
            // segment 0... 
            if (rs >= 200000)
            {
                raw = 100;
            }
            else
            {
                // For example, rs = 150000 gives 80 + 20 * 50000 / 100000 = 90.
                if (rs >= 100000)
                {
                    // segment 2... 80-100
                    raw =  80  + 20*(rs-100000)/100000.0;

                }
                else
                {
                    if (rs >= 50000)
                    {
                        // segment 1... 50-80
                        raw = 50 + 30 * (rs - 50000) / 50000.0;
                    }
                    else
                    {
                        // A negative rs gives a negative raw value, which is raised to 0 below.
                        raw = 50 * rs/ 50000.0;
                    }

                }
            }
            
            raw = raw > 100 ? 100 : raw < 0 ? 0 : raw;
            // Math.Round rounds halves to the even neighbour, so rs = 12500 gives a raw value of
            // 12.5 and a score of 12.
            return (int)Math.Round(raw, 0);
        }
    }
}
