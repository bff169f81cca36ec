/*
 * Measures how often a player bets after an opponent checks where a continuation bet was expected.
 * Only hands whose first three-bet came from a blind are considered. One hand can supply up to
 * five opportunities: three in position, on flop, turn and river, and two out of position. Each
 * opportunity adds to one shared opportunity counter, and to one shared bet counter when the bet
 * flag checked in that branch is set. Value is therefore a rate per opportunity, not per hand.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatFlopBetVsMissedCBetRaisedPot : StatBase
    {
        /// <summary>
        /// Counts opportunities rather than hands; one hand may add up to five.
        /// </summary>
        private int _playerSawFlopAndHadOpportunity;
        /// <summary>
        /// Counts bets made on counted opportunities. It is only incremented inside a branch that
        /// has just added an opportunity.
        /// </summary>
        private int _playerBetStackCountdown;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // FirstThreebetPositionType is compared as a short against the two blind positions.
            // Any other value ends processing before any counter changes.
            if (playerhand.FirstThreebetPositionType != (short)PositionType.SmallBlind && playerhand.FirstThreebetPositionType != (short)PositionType.BigBlind)
                return;

            // The five checks are independent ifs, not else-ifs. A hand where the opponent checked
            // both flop and turn in position adds 2 opportunities; if the player then bet only the
            // flop, it adds 1 bet, giving 1 out of 2 for that hand.
            if (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsInPosition)
            {
                Interlocked.Increment(ref this._playerSawFlopAndHadOpportunity);

                if (playerhand.BetFlop)
                    Interlocked.Increment(ref this._playerBetStackCountdown);
            }

            if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsInPosition)
            {
                Interlocked.Increment(ref this._playerSawFlopAndHadOpportunity);

                if (playerhand.BetTurn)
                    Interlocked.Increment(ref this._playerBetStackCountdown);
            }

            if (playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition)
            {
                Interlocked.Increment(ref this._playerSawFlopAndHadOpportunity);

                if (playerhand.BetRiver)
                    Interlocked.Increment(ref this._playerBetStackCountdown);
            }

            // The out-of-position opportunities feed the same two counters as the in-position
            // ones, so Value blends both positions into one ratio.
            if (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition)
            {
                Interlocked.Increment(ref this._playerSawFlopAndHadOpportunity);

                if (playerhand.BetTurn)
                    Interlocked.Increment(ref this._playerBetStackCountdown);
            }

            if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsOutOfPosition)
            {
                Interlocked.Increment(ref this._playerSawFlopAndHadOpportunity);

                if (playerhand.BetRiver)
                    Interlocked.Increment(ref this._playerBetStackCountdown);
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "BETpvMCB";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Bet vs miss cbet petmot overpot bet";
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "BET POT VS MISS CB";
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsMissedCbet;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Uses the same sort key as the other missed continuation bet stats shown.
                return "402";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "HANDS BET POT VS IP/OOP MISSED CB";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "";
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns decimal.MinValue when no opportunity was counted. Otherwise, for
                // example, 2 bets over 5 opportunities gives 0.4.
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
            return new StatFlopBetVsMissedCBetRaisedPot();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatFlopBetVsMissedCBetRaisedPot()
        {
        }
    }
}
