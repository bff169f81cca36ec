/*
 * Measures how often a player bets after an opponent checks where a continuation bet was expected,
 * while the player is in position. Only hands whose first three-bet came from a blind are counted.
 * Flop, turn and river are checked independently, so one hand can give up to three opportunities,
 * each paired with a bet on that same street. Value is bets per opportunity, and Denominator is
 * the opportunity count. The remaining members return fixed labels and settings.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopBetVsMissedCBetRaisedPotIP : StatBase
    {
        /// <summary>
        /// Counts in-position opportunities across all three streets; a single hand adds between 0
        /// and 3.
        /// </summary>
        private int _playerSawFlopAndHadOpportunity;
        /// <summary>
        /// Counts bets made on those opportunities; it is only incremented right after its
        /// opportunity is counted.
        /// </summary>
        private int _playerBetStackCountdown;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands whose first three-bet position is neither the small blind nor the big blind
            // return before any counting happens.
            if (playerhand.FirstThreebetPositionType != (short)PositionType.SmallBlind && playerhand.FirstThreebetPositionType != (short)PositionType.BigBlind)
                return;

            // Each street is handled by its own if, so the counts from the three streets add up. A
            // hand with opponent checks on flop and river in which the player bets only the river
            // adds 2 opportunities and 1 bet.
            if (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsInPosition)
            {
                Interlocked.Increment(ref this._playerSawFlopAndHadOpportunity);

                if (playerhand.BetFlop)
                    Interlocked.Increment(ref this._playerBetStackCountdown);
            }

            if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsInPosition)
            {
                Interlocked.Increment(ref this._playerSawFlopAndHadOpportunity);

                // The turn opportunity is scored by a turn bet, just as the flop and river
                // opportunities are scored by bets on their own streets.
                if (playerhand.BetTurn)
                    Interlocked.Increment(ref this._playerBetStackCountdown);
            }

            if (playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition)
            {
                Interlocked.Increment(ref this._playerSawFlopAndHadOpportunity);

                if (playerhand.BetRiver)
                    Interlocked.Increment(ref this._playerBetStackCountdown);
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BETpvMCBIP"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Bet vs miss cbet IP pet"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "BET POT VS IP MISS CB"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsMissedCbet; }
        }

        public override string NumericalSortKey1
        {
            // Uses the same sort key as the other missed continuation bet stats shown.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "402"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "HANDS BET POT VS IP MISSED CB"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return string.Empty; }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns decimal.MinValue when no opportunity exists. Otherwise, for example, 3
                // bets over 4 opportunities gives 0.75.
                if (this._playerSawFlopAndHadOpportunity > 0)
                    return (decimal)this._playerBetStackCountdown * 1.0M / (decimal)this._playerSawFlopAndHadOpportunity;
                else
                    return decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._playerSawFlopAndHadOpportunity; }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatFlopBetVsMissedCBetRaisedPotIP();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatFlopBetVsMissedCBetRaisedPotIP()
        {
        }
    }
}
