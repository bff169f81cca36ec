using System.Threading;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Stats Limp Call
    /// </summary>
    public class StatLimpCallPct : StatBase
    {
		#region member variables

        /// <summary>
        /// Counts eligible hands in which the player limped and then called. It only grows inside
        /// hands that already raised the denominator, so it never exceeds mLimpCallDenominator.
        /// </summary>
        private int mLimpCallCount = 0;
        /// <summary>
        /// Counts hands in which the player limped and then called, folded or raised before the
        /// flop. Every position counts here.
        /// </summary>
        private int mLimpCallDenominator = 0;

		#endregion

		#region implemented abstract members of StatBase

        /// <summary>
        /// Called after parsing a hand to get the players stats
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Skip this hand if there was raise before flop action or player cannot limp.
            if (!(playerhand.PreFlopLimpCall || playerhand.PreFlopLimpFold || playerhand.PreFlopLimpRaise))
                return;

            // Interlocked keeps both counters exact when several threads process hands for the
            // same stat object. The denominator is raised before the count, so each counted
            // limp-call is already in the total.
            Interlocked.Increment(ref this.mLimpCallDenominator);


            // Only the call outcome adds to the numerator. Limp-folds and limp-raises stay in the
            // denominator and lower the rate.
            if (playerhand.PreFlopLimpCall)
                Interlocked.Increment(ref this.mLimpCallCount);
        }

		/// <summary>
		/// Gets the header name for this stat.
		/// </summary>
		/// <value>The header.</value>
		public override string Header { get { return "Lm Cl %"; } }

		/// <summary>
		/// Gets the search terms - separated by commas - that can also be used to select this stat.
		/// </summary>
		/// <value>The search terms.</value>
		public override string SearchTerms { get { return "Limp Call Pct,Limp %,Limp Call %"; } }

		/// <summary>
		/// Gets the stat name.
		/// </summary>
		/// <value>The name.</value>
		public override string UserStatname { get { return "Limp Call %"; } }

        /// <summary>
        /// Gets the category.
        /// </summary>
        /// <value>The category.</value>
        public override StatCategories Category { get { return StatCategories.Limp; } }

        /// <summary>
        /// Gets the numerical sorting key.
        /// </summary>
        /// <value>The numerical sort key1.</value>
        public override string NumericalSortKey1 { get { return "1.01.350.01.000"; } }

		/// <summary>
		/// Gets the header mouse over text.  This is the text that is displayed when the user
		/// mouses over the header.  It should explain what this stat is.
		/// </summary>
		/// <value>The header mouse over text.</value>
		public override string HeaderMouseOverText { get { return "Limp Call %"; } }

		/// <summary>
		/// Gets the mouse over text.  This is the text that is displayed when the user
		/// mouses over the stat.  It should explain the numbers in the stat
		/// </summary>
		/// <value>The mouse over text.</value>
		public override string MouseOverText
        {
            // Puts the eligible-hand total first and the limp-call count second. For example, 12
            // eligible hands with 3 calls reads "Limp Call: 12 / Attempts 3".
            get { return $"Limp Call: {mLimpCallDenominator} / Attempts {mLimpCallCount}"; }
        }

		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public override object Value
        {
            // Returns a fraction between 0 and 1, not a number scaled to 100. For example, 3
            // limp-calls in 12 eligible hands gives 0.25.
            get
            {
                // With no eligible hand this returns decimal.MinValue instead of 0, so an empty
                // sample is not shown as a 0% rate. It also keeps the division from running with a
                // zero divisor.
                if (mLimpCallDenominator > 0)
                    return ((decimal)mLimpCallCount * 1.0M) / (decimal)mLimpCallDenominator;
                else
                    return decimal.MinValue;
            }
        }

		/// <summary>
		/// Gets the denominator.
		/// </summary>
		/// <value>The denominator.</value>
		public override object Denominator { get { return this.mLimpCallDenominator; } }

		/// <summary>
		/// Gets the aggregator.
		/// </summary>
		/// <value>The aggregator.</value>
		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        /// <summary>
        /// Gets the type of the data.
        /// </summary>
        /// <value>The type of the data.</value>
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

		#endregion

		#region public methods

		/// <summary>
		/// Clone this instance.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
        {
            // The clone starts with both counters at zero. Counts gathered so far are not copied.
            return new StatLimpCallPct();
        }

		#endregion
    }

    /// <summary>
    /// Stats Limp Call CO
    /// </summary>
    public class StatLimpCallCOPct : StatBase
    {
		#region member variables

        /// <summary>
        /// Counts cutoff limp-calls. It only grows after mLimpCallDenominator has grown for the
        /// same hand, so it stays at or below that total.
        /// </summary>
        private int mLimpCallCount = 0;
        /// <summary>
        /// Counts hands that pass both filters: a limp followed by a call, fold or raise, with the
        /// player on the cutoff.
        /// </summary>
        private int mLimpCallDenominator = 0;

		#endregion

		#region implemented abstract members of StatBase

        /// <summary>
        /// Called after parsing a hand to get the players stats
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Skip this hand if there was raise before flop action or player cannot limp.
            if (!(playerhand.PreFlopLimpCall || playerhand.PreFlopLimpFold || playerhand.PreFlopLimpRaise))
                return;

            // Skip this hand if the player is not on the cutoff.
            if (playerhand.Position != PositionType.Cutoff)
                return;

            // An atomic increment lets concurrent hand processing share this instance without
            // losing counts.
            Interlocked.Increment(ref this.mLimpCallDenominator);


            // Limp-folds and limp-raises on the cutoff count only toward the denominator.
            if (playerhand.PreFlopLimpCall)
                Interlocked.Increment(ref this.mLimpCallCount);
        }

		/// <summary>
		/// Gets the header name for this stat.
		/// </summary>
		/// <value>The header.</value>
		public override string Header { get { return "Lm Cl CO%"; } }

		/// <summary>
		/// Gets the search terms - separated by commas - that can also be used to select this stat.
		/// </summary>
		/// <value>The search terms.</value>
		public override string SearchTerms { get { return "Limp Call CO Pct,Limp % CO,Limp Call % CO"; } }

		/// <summary>
		/// Gets the stat name.
		/// </summary>
		/// <value>The name.</value>
		public override string UserStatname { get { return "Limp Call % CO"; } }

		/// <summary>
		/// Gets the category.
		/// </summary>
		/// <value>The category.</value>
		public override StatCategories Category { get { return StatCategories.Limp; } }

        /// <summary>
        /// Gets the numerical sorting key.
        /// </summary>
        /// <value>The numerical sort key1.</value>
        public override string NumericalSortKey1 { get { return "1.02.350.01.000"; } }

		/// <summary>
		/// Gets the header mouse over text.  This is the text that is displayed when the user
		/// mouses over the header.  It should explain what this stat is.
		/// </summary>
		/// <value>The header mouse over text.</value>
		public override string HeaderMouseOverText { get { return "Limp When in CO %"; } }

		/// <summary>
		/// Gets the mouse over text.  This is the text that is displayed when the user
		/// mouses over the stat.  It should explain the numbers in the stat
		/// </summary>
		/// <value>The mouse over text.</value>
		public override string MouseOverText
        {
            // Total first, limp-call count second. For example, 8 cutoff hands with 2 calls reads
            // "Limp Call: 8 / Attempts 2".
            get { return $"Limp Call: {mLimpCallDenominator} / Attempts {mLimpCallCount}"; }
        }

		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public override object Value
        {
            get
            {
                // decimal.MinValue marks "no cutoff hands yet" so it is kept apart from a real 0%.
                // The guard also prevents a zero divisor.
                if (mLimpCallDenominator > 0)
                    return ((decimal)mLimpCallCount * 1.0M) / (decimal)mLimpCallDenominator;
                else
                    return decimal.MinValue;
            }
        }

		/// <summary>
		/// Gets the denominator.
		/// </summary>
		/// <value>The denominator.</value>
		public override object Denominator { get { return this.mLimpCallDenominator; } }

		/// <summary>
		/// Gets the aggregator.
		/// </summary>
		/// <value>The aggregator.</value>
		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        /// <summary>
        /// Gets the type of the data.
        /// </summary>
        /// <value>The type of the data.</value>
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

		#endregion

		#region public methods

		/// <summary>
		/// Clone this instance.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
        {
            // The new instance carries no counts over from this one.
            return new StatLimpCallCOPct();
        }

		#endregion
    }

    /// <summary>
    /// Stats Limp Call BTN
    /// </summary>
    public class StatLimpCallBTNPct : StatBase
    {
		#region member variables

        /// <summary>
        /// Counts button limp-calls. It is always at or below mLimpCallDenominator.
        /// </summary>
        private int mLimpCallCount = 0;
        /// <summary>
        /// Counts hands where the player is on the button and one of the three limp outcomes is
        /// set.
        /// </summary>
        private int mLimpCallDenominator = 0;

		#endregion

		#region implemented abstract members of StatBase

        /// <summary>
        /// Called after parsing a hand to get the players stats
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Skip this hand if there was raise before flop action or player cannot limp.
            if (!(playerhand.PreFlopLimpCall || playerhand.PreFlopLimpFold || playerhand.PreFlopLimpRaise))
                return;

            // Skip this hand if the player is not on the button.
            if (playerhand.Position != PositionType.Button)
                return;

            // Atomic, so threads sharing this stat cannot lose an increment. Raised before the
            // numerator for the same hand.
            Interlocked.Increment(ref this.mLimpCallDenominator);

            // Only a limp followed by a call raises the numerator.
            if (playerhand.PreFlopLimpCall)
                Interlocked.Increment(ref this.mLimpCallCount);
        }

		/// <summary>
		/// Gets the header name for this stat.
		/// </summary>
		/// <value>The header.</value>
		public override string Header { get { return "Lm Cl BTN%"; } }

		/// <summary>
		/// Gets the search terms - separated by commas - that can also be used to select this stat.
		/// </summary>
		/// <value>The search terms.</value>
		public override string SearchTerms { get { return "Limp Call BTN Pct,Limp % BTN,Limp Call % BTN"; } }

		/// <summary>
		/// Gets the stat name.
		/// </summary>
		/// <value>The name.</value>
		public override string UserStatname { get { return "Limp Call % BTN"; } }

		/// <summary>
		/// Gets the category.
		/// </summary>
		/// <value>The category.</value>
		public override StatCategories Category { get { return StatCategories.Limp; } }

        /// <summary>
        /// Gets the numerical sorting key.
        /// </summary>
        /// <value>The numerical sort key1.</value>
        public override string NumericalSortKey1 { get { return "1.03.350.01.000"; } }

		/// <summary>
		/// Gets the header mouse over text.  This is the text that is displayed when the user
		/// mouses over the header.  It should explain what this stat is.
		/// </summary>
		/// <value>The header mouse over text.</value>
		public override string HeaderMouseOverText { get { return "Limp When on Button %"; } }

		/// <summary>
		/// Gets the mouse over text.  This is the text that is displayed when the user
		/// mouses over the stat.  It should explain the numbers in the stat
		/// </summary>
		/// <value>The mouse over text.</value>
		public override string MouseOverText
        {
            // Total first, limp-call count second. For example, 10 button hands with 4 calls reads
            // "Limp Call: 10 / Attempts 4".
            get { return $"Limp Call: {mLimpCallDenominator} / Attempts {mLimpCallCount}"; }
        }

		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public override object Value
        {
            get
            {
                // Returns decimal.MinValue, not zero, while no button hand has qualified. 4 calls
                // in 10 hands gives 0.4.
                if (mLimpCallDenominator > 0)
                    return ((decimal)mLimpCallCount * 1.0M) / (decimal)mLimpCallDenominator;
                else
                    return decimal.MinValue;
            }
        }

		/// <summary>
		/// Gets the denominator.
		/// </summary>
		/// <value>The denominator.</value>
		public override object Denominator { get { return this.mLimpCallDenominator; } }

		/// <summary>
		/// Gets the aggregator.
		/// </summary>
		/// <value>The aggregator.</value>
		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        /// <summary>
        /// Gets the type of the data.
        /// </summary>
        /// <value>The type of the data.</value>
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

		#endregion

		#region public methods

		/// <summary>
		/// Clone this instance.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
        {
            // Fresh instance with both counters at zero.
            return new StatLimpCallBTNPct();
        }

		#endregion
    }

    /// <summary>
    /// Stats Limp Call EP
    /// </summary>
    public class StatLimpCallEPPct : StatBase
    {
		#region member variables

        /// <summary>
        /// Counts early-position limp-calls. It never exceeds mLimpCallDenominator.
        /// </summary>
        private int mLimpCallCount = 0;
        /// <summary>
        /// Counts early-position hands with a limp followed by a call, fold or raise. Hands from
        /// any other position are dropped before this is touched.
        /// </summary>
        private int mLimpCallDenominator = 0;

		#endregion

		#region implemented abstract members of StatBase

        /// <summary>
        /// Called after parsing a hand to get the players stats
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Skip this hand if there was raise before flop action or player cannot limp.
            if (!(playerhand.PreFlopLimpCall || playerhand.PreFlopLimpFold || playerhand.PreFlopLimpRaise))
                return;

            // Skip this hand if the player is not in early position.
            if (playerhand.Position != PositionType.EarlyPosition)
                return;

            // An atomic increment lets concurrent processing keep the total exact.
            Interlocked.Increment(ref this.mLimpCallDenominator);

            // The numerator rises only for the call outcome.
            if (playerhand.PreFlopLimpCall)
                Interlocked.Increment(ref this.mLimpCallCount);
        }

		/// <summary>
		/// Gets the header name for this stat.
		/// </summary>
		/// <value>The header.</value>
		public override string Header { get { return "Lm Cl EP%"; } }

		/// <summary>
		/// Gets the search terms - separated by commas - that can also be used to select this stat.
		/// </summary>
		/// <value>The search terms.</value>
		public override string SearchTerms { get { return "Limp Call EP Pct,Limp % EP,Limp Call % EP"; } }

		/// <summary>
		/// Gets the stat name.
		/// </summary>
		/// <value>The name.</value>
		public override string UserStatname { get { return "Limp Call % EP"; } }

		/// <summary>
		/// Gets the category.
		/// </summary>
		/// <value>The category.</value>
		public override StatCategories Category { get { return StatCategories.Limp; } }

        /// <summary>
        /// Gets the numerical sorting key.
        /// </summary>
        /// <value>The numerical sort key1.</value>
        public override string NumericalSortKey1 { get { return "1.04.350.01.000"; } }

		/// <summary>
		/// Gets the header mouse over text.  This is the text that is displayed when the user
		/// mouses over the header.  It should explain what this stat is.
		/// </summary>
		/// <value>The header mouse over text.</value>
		public override string HeaderMouseOverText { get { return "Limp When in EP %"; } }

		/// <summary>
		/// Gets the mouse over text.  This is the text that is displayed when the user
		/// mouses over the stat.  It should explain the numbers in the stat
		/// </summary>
		/// <value>The mouse over text.</value>
		public override string MouseOverText
        {
            // Total first, limp-call count second, as in the other limp-call stats.
            get { return $"Limp Call: {mLimpCallDenominator} / Attempts {mLimpCallCount}"; }
        }

		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public override object Value
        {
            get
            {
                // A zero total yields decimal.MinValue as a no-data marker. Otherwise the result
                // is a fraction, for example 1 call in 5 hands gives 0.2.
                if (mLimpCallDenominator > 0)
                    return ((decimal)mLimpCallCount * 1.0M) / (decimal)mLimpCallDenominator;
                else
                    return decimal.MinValue;
            }
        }

		/// <summary>
		/// Gets the denominator.
		/// </summary>
		/// <value>The denominator.</value>
		public override object Denominator { get { return this.mLimpCallDenominator; } }

		/// <summary>
		/// Gets the aggregator.
		/// </summary>
		/// <value>The aggregator.</value>
		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        /// <summary>
        /// Gets the type of the data.
        /// </summary>
        /// <value>The type of the data.</value>
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

		#endregion

		#region public methods

		/// <summary>
		/// Clone this instance.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
        {
            // The clone starts empty. Accumulated early-position counts are not copied.
            return new StatLimpCallEPPct();
        }

		#endregion
    }

    /// <summary>
    /// Stats Limp Call SB
    /// </summary>
    public class StatLimpCallSBPct : StatBase
    {
		#region member variables

        /// <summary>
        /// Counts small-blind limp-calls. It stays at or below mLimpCallDenominator.
        /// </summary>
        private int mLimpCallCount = 0;
        /// <summary>
        /// Counts small-blind hands with one of the three limp outcomes set.
        /// </summary>
        private int mLimpCallDenominator = 0;

		#endregion

		#region implemented abstract members of StatBase

        /// <summary>
        /// Called after parsing a hand to get the players stats
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Skip this hand if there was raise before flop action or player cannot limp.
            if (!(playerhand.PreFlopLimpCall || playerhand.PreFlopLimpFold || playerhand.PreFlopLimpRaise))
                return;

            // Skip this hand if the player is not on the small blind.
            if (playerhand.Position != PositionType.SmallBlind)
                return;

            // Atomic so shared use across threads keeps the count exact. Incremented ahead of the
            // numerator.
            Interlocked.Increment(ref this.mLimpCallDenominator);

            // Small-blind limp-folds and limp-raises raise only the denominator.
            if (playerhand.PreFlopLimpCall)
                Interlocked.Increment(ref this.mLimpCallCount);
        }

		/// <summary>
		/// Gets the header name for this stat.
		/// </summary>
		/// <value>The header.</value>
		public override string Header { get { return "Lm Cl SB%"; } }

		/// <summary>
		/// Gets the search terms - separated by commas - that can also be used to select this stat.
		/// </summary>
		/// <value>The search terms.</value>
		public override string SearchTerms { get { return "Limp Call SB Pct,Limp % SB,Limp Call % SB"; } }

		/// <summary>
		/// Gets the stat name.
		/// </summary>
		/// <value>The name.</value>
		public override string UserStatname { get { return "Limp Call % SB"; } }

		/// <summary>
		/// Gets the category.
		/// </summary>
		/// <value>The category.</value>
		public override StatCategories Category { get { return StatCategories.Limp; } }

        /// <summary>
        /// Gets the numerical sorting key.
        /// </summary>
        /// <value>The numerical sort key1.</value>
        public override string NumericalSortKey1 { get { return "1.05.350.01.000"; } }

		/// <summary>
		/// Gets the header mouse over text.  This is the text that is displayed when the user
		/// mouses over the header.  It should explain what this stat is.
		/// </summary>
		/// <value>The header mouse over text.</value>
		public override string HeaderMouseOverText { get { return "Limp When SB %"; } }

		/// <summary>
		/// Gets the mouse over text.  This is the text that is displayed when the user
		/// mouses over the stat.  It should explain the numbers in the stat
		/// </summary>
		/// <value>The mouse over text.</value>
		public override string MouseOverText
        {
            // Total first, limp-call count second. For example, 6 hands with 3 calls reads "Limp
            // Call: 6 / Attempts 3".
            get { return $"Limp Call: {mLimpCallDenominator} / Attempts {mLimpCallCount}"; }
        }

		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public override object Value
        {
            get
            {
                // decimal.MinValue stands for an empty sample. 3 calls in 6 hands returns 0.5.
                if (mLimpCallDenominator > 0)
                    return ((decimal)mLimpCallCount * 1.0M) / (decimal)mLimpCallDenominator;
                else
                    return decimal.MinValue;
            }
        }

		/// <summary>
		/// Gets the denominator.
		/// </summary>
		/// <value>The denominator.</value>
		public override object Denominator { get { return this.mLimpCallDenominator; } }

		/// <summary>
		/// Gets the aggregator.
		/// </summary>
		/// <value>The aggregator.</value>
		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        /// <summary>
        /// Gets the type of the data.
        /// </summary>
        /// <value>The type of the data.</value>
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

		#endregion

		#region public methods

		/// <summary>
		/// Clone this instance.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
        {
            // Returns an instance with zeroed counters.
            return new StatLimpCallSBPct();
        }

		#endregion
    }

    /// <summary>
    /// Stats Limp Call MP
    /// </summary>
    public class StatLimpCallMPPct : StatBase
    {
		#region member variables

        /// <summary>
        /// Counts middle-position limp-calls. It never exceeds mLimpCallDenominator.
        /// </summary>
        private int mLimpCallCount = 0;
        /// <summary>
        /// Counts middle-position hands with a limp followed by a call, fold or raise.
        /// </summary>
        private int mLimpCallDenominator = 0;

		#endregion

		#region implemented abstract members of StatBase

        /// <summary>
        /// Called after parsing a hand to get the players stats
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Skip this hand if there was raise before flop action or player cannot limp.
            if (!(playerhand.PreFlopLimpCall || playerhand.PreFlopLimpFold || playerhand.PreFlopLimpRaise))
                return;

            // Skip this hand if the player is not in middle position.
            if (playerhand.Position != PositionType.MiddlePosition)
                return;

            // Atomic increment for hands processed concurrently against the same instance.
            Interlocked.Increment(ref this.mLimpCallDenominator);

            // Only the limp-call outcome adds to the numerator.
            if (playerhand.PreFlopLimpCall)
                Interlocked.Increment(ref this.mLimpCallCount);
        }

		/// <summary>
		/// Gets the header name for this stat.
		/// </summary>
		/// <value>The header.</value>
		public override string Header { get { return "Lm Cl MP%"; } }

		/// <summary>
		/// Gets the search terms - separated by commas - that can also be used to select this stat.
		/// </summary>
		/// <value>The search terms.</value>
		public override string SearchTerms { get { return "Limp Call MP Pct,Limp % MP,Limp Call % MP"; } }

		/// <summary>
		/// Gets the stat name.
		/// </summary>
		/// <value>The name.</value>
		public override string UserStatname { get { return "Limp Call % MP"; } }

		/// <summary>
		/// Gets the category.
		/// </summary>
		/// <value>The category.</value>
		public override StatCategories Category { get { return StatCategories.Limp; } }

        /// <summary>
        /// Gets the numerical sorting key.
        /// </summary>
        /// <value>The numerical sort key1.</value>
        public override string NumericalSortKey1 { get { return "1.06.350.01.000"; } }

		/// <summary>
		/// Gets the header mouse over text.  This is the text that is displayed when the user
		/// mouses over the header.  It should explain what this stat is.
		/// </summary>
		/// <value>The header mouse over text.</value>
		public override string HeaderMouseOverText { get { return "Limp When in MP %"; } }

		/// <summary>
		/// Gets the mouse over text.  This is the text that is displayed when the user
		/// mouses over the stat.  It should explain the numbers in the stat
		/// </summary>
		/// <value>The mouse over text.</value>
		public override string MouseOverText
        {
            // Total first, limp-call count second, matching the other limp-call stats.
            get { return $"Limp Call: {mLimpCallDenominator} / Attempts {mLimpCallCount}"; }
        }

		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public override object Value
        {
            get
            {
                // With no middle-position hands this returns decimal.MinValue and never divides by
                // zero. For example, 2 calls in 8 hands gives 0.25.
                if (mLimpCallDenominator > 0)
                    return ((decimal)mLimpCallCount * 1.0M) / (decimal)mLimpCallDenominator;
                else
                    return decimal.MinValue;
            }
        }

		/// <summary>
		/// Gets the denominator.
		/// </summary>
		/// <value>The denominator.</value>
		public override object Denominator { get { return this.mLimpCallDenominator; } }

		/// <summary>
		/// Gets the aggregator.
		/// </summary>
		/// <value>The aggregator.</value>
		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }

        /// <summary>
        /// Gets the type of the data.
        /// </summary>
        /// <value>The type of the data.</value>
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

		#endregion

		#region public methods

		/// <summary>
		/// Clone this instance.
		/// </summary>
		/// <returns></returns>
		public override object Clone()
        {
            // The clone does not inherit counts. Both counters start at zero.
            return new StatLimpCallMPPct();
        }

		#endregion
    }
}
