namespace HandFilters
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FilterContracts;

    using LeakBuster.Common.Extensions;
    using LeakBuster.Models;
    using LeakBuster.ViewModels;

    using SelvoLio;

    using ProtoBuf;

    using TableTypeLookup;
    using Properties = LeakBuster.Properties;

    /// <summary>
    /// The hand filter.
    /// </summary>
    [ProtoContract]
    internal class HandFilter : IDateHandFilter
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HandFilter"/> class.
        /// </summary>
        public HandFilter()
        {
            // These defaults give every date mode a usable value before settings are loaded.
            // Before and BetweenTo default to tomorrow, so the default windows include today's
            // hands.
            this.GameType = GameType.AllGames;
            this.TableType = TableType.ShortHanded;
            this.TableSubType = TableSubType.All;
            this.SpecificMonth = DateTime.Now.FirstDayOfMonth();
            this.SpecificDay = DateTime.Today;
            this.After = DateTime.Today;
            this.Before = DateTime.Today.AddDays(1);
            this.BetweenFrom = DateTime.Today;
            this.BetweenTo = DateTime.Today.AddDays(1);
            this.Last = 1;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the game type.
        /// </summary>
        [ProtoMember(1)]
        public GameType GameType { get; set; }

        /// <summary>
        /// Gets or sets the table type.
        /// </summary>
        [ProtoMember(2)]
        public TableType TableType { get; set; }

        /// <summary>
        /// Gets or sets the table sub type.
        /// </summary>
        [ProtoMember(3)]
        public TableSubType TableSubType { get; set; }

        /// <summary>
        /// The from.
        /// </summary>
        public DateTime From
        {
            get
            {
                // The range is rebuilt on each read from DateTime.Now, so From and To follow the
                // clock rather than a stored value.
                var f = this.Generate_DateRange();
                return f.Item1;
            }
        }

        /// <summary>
        /// Gets the to.
        /// </summary>
        public DateTime To
        {
            get
            {
                var t = this.Generate_DateRange();
                return t.Item2;
            }
        }

        /// <summary>
        /// Gets or sets the date designation.
        /// </summary>
        [ProtoMember(7)]
        public AnalysisFilterDateDesignation DateDesignation { get; set; }

        /// <summary>
        /// Gets or sets the last designation.
        /// </summary>
        [ProtoMember(8)]
        public AnalysisFilterLastDesignation LastDesignation { get; set; }

        /// <summary>
        /// Gets or sets the specific month.
        /// </summary>
        [ProtoMember(9)]
        public DateTime SpecificMonth { get; set; }

        /// <summary>
        /// Gets or sets the specific day.
        /// </summary>
        [ProtoMember(10)]
        public DateTime SpecificDay { get; set; }

        /// <summary>
        /// Gets or sets the after date.
        /// </summary>
        [ProtoMember(11)]
        public DateTime After { get; set; }

        /// <summary>
        /// Gets or sets the before date.
        /// </summary>
        [ProtoMember(12)]
        public DateTime Before { get; set; }

        /// <summary>
        /// Gets or sets the start of the between range.
        /// </summary>
        [ProtoMember(13)]
        public DateTime BetweenFrom { get; set; }

        /// <summary>
        /// Gets or sets the end of the between range.
        /// </summary>
        [ProtoMember(14)]
        public DateTime BetweenTo { get; set; }

        /// <summary>
        /// Gets or sets the last count.
        /// </summary>
        [ProtoMember(15)]
        public int Last { get; set; }

        /// <summary>
        /// Gets or sets the offset in hours.
        /// </summary>
        [ProtoMember(16)]
        public int Offset { get; set; }

        /// <summary>
        /// The quick last count.
        /// </summary>
        /// <returns>
        /// Quick last count.
        /// </returns>
        public int? GetOptionalCount()
        {
            // A count is reported only in Hands mode. In Hours, Days or Months mode Last is a span
            // length instead.
            if (this.LastDesignation != AnalysisFilterLastDesignation.Hands)
            {
                return null;
            }

            return this.Last;
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// Queries the hands.
        /// </summary>
        /// <param name="a">
        /// The query input.
        /// </param>
        /// <returns>
        /// The <see cref="IEnumerable{T}"/>.
        /// </returns>
        public IEnumerable<ILeakBusterHand> ApplyFilter(IEnumerable<ILeakBusterHand> a)
        {
            int n = 0;
            foreach (var h in a)
            {
                if (!this.IsMatch(h))
                {
                    continue;
                }

                ++n;
                yield return h;

                // The check comes after the yield, so the Nth matching hand is still returned
                // before the loop stops. Because the loop breaks, the rest of the source is never
                // enumerated. Last = 3 gives three hands at most. Which three depends on the order
                // of the input sequence.
                if (this.DateDesignation == AnalysisFilterDateDesignation.Last
                    && this.LastDesignation == AnalysisFilterLastDesignation.Hands
                    && this.GetOptionalCount().HasValue
                    && n >= this.GetOptionalCount().Value)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Creates a shallow copy of the filter.
        /// </summary>
        /// <returns>
        /// The copy.
        /// </returns>
        public IDateHandFilter Clone()
        {
            // MemberwiseClone copies every field, including the ones not saved by protobuf-net.
            // All fields are value types, so the copy shares no state with the original.
            return (IDateHandFilter)this.MemberwiseClone();
        }

        /// <summary>
        /// The copy filter.
        /// </summary>
        /// <param name="a">
        /// The a.
        /// </param>
        public void CopyFrom(IDateHandFilter a)
        {
            // A null source leaves this filter unchanged rather than throwing.
            if (a == null)
            {
                return;
            }

            this.GameType = a.GameType;
            this.TableType = a.TableType;
            this.TableSubType = a.TableSubType;
            this.DateDesignation = a.DateDesignation;
            this.LastDesignation = a.LastDesignation;
            this.SpecificMonth = a.SpecificMonth;
            this.SpecificDay = a.SpecificDay;
            this.After = a.After;
            this.Before = a.Before;
            this.BetweenFrom = a.BetweenFrom;
            this.BetweenTo = a.BetweenTo;
            this.Last = a.Last;
            this.Offset = a.Offset;
        }

        /// <summary>
        /// The configure filter.
        /// </summary>
        /// <param name="a">
        /// The a.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        public bool IsEquivalentTo(IDateHandFilter a)
        {
            // Only game and table settings are compared. Two filters with different date windows
            // or counts still count as equivalent.
            return this.GameType == a.GameType && this.TableType == a.TableType && this.TableSubType == a.TableSubType;
        }

        public override string ToString()
        {
            // The format string must accept six arguments in this order. The count is null unless
            // the filter is in Hands mode.
            return string.Format(Properties.Resources.HandFilter, this.GameType, this.TableType, this.TableSubType, this.From, this.To, this.GetOptionalCount());
        }

        public TableType GetTableType() => this.TableType;

        public TableSubType GetTableSubType() => this.TableSubType;

        public TableType GetCurrentGameType() => this.TableType;

        public void ChangeTableType(TableType tableType) => this.TableType = tableType;

        #endregion

        #region Methods

        /// <summary>
        /// Adds an hour offset to a date, clamping to the minimum or maximum date on overflow.
        /// </summary>
        /// <param name="a">
        /// The date.
        /// </param>
        /// <param name="d">
        /// The offset in hours.
        /// </param>
        /// <returns>
        /// The shifted date.
        /// </returns>
        private static DateTime DateTimeOffset_AddHours(DateTime a, int d)
        {
            try
            {
                return a.AddHours(d);
            }
            catch (ArgumentOutOfRangeException)
            {
                // Only overflow lands here. The sign of the offset tells which end was passed, so
                // the date is clamped to that end. An offset of -3 on MinValue stays MinValue, and
                // +3 on MaxValue stays MaxValue.
                if (d < 0)
                {
                    return DateTime.MinValue;
                }

                if (d > 0)
                {
                    return DateTime.MaxValue;
                }

                // With a zero offset AddHours cannot overflow, so this return is only a fallback
                // for the compiler.
                return a;
            }
        }

        /// <summary>
        /// Yields each condition a hand must meet, in order.
        /// </summary>
        /// <param name="hand">
        /// The hand.
        /// </param>
        /// <returns>
        /// The conditions.
        /// </returns>
        private IEnumerable<bool> GetMatchConditions(ILeakBusterHand hand)
        {
            // Tournament hands are always excluded, whatever the other settings are.
            yield return !hand.IsTourney;

            // An Undetermined game type does not mean any game. It admits only hands where
            // IsHoldem() is true. Any other value must match the hand's game exactly.
            yield return this.GameType == GameType.AllGames && hand.HandPokerGame.IsHoldem()
                || this.GameType != GameType.AllGames && hand.HandPokerGame == this.GameType;

            // In "last N hands" mode the count in ApplyFilter bounds the result instead of a date
            // window. Generate_DateRange has no Hands branch, so this mode would otherwise fall
            // back to an unbounded range.
            if (this.DateDesignation == AnalysisFilterDateDesignation.Last && this.LastDesignation == AnalysisFilterLastDesignation.Hands && this.GetOptionalCount().HasValue)
            {
                yield return true;
            }
            else
            {
                // The range is half-open: From is included and To is excluded. That is why the day
                // and month cases set To to the start of the next period rather than its last
                // moment.
                yield return this.From <= hand.HandTimestamp && hand.HandTimestamp < this.To;
            }

            yield return TableTypeMapper.GetTableType(hand.NumberOfPlayers) == this.TableType;

            // A sub type other than All is compared by its numeric value to the player count. Its
            // enum values must therefore equal seat counts.
            yield return this.TableSubType == TableSubType.All || hand.NumberOfPlayers == (int)this.TableSubType;
        }

        /// <summary>
        /// Determines whether the hand meets all conditions.
        /// </summary>
        /// <param name="hand">
        /// The hand.
        /// </param>
        /// <returns>
        /// The <see cref="bool"/>.
        /// </returns>
        private bool IsMatch(ILeakBusterHand hand)
        {
            // All stops at the first false, and the iterator is lazy, so later conditions,
            // including the date range, are not evaluated for hands already rejected.
            return this.GetMatchConditions(hand).All(x => x);
        }

        /// <summary>
        /// Generates the date range.
        /// </summary>
        /// <returns>
        /// The <see cref="Tuple"/>.
        /// </returns>
        private Tuple<DateTime, DateTime> Generate_DateRange()
        {
            var f = DateTime.MinValue;
            var t = DateTime.MaxValue;
            switch (this.DateDesignation)
            {
                case AnalysisFilterDateDesignation.ThisYear:
                    // Current-period cases leave To at MaxValue, so hands timestamped later than
                    // now also pass.
                    f = DateTime.Now.FirstDayOfYear();
                    break;
                case AnalysisFilterDateDesignation.LastYear:
                    // For previous periods To is the start of the current period. The half-open
                    // check therefore stops before it.
                    t = DateTime.Now.FirstDayOfYear();
                    f = t.AddYears(-1);
                    break;
                case AnalysisFilterDateDesignation.ThisMonth:
                    f = DateTime.Now.FirstDayOfMonth();
                    break;
                case AnalysisFilterDateDesignation.LastMonth:
                    t = DateTime.Now.FirstDayOfMonth();
                    f = t.AddMonths(-1);
                    break;
                case AnalysisFilterDateDesignation.SpecificMonth:
                    f = this.SpecificMonth.FirstDayOfMonth();
                    t = f.AddMonths(1);
                    break;
                case AnalysisFilterDateDesignation.Today:
                    f = DateTime.Today;
                    break;
                case AnalysisFilterDateDesignation.Yesterday:
                    t = DateTime.Today;
                    f = t.AddDays(-1);
                    break;
                case AnalysisFilterDateDesignation.SpecificDay:
                    f = this.SpecificDay.Date;
                    t = f.AddDays(1);
                    break;
                case AnalysisFilterDateDesignation.After:
                    f = this.After.Date;
                    break;
                case AnalysisFilterDateDesignation.Before:
                    t = this.Before.Date;
                    break;
                case AnalysisFilterDateDesignation.Between:
                    f = this.BetweenFrom.Date;
                    // The dates are truncated to midnight and To is excluded. A Between range
                    // ending on the 10th therefore stops at the start of the 10th.
                    t = this.BetweenTo.Date;
                    break;
                case AnalysisFilterDateDesignation.Last:
                    // In Hands mode no branch runs, and the range stays MinValue to MaxValue.
                    if (this.LastDesignation == AnalysisFilterLastDesignation.Hours)
                    {
                        t = DateTime.Now;
                        f = t.AddHours(-this.Last);
                    }
                    else if (this.LastDesignation == AnalysisFilterLastDesignation.Days)
                    {
                        t = DateTime.Now;
                        f = t.AddDays(-this.Last);
                    }
                    else if (this.LastDesignation == AnalysisFilterLastDesignation.Months)
                    {
                        t = DateTime.Now;
                        f = t.AddMonths(-this.Last);
                    }

                    break;
                // All hands keeps the full range, which the offset clamping leaves at its
                // extremes.
                case AnalysisFilterDateDesignation.AllHands:
                    break;
            }

            // The offset shifts both ends by the same hours after the range is built. For example,
            // SpecificDay on the 5th with Offset 2 gives 02:00 on the 5th to 02:00 on the 6th.
            // Open ends start as DateTime.MinValue or MaxValue, so shifting them would throw
            // without the clamping helper.
            f = DateTimeOffset_AddHours(f, this.Offset);
            t = DateTimeOffset_AddHours(t, this.Offset);
            return Tuple.Create(f, t);
        }

        #endregion
    }
}
