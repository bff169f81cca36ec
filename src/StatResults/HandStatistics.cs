using System;
using System.Collections.Generic;

namespace StatResults
{
    /// <summary>
    /// The target ranges of one stat at one stake and seat, as the stake reference table holds them,
    /// and the result of checking the player's value against them.
    /// </summary>
    internal class HandStatistics : ICloneable
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public string Stat { get; set; }
        public string StakeName { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public string LowText { get; set; }
        public string HighText { get; set; }
        public string NormalText { get; set; }
        public string Formula { get; set; }
        public string Tooltip { get; set; }
        public int Order { get; set; }
        public double MinValue { get; set; }
        public double MaxValue { get; set; }
        public double AverageValue { get; set; }
        public double LowThreshold { get; set; }
        public double HighThreshold { get; set; }
        public double LowWarningThreshold { get; set; }
        public double HighWarningThreshold { get; set; }
        public double AltLowThreshold { get; set; }
        public double AltHighThreshold { get; set; }
        public double AltLowWarningThreshold { get; set; }
        public double AltHighWarningThreshold { get; set; }
        public double ChartMinimum { get; set; }
        public double ChartMaximum { get; set; }
        public double ChartStep { get; set; }
        public double MinimumSample { get; set; }
        public double Weight { get; set; }
        public double ScaleFactor { get; set; }
        public double Offset { get; set; }
        public double Precision { get; set; }
        public List<int> RelatedIds { get; set; } = new List<int>();
        public List<int> DependentIds { get; set; } = new List<int>();
        public List<double> Distribution1Values { get; set; } = new List<double>();
        public List<double[]> Distribution1Points { get; set; } = new List<double[]>();
        public List<double> Distribution2Values { get; set; } = new List<double>();
        public List<double[]> Distribution2Points { get; set; } = new List<double[]>();
        public List<double> Distribution3Values { get; set; } = new List<double>();
        public List<double[]> Distribution3Points { get; set; } = new List<double[]>();
        public List<double> Distribution4Values { get; set; } = new List<double>();
        public List<double[]> Distribution4Points { get; set; } = new List<double[]>();
        public List<double> Distribution5Values { get; set; } = new List<double>();
        public List<double[]> Distribution5Points { get; set; } = new List<double[]>();
        public List<double> Distribution6Values { get; set; } = new List<double>();
        public List<double[]> Distribution6Points { get; set; } = new List<double[]>();

        public double OptimalMinSH { get; set; }
        public double OptimalMaxSH { get; set; }
        public double OptimalMinFR { get; set; }
        public double OptimalMaxFR { get; set; }
        public double LowerLimitSH { get; set; }
        public double HigherLimitSH { get; set; }
        public double LowerLimitFR { get; set; }
        public double HigherLimitFR { get; set; }
        public double OptimalInterpolationMinSH { get; set; }
        public double OptimalInterpolationMaxSH { get; set; }
        public double OptimalInterpolationMinFR { get; set; }
        public double OptimalInterpolationMaxFR { get; set; }
        public List<double[]> BestMaxRange { get; set; } = new List<double[]>();
        public List<double> BestMaxScore { get; set; } = new List<double>();
        public List<double[]> BestMinRange { get; set; } = new List<double[]>();
        public List<double> BestMinScore { get; set; } = new List<double>();
        public List<double[]> LowBestRange { get; set; } = new List<double[]>();
        public List<double> LowBestSideScore { get; set; } = new List<double>();
        public List<double[]> BestSideMaxRange { get; set; } = new List<double[]>();
        public List<double> BestSideMaxScore { get; set; } = new List<double>();
        public List<double[]> BestSideMinRange { get; set; } = new List<double[]>();
        public List<double> BestSideMinScore { get; set; } = new List<double>();
        public List<double[]> HighBestRange { get; set; } = new List<double[]>();
        public List<double> HighBestSideScore { get; set; } = new List<double>();
        public string Link_High_Mid_High { get; set; }
        public string Link_High_Mid_Low { get; set; }
        public string Link_High_Low_High { get; set; }
        public string Link_High_Low_Low { get; set; }
        public string LinkTitle_High_High { get; set; }
        public string LinkTitle_High_Low { get; set; }
        public string LinkOptimal_High_High { get; set; }
        public string LinkOptimal_High_Low { get; set; }

        public double Value { get; set; }
        public double Score { get; set; }
        public double OptimalImportance { get; set; }
        public bool IsShorthandedTableType { get; set; }
        public bool OptimalTooHigh { get; set; }
        public bool OptimalTooLow { get; set; }
        public bool High { get; set; }
        public bool Low { get; set; }
        public string AdviceLink { get; set; }
        public string AdviceLinkOptimal { get; set; }
        public string AdviceLinkTitle { get; set; }
        public string VideoTag { get; set; }
        public string VideoTag2 { get; set; }

        /// <summary>
        /// The title the library lists the stat's first video under.
        /// </summary>
        public string Naming() => Name;

        /// <summary>
        /// The title of the second video: the stat's description, or its name.
        /// </summary>
        public string Naming2() => string.IsNullOrEmpty(Description) ? Name : Description;

        /// <summary>
        /// Lower end of the acceptable range for the checked table type.
        /// </summary>
        public double Get_RangeLow() => IsShorthandedTableType ? LowerLimitSH : LowerLimitFR;

        public double Get_RangeHigh() => IsShorthandedTableType ? HigherLimitSH : HigherLimitFR;

        public bool Check_IsInAcceptableRange() => Value >= Get_RangeLow() && Value <= Get_RangeHigh();

        public bool Check_IsInOptimalRange() => IsShorthandedTableType ? Value >= OptimalMinSH && Value <= OptimalMaxSH : Value >= OptimalMinFR && Value <= OptimalMaxFR;

        public bool Check_RangesExists() => BestSideMaxRange.Count > 0 || BestSideMinRange.Count > 0 || LowBestRange.Count > 0;

        /// <summary>
        /// A copy whose lists are new lists, so a caller's changes never reach the shared table.
        /// </summary>
        public object Clone()
        {
            var copy = (HandStatistics)MemberwiseClone();
            foreach (var property in typeof(HandStatistics).GetProperties())
            {
                var value = property.GetValue(this);
                if (value is List<double> doubles) property.SetValue(copy, new List<double>(doubles));
                else if (value is List<double[]> ranges) property.SetValue(copy, ranges.ConvertAll(r => (double[])r.Clone()));
                else if (value is List<int> ints) property.SetValue(copy, new List<int>(ints));
            }
            return copy;
        }
    }
}
