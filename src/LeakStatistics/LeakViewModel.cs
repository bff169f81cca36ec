/*
 * Holds the display state of one leak for a data-bound view: its name, position numbers, score,
 * advice text and link, importance and hand list, plus the numbers that place a stat value on a
 * chart. Most property setters go through Prism's SetProperty so bound views are told of changes,
 * while the stat value, stat-leak flag, scale, zoom cap and range lists are stored without
 * notification. The range lists are read through fixed segment properties, and BuildAxisRange
 * combines those segments with Value and the zoom cap to pick the chart's axis bounds.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using LeakBuster.Common.Extensions;
using LeakBuster.Models;
using LeakBuster.ViewModels;
using HandSummaries;
using Prism.Mvvm;
using ChartScaling;

namespace LeakStatistics
{
    internal class LeakViewModel : BindableBase
    {
        private string leakName;
        private int stepNo;
        private int leakNo;
        private double score;
        private int positionChange;
        private LeakViewMode viewMode;
        private string advice;
        private LeakImportance importance;
        /// <summary>
        /// Replacing the whole collection raises a Hands change, while adds and removes inside it
        /// are reported by the ObservableCollection itself.
        /// </summary>
        private ObservableCollection<HandSummary> hands;
        private string adviceButtonLink;
        private string adviceLinkTitle;
        private bool isStatLeak;

        public string LeakName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return leakName; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref leakName, value, "LeakName"); }
        }

        public int StepNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return stepNo; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref stepNo, value, "StepNo"); }
        }

        public int LeakNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return leakNo; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref leakNo, value, "LeakNo"); }
        }

        public double Score
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return score; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref score, value, "Score"); }
        }

        public int PositionChange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return positionChange; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref positionChange, value, "PositionChange"); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsAvailable()
        {
            // Returns true in every case, whatever the state of the leak.
            return true;
        }

        public LeakViewMode ViewMode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return viewMode; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref viewMode, value, "ViewMode"); }
        }

        public string Advice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return advice; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref advice, value, "Advice"); }
        }

        public LeakImportance Importance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return importance; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref importance, value, "Importance"); }
        }

        public ObservableCollection<HandSummary> Hands
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return hands; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref hands, value, "Hands"); }
        }

        public string AdviceButtonLink
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return adviceButtonLink; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref adviceButtonLink, value, "AdviceButtonLink"); }
        }

        public string AdviceLinkTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return adviceLinkTitle; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref adviceLinkTitle, value, "AdviceLinkTitle"); }
        }


        public bool IsVideoLink
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return !string.IsNullOrEmpty(AdviceButtonLink) && AdviceButtonLink.IsVideoLink(); }
        }

        public bool IsStatLeak
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isStatLeak; }

            // Assigns without raising PropertyChanged, unlike most setters here, so a bound view
            // sees the new value only when it next reads the property.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { isStatLeak = value; }
        }

        /// <summary>
        /// When true, BuildAxisRange limits the axis maximum to 100 in the case where the maximum
        /// is derived from Value.
        /// </summary>
        private bool zoomCapped;

        public bool GetZoomCapped()
        {
            return zoomCapped;
        }

        public void SetZoomCapped(bool capped)
        {
            zoomCapped = capped;
        }
        private double zoom;
        private double statValue;
        private double scale;
        /// <summary>
        /// The range lists are created empty in the constructor, so the segment properties return
        /// StatValueRange.Empty rather than failing until real ranges are set.
        /// </summary>
        private List<StatValueRange> lowRanges;
        private List<StatValueRange> idealRanges;
        private List<StatValueRange> highRanges;

        public double Zoom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return zoom; }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set { SetProperty(ref zoom, value, "Zoom"); }
        }

        public double Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return statValue; }

            // Stored without notification; BuildAxisRange reads it each time it is called.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { statValue = value; }
        }

        public double GetScale()
        {
            return scale;
        }

        public void SetScale(double newScale)
        {
            scale = newScale;
        }

        public List<StatValueRange> GetLowRanges()
        {
            return lowRanges;
        }

        public void SetLowRanges(List<StatValueRange> ranges)
        {
            // Keeps the caller's list itself, so later changes to that list show through the
            // segment properties, which raise no change notice of their own.
            lowRanges = ranges;
        }

        public List<StatValueRange> GetIdealRanges()
        {
            return idealRanges;
        }

        public void SetIdealRanges(List<StatValueRange> ranges)
        {
            idealRanges = ranges;
        }

        public List<StatValueRange> GetHighRanges()
        {
            return highRanges;
        }

        public void SetHighRanges(List<StatValueRange> ranges)
        {
            highRanges = ranges;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private StatValueRange GetRangeAt(List<StatValueRange> ranges, int index)
        {
            if (index >= ranges.Count)
            {
                return StatValueRange.Empty;
            }

            return ranges[index];
        }

        /// <summary>
        /// The fixed slots expose at most four low, three ideal and four high ranges; any list
        /// entries beyond those are not reachable through these properties.
        /// </summary>
        public StatValueRange LowSegment0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetRangeAt(GetLowRanges(), 0); }
        }

        public StatValueRange LowSegment1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetRangeAt(GetLowRanges(), 1); }
        }

        public StatValueRange LowSegment2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetRangeAt(GetLowRanges(), 2); }
        }

        public StatValueRange LowSegment3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetRangeAt(GetLowRanges(), 3); }
        }

        public StatValueRange Ideal0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetRangeAt(GetIdealRanges(), 0); }
        }

        public StatValueRange Ideal1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetRangeAt(GetIdealRanges(), 1); }
        }

        public StatValueRange Ideal2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetRangeAt(GetIdealRanges(), 2); }
        }

        public StatValueRange High0
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetRangeAt(GetHighRanges(), 0); }
        }

        public StatValueRange High1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetRangeAt(GetHighRanges(), 1); }
        }

        public StatValueRange High2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetRangeAt(GetHighRanges(), 2); }
        }

        public StatValueRange High3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetRangeAt(GetHighRanges(), 3); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LeakViewModel()
        {
            // Zoom starts at 1.0, and all three lists start non-null so GetRangeAt can read their
            // Count.
            zoom = 1.0;
            lowRanges = new List<StatValueRange>();
            idealRanges = new List<StatValueRange>();
            highRanges = new List<StatValueRange>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal AxisRange BuildAxisRange()
        {
            // With LowSegment0.To = 10, a Value of 30 gives a minimum of 10, while a Value of 6 is
            // below it and gives 6 / 1.5 = 4.
            double minimum = Value > LowSegment0.To ? LowSegment0.To : Value / 1.5;
            // With High3.From = 60, a Value of 50 gives a maximum of 60. A Value of 70 gives 140
            // uncapped, or 100 when the zoom cap is set, since 140 exceeds 100.
            double maximum = Value < High3.From ? High3.From : (GetZoomCapped() ? Value * 2.0 > 100.0 ? 100.0 : Value * 2.0 : Value * 2.0);
            return new AxisRange { Maximum = maximum, Minimum = minimum };
        }
    }
}
