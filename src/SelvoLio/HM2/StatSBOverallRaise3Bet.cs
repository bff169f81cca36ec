/*
 * Counts small-blind hands where the player faced an unraised pot preflop and raised. Of those, it
 * also counts how many then had the player facing a preflop 3-bet. ProcessPlayerHand uses
 * Interlocked increments, and Value, Denominator and MouseOverText report the two counts.
 */
using SelvoLio.HM3;
using System.Threading;
using SelvoLio;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM2
{
    public class StatSBOverallRaise3Bet : StatBase
    {
        // Counters
        private int numOppForFoldOpForPos = 0;
        /// <summary>
        /// Incremented only when FacingPreflopThreeBet is set on a hand that already qualified, so
        /// it never exceeds numOppForFoldOpForPos.
        /// </summary>
        private int numAttemptedPreflop3Bet = 0;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // All three must hold: small blind, an unraised pot when acting, and a preflop raise
            // by the player.
            if (!(playerhand.FacingUnraisedPotPreflop) || !(playerhand.DidPFR) || playerhand.Position != PositionType.SmallBlind)
            {
                return;
            }
            // Counted before the 3-bet test, so every qualifying hand enters the denominator.
            Interlocked.Increment(ref this.numOppForFoldOpForPos);
            if (!(playerhand.FacingPreflopThreeBet))
            {
                return;
            }
            Interlocked.Increment(ref this.numAttemptedPreflop3Bet);
        }
        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB O/R-3B"; }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "SB's Overall Attempted 3Bet%"; }
        }
        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "How frequently the Small Blind faced a raise in an unraised pot and 3Bet. Hands where he 3Bet but then ultimately folded to a 4Bet are counted.\nOpportunities: " + this.numOppForFoldOpForPos.ToString() + "\n3Bets: " + this.numAttemptedPreflop3Bet.ToString(); }
        }
        public override object Value
        {
            // Example: 3 of 10 gives 0.3m. With no qualifying hands, decimal.MinValue is returned
            // instead of dividing by zero.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.numOppForFoldOpForPos > 0 ? ((decimal)this.numAttemptedPreflop3Bet * 1.0m / (decimal)this.numOppForFoldOpForPos) : decimal.MinValue; }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.numOppForFoldOpForPos; }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.FourBetPlus; }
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
        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "3Bet, Raise-Re-Raise, Overall Raise 3Bet, SB Raise 3Bet"; }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Fresh instance; both counters start at zero.
            return new StatSBOverallRaise3Bet();
        }
    }
}
