/*
 * Six flop continuation-bet statistics, each a StatBase subclass with two integer counters.
 * ProcessPlayerHand runs once per player hand and returns early at the first failed filter;
 * otherwise it counts an opportunity and then, if the flop continuation bet was made, a success.
 * Value divides successes by opportunities as a decimal fraction, and Denominator and
 * MouseOverText expose the same counters. Every class except StatFlopCBetIP first limits hands to
 * a heads-up flop, an opponent-of-hero street past preflop and a non-hero player, then splits by
 * flop position and by preflop history. Clone yields a fresh instance with zeroed counters, not a
 * copy of the counts.
 */
namespace SelvoLio.HM3
{
    /// <summary>
    /// Counts non-hero flop continuation bets in heads-up pots where a four-bet was faced or made,
    /// or the preflop action string is longer than two characters; position is not checked.
    /// </summary>
    public class StatFlopCBetFourBetPotVsHero : StatBase
	{
		/// <summary>
		/// Incremented for every hand that passes all filters, before the bet-made check, so it is
		/// never smaller than mMadeCount.
		/// </summary>
		int mFacingAndMadeOpportunity;
		int mMadeCount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Only flops seen by exactly two players are counted; multiway flops and hands with
            // fewer than two players on the flop return here.
            if (playerhand.NumberOfPlayersSawFlop != 2) return;
			// Hands whose MaxStreetSeenByOpponentHero is Preflop or earlier are skipped.
			if( playerhand.MaxStreetSeenByOpponentHero <= StreetType.Preflop) return;
            // Only the hero's opponents are measured, so the hero's own hands are excluded.
            if (playerhand.IsHero) return;
			if( playerhand.FlopContinuationBetPossible == false ) return;
			// Returns only when all three tests fail, so a hand qualifies if it faced a four-bet,
			// made one, or has more than two preflop action characters. For example, a
			// two-character string with both four-bet flags false is dropped.
			if( (playerhand.FacingPreFlopFourBet == false) && (playerhand.DidFourBet == false) && ( playerhand.PreFlopActionsString.Length <= 2 ) ) return;


			// Interlocked keeps the count exact if hands are processed on several threads at once.
			System.Threading.Interlocked.Increment(ref mFacingAndMadeOpportunity);
			// A qualifying hand without a flop continuation bet counts only as an opportunity.
			if(playerhand.FlopContinuationBetMade == false) return;
			System.Threading.Interlocked.Increment(ref mMadeCount);
        }

		public override string Header { get { return "Hand.TempStatName.FlopCBetFourBetPotVsHero"; } }
		public override string SearchTerms { get { return "Hand.TempStatName.FlopCBetFourBetPotVsHero.SearchTerms"; } }
		public override string UserStatname { get { return "Hand.TempStatName.FlopCBetFourBetPotVsHero.UserStatName"; } }
		public override StatCategories Category { get { return StatCategories.vsHero; } }

		public override string NumericalSortKey1 { get { return "FlopCBet"; } }

		public override string HeaderMouseOverText { get { return "Hand.TempStatName.FlopCBetFourBetPotVsHero.MouseOverText"; } }
		/// <summary>
		/// Shows the raw counts, for example "Made/Faced: 3/4".
		/// </summary>
		public override string MouseOverText { get { return "Made/Faced: " + mMadeCount.ToString() + "/" + mFacingAndMadeOpportunity.ToString(); } }
    
		public override object Value
		{ 
			get
			{
				// The result is a fraction between 0 and 1, not multiplied by 100. For example, 3
				// made out of 4 faced gives 0.75.
				if( mFacingAndMadeOpportunity > 0 ) return ( (decimal)mMadeCount * 1.0M / (decimal)mFacingAndMadeOpportunity );

				// With no opportunities yet, decimal.MinValue is returned instead of dividing by
				// zero.
				return decimal.MinValue;
			}
		}

		public override object Denominator { get { return mFacingAndMadeOpportunity; } }

		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // The new instance starts with both counters at zero, so accumulated counts are not
            // carried over.
            return new StatFlopCBetFourBetPotVsHero();
        }
    }

	/// <summary>
	/// Unlike the other statistics here, this one has no heads-up, street or hero filter: any hand
	/// where a flop continuation bet was possible and the player was in position counts.
	/// </summary>
	public class StatFlopCBetIP : StatBase
	{
		int mPossibleAndInPositionCount;
		int mImplementedCount;

		public override void ProcessPlayerHand(HM3PlayerHand playerhand)
		{
			if( playerhand.FlopContinuationBetPossible == false ) return;
			if( playerhand.InPositionOnFlop == false ) return;

			// The opportunity is counted before the bet-made check, which keeps mImplementedCount
			// at or below this counter.
			System.Threading.Interlocked.Increment(ref mPossibleAndInPositionCount);
			if(playerhand.FlopContinuationBetMade == false) return;
			System.Threading.Interlocked.Increment(ref mImplementedCount);
		}

		public override string Header { get { return "🎯 IP CB"; } }
		public override string SearchTerms { get { return "flopcontinuationbetip"; } }
		public override string UserStatname { get { return "Flop Continuation bet % IP"; } }
		public override StatCategories Category { get { return StatCategories.ContinuationBet; } }

		/// <summary>
		/// Has its own sort key, while all the vs-hero statistics here share "FlopCBet".
		/// </summary>
		public override string NumericalSortKey1 { get { return "FlopCBetIP"; } }

		public override string HeaderMouseOverText { get { return "Flop Continuation bet % in position on flop"; } }
		public override string MouseOverText { get { return "Made/Possible: " + mImplementedCount.ToString() + "/" + mPossibleAndInPositionCount.ToString(); } }
    
		public override object Value
		{ 
			get
			{
				// For example, 7 bets made out of 10 in-position opportunities gives 0.7.
				if( mPossibleAndInPositionCount > 0 ) return ( (decimal)mImplementedCount * 1.0M / (decimal)mPossibleAndInPositionCount );

				return decimal.MinValue;
			}
		}

		public override object Denominator { get { return mPossibleAndInPositionCount; } }

		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // The copy starts empty rather than duplicating the counters.
            return new StatFlopCBetIP();
        }
	}

	/// <summary>
	/// The vs-hero form of the in-position rate applies the heads-up, street and non-hero filters
	/// plus position, with no condition on preflop history.
	/// </summary>
	public class StatFlopCBetIPVsHero : StatBase
	{
		int mPossibleAndInPositionCount;
		int mImplementedCount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.NumberOfPlayersSawFlop != 2) return;
			if( playerhand.MaxStreetSeenByOpponentHero <= StreetType.Preflop) return;
            if (playerhand.IsHero) return;
			if( playerhand.FlopContinuationBetPossible == false ) return;
			// Out-of-position and undetermined positions both fail here, since only a true
			// InPositionOnFlop passes.
			if( playerhand.InPositionOnFlop == false ) return;

			System.Threading.Interlocked.Increment(ref mPossibleAndInPositionCount);
			if(playerhand.FlopContinuationBetMade == false) return;
			System.Threading.Interlocked.Increment(ref mImplementedCount);
        }

		public override string Header { get { return "Hand.TempStatName.FlopCBetVsHeroIP"; } }
		public override string SearchTerms { get { return "Hand.TempStatName.FlopCBetVsHeroIP.SearchTerms"; } }
		public override string UserStatname { get { return "Hand.TempStatName.FlopCBetVsHeroIP.UserStatName"; } }
		public override StatCategories Category { get { return StatCategories.vsHero; } }

		public override string NumericalSortKey1 { get { return "FlopCBet"; } }

		public override string HeaderMouseOverText { get { return "Hand.TempStatName.FlopCBetVsHeroIP.MouseOverText"; } }
		public override string MouseOverText { get { return "Made/Possible: " + mImplementedCount.ToString() + "/" + mPossibleAndInPositionCount.ToString(); } }
    
		public override object Value
		{ 
			get
			{
				// The division runs only when the denominator is positive. For example, 0 made out
				// of 5 gives 0, which is distinct from the MinValue returned with no data.
				if( mPossibleAndInPositionCount > 0 ) return ( (decimal)mImplementedCount * 1.0M / (decimal)mPossibleAndInPositionCount );

				return decimal.MinValue;
			}
		}

		public override object Denominator { get { return mPossibleAndInPositionCount; } }

		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            return new StatFlopCBetIPVsHero();
        }
	}

	/// <summary>
	/// The out-of-position counterpart of StatFlopCBetIPVsHero tests OutOfPositionOnFlop directly
	/// rather than negating InPositionOnFlop.
	/// </summary>
	public class StatFlopCBetOOPVsHero : StatBase
	{
		int mPossibleAndOOPCount;
		int mImplementedCount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.NumberOfPlayersSawFlop != 2) return;
			if( playerhand.MaxStreetSeenByOpponentHero <= StreetType.Preflop) return;
            if (playerhand.IsHero) return;
			if( playerhand.FlopContinuationBetPossible == false ) return;
			// Only hands flagged out of position on the flop are counted.
			if( playerhand.OutOfPositionOnFlop == false ) return;

			System.Threading.Interlocked.Increment(ref mPossibleAndOOPCount);
			if(playerhand.FlopContinuationBetMade == false) return;
			System.Threading.Interlocked.Increment(ref mImplementedCount);
        }

		public override string Header { get { return "Hand.TempStatName.FlopCBetOOPVsHero"; } }
		public override string SearchTerms { get { return "Hand.TempStatName.FlopCBetOOPVsHero.SearchTerms"; } }
		public override string UserStatname { get { return "Hand.TempStatName.FlopCBetOOPVsHero.UserStatName"; } }
		public override StatCategories Category { get { return StatCategories.vsHero; } }

		public override string NumericalSortKey1 { get { return "FlopCBet"; } }

		public override string HeaderMouseOverText { get { return "Hand.TempStatName.FlopCBetOOPVsHeroMouseOverText"; } }
		public override string MouseOverText { get { return "Made/Possible: " + mImplementedCount.ToString() + "/" + mPossibleAndOOPCount.ToString(); } }
    
		public override object Value
		{ 
			get
			{
				// For example, 2 made out of 8 out-of-position opportunities gives 0.25.
				if( mPossibleAndOOPCount > 0 ) return ( (decimal)mImplementedCount * 1.0M / (decimal)mPossibleAndOOPCount );

				return decimal.MinValue;
			}
		}

		public override object Denominator { get { return mPossibleAndOOPCount; } }

		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            return new StatFlopCBetOOPVsHero();
        }
    }

	/// <summary>
	/// Limits the in-position vs-hero rate to pots without any four-bet, without a named first
	/// three-bettor, and with at most two preflop action characters.
	/// </summary>
	public class StatFlopCBetRsdPotIPVsHero : StatBase
	{
		int mPossibleAndInPositionCount;
		int mImplementedCount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.NumberOfPlayersSawFlop != 2) return;
			if( playerhand.MaxStreetSeenByOpponentHero <= StreetType.Preflop) return;
            if (playerhand.IsHero) return;
			if( playerhand.FlopContinuationBetPossible == false ) return;
			if( playerhand.InPositionOnFlop == false ) return;
			// This is the inverse of the four-bet filter above: either four-bet flag, or a preflop
			// action string longer than two characters, drops the hand.
			if( (playerhand.FacingPreFlopFourBet == true) || (playerhand.DidFourBet == true) || ( playerhand.PreFlopActionsString.Length > 2 ) ) return;
			// Both four-bet flags are already false by this point, so this returns whenever
			// FirstThreeBetPlayerName is not empty, dropping pots with a named three-bettor.
			if( playerhand.FirstThreeBetPlayerName != string.Empty && ((playerhand.FacingPreFlopFourBet == false) && (playerhand.DidFourBet == false)) ) return;

			System.Threading.Interlocked.Increment(ref mPossibleAndInPositionCount);
			if(playerhand.FlopContinuationBetMade == false) return;
			System.Threading.Interlocked.Increment(ref mImplementedCount);
        }

		public override string Header { get { return "Hand.TempStatName.FlopCBetRsdPotIPVsHero"; } }
		/// <summary>
		/// Shares its search-terms key with StatFlopCBetIPVsHero.
		/// </summary>
		public override string SearchTerms { get { return "Hand.TempStatName.FlopCBetVsHeroIP.SearchTerms"; } }
		public override string UserStatname { get { return "Hand.TempStatName.FlopCBetRsdPotIPVsHero.UserStatName"; } }
		public override StatCategories Category { get { return StatCategories.vsHero; } }

		public override string NumericalSortKey1 { get { return "FlopCBet"; } }

		public override string HeaderMouseOverText { get { return "Hand.TempStatName.FlopCBetRsdPotIPVsHero.MouseOverText"; } }
		public override string MouseOverText { get { return "Made/Possible: " + mImplementedCount.ToString() + "/" + mPossibleAndInPositionCount.ToString();} }

		public override object Value
		{ 
			get
			{
				// For example, 4 made out of 5 opportunities gives 0.8.
				if( mPossibleAndInPositionCount > 0 ) return ( (decimal)mImplementedCount * 1.0M / (decimal)mPossibleAndInPositionCount );

				return decimal.MinValue;
			}
		}

		public override object Denominator { get { return mPossibleAndInPositionCount; } }

		public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
		public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // Returns an empty instance; the counters are not copied.
            return new StatFlopCBetRsdPotIPVsHero();
        }
    }

    /// <summary>
    /// The out-of-position version of StatFlopCBetRsdPotIPVsHero applies the same preflop-history
    /// filters with OutOfPositionOnFlop in place of InPositionOnFlop.
    /// </summary>
    public class StatFlopCBetRsdPotOOPVsHero : StatBase
    {
        int mPossibleAndOOPCount;
        int mImplementedCount;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.NumberOfPlayersSawFlop != 2) return;
			if( playerhand.MaxStreetSeenByOpponentHero <= StreetType.Preflop) return;
            if (playerhand.IsHero) return;
			if( playerhand.FlopContinuationBetPossible == false ) return;
			if( playerhand.OutOfPositionOnFlop == false ) return;
			// Any four-bet flag, or more than two preflop action characters, excludes the hand.
			if( (playerhand.FacingPreFlopFourBet == true) || (playerhand.DidFourBet == true) || ( playerhand.PreFlopActionsString.Length > 2 ) ) return;
			// With both four-bet flags already known to be false, only a non-empty
			// FirstThreeBetPlayerName triggers this return.
			if( playerhand.FirstThreeBetPlayerName != string.Empty && ((playerhand.FacingPreFlopFourBet == false) && (playerhand.DidFourBet == false)) ) return;

			System.Threading.Interlocked.Increment(ref mPossibleAndOOPCount);
			if(playerhand.FlopContinuationBetMade == false) return;
			System.Threading.Interlocked.Increment(ref mImplementedCount);
        }

        public override string Header { get { return "Hand.TempStatName.FlopCBetRsdPotOOPVsHero"; } }
		/// <summary>
		/// Shares its search-terms key with StatFlopCBetOOPVsHero.
		/// </summary>
		public override string SearchTerms { get { return "Hand.TempStatName.FlopCBetOOPVsHero.SearchTerms"; } }
        public override string UserStatname { get { return "Hand.TempStatName.FlopCBetRsdPotOOPVsHero.UserStatName"; } }
        public override StatCategories Category { get { return StatCategories.vsHero; } }

        public override string NumericalSortKey1 { get { return "FlopCBet"; } }

        public override string HeaderMouseOverText { get { return "Hand.TempStatName.FlopCBetRsdPotOOPVsHero.MouseOverText"; } }
        public override string MouseOverText { get { return "Made/Possible: " + mImplementedCount.ToString() + "/" + mPossibleAndOOPCount.ToString(); } }

        public override object Value
        {
            get
            {
                // For example, 1 made out of 3 opportunities gives 0.333… as a decimal quotient.
                if (mPossibleAndOOPCount > 0) return ((decimal)mImplementedCount * 1.0M / (decimal)mPossibleAndOOPCount);

                return decimal.MinValue;
            }
        }

        public override object Denominator { get { return mPossibleAndOOPCount; } }

        public override StatAggregators Aggregator { get { return StatAggregators.Average; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            // The fresh instance has both counters at zero.
            return new StatFlopCBetRsdPotOOPVsHero();
        }
    }
}
