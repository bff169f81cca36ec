/*
 * Measures how often this player, having raised preflop with a 3-bet or 4-bet, checked the flop
 * where a continuation bet was possible, bet the turn, and did not reach the river.
 * ProcessPlayerHand is fed one hand at a time. A qualifying hand raises the opportunity count, and
 * only then may it raise the success count. Value turns the two counters into a fraction, and the
 * other properties return fixed labels and settings. The counters belong to the instance alone, so
 * Clone yields an empty stat rather than a copy.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatDelayedTurnCBet3BetPotSuccess : StatBase
    {
        private int _Denominator;

        /// <summary>
        /// Raised only after _Denominator in the same call, so it never exceeds it and Value stays
        /// between 0 and 1.
        /// </summary>
        private int _Numerator;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Every condition must hold, or the hand is ignored: flop action exactly "X", a turn
            // action of exactly "B", and a 3-bet or 4-bet by this player.
            if (!playerhand.SawTurn || !playerhand.FlopContinuationBetPossible || playerhand.FlopContinuationBetMade || !("X" == playerhand.FlopActionsString) || !("B" == playerhand.TurnActionsString) || (!playerhand.DidThreeBet && !playerhand.DidFourBet))
            {
                return;
            }
            // Interlocked keeps the count exact when several threads pass hands to one shared
            // instance.
            Interlocked.Increment(ref _Denominator);
            // The turn-string test repeats the guard, so only SawRiver decides here; a hand
            // counts as won when the river was never reached.
            if (playerhand.SawRiver || !("B" == playerhand.TurnActionsString))
            {
                return;
            }
            Interlocked.Increment(ref _Numerator);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CB3Bet%"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "TCPC,TCC,TC,COC,CO,PC,DC,LC"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "3-Bet Pot Turn Cbet %"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.CBetSuccess; }
        }

        public override string NumericalSortKey1 { [MethodImpl(MethodImplOptions.NoInlining)] get { return "ZD_"; } }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Delayed 3Bet Turn Cbet"; }
        }

        public override string MouseOverText
        {
            // Returns an empty string rather than the opportunity and made counts that the
            // frequency stats show.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return ""; }
        }

        public override object Value
        {
            // Returns a fraction rather than a number times 100: 3 successes in 4 opportunities
            // give 0.75m. With no opportunities it returns decimal.MinValue instead of dividing by
            // zero.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (_Denominator > 0 ? ((decimal)_Numerator * 1.0m / _Denominator) : decimal.MinValue); }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _Denominator; }
        }

        public override StatAggregators Aggregator { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatAggregators.Average; } }

        public override StatDataTypes DataType { [MethodImpl(MethodImplOptions.NoInlining)] get { return StatDataTypes.Percentage; } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Both counters start at zero in the new object; nothing is copied from this one.
            return new StatDelayedTurnCBet3BetPotSuccess();
        }
    }
}
