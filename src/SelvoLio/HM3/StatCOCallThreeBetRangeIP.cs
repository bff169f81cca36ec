/*
 * Computes the same product of cutoff opening rate and three-bet calling rate as
 * StatCOCallThreeBetRange, with one difference. The three-bet half only counts three-bets whose
 * first raiser sat in the small blind or big blind. ProcessPlayerHand applies the shared
 * playability and stack-size filters, updates the opening counters, and then narrows to those
 * blind three-bets before touching the calling counters. Value multiplies the two ratios and
 * Denominator exposes the four raw counts as a tuple. Clone returns an empty instance.
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    public class StatCOCallThreeBetRangeIP : StatBase
    {
        /// <summary>
        /// Cutoff hands reached unopened or after limpers; this is the divisor of the opening rate.
        /// </summary>
        int _openOpps = 0;
        /// <summary>
        /// The hands in _openOpps where the player made a preflop raise.
        /// </summary>
        int _openRaise = 0;

        /// <summary>
        /// Three-bets from the small blind or big blind that the player folded to, called or
        /// raised.
        /// </summary>
        int _faceOpps = 0;
        /// <summary>
        /// The calls among those blind three-bets.
        /// </summary>
        int _faceCall = 0;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.IsHandPlayable) return;
            if (playerhand.Position != PositionType.Cutoff) return;
            // These guards return before any counting, so excluded hands affect neither rate.
            if (playerhand.NoPfrPossibleDueToStackSizes) return;
            if (playerhand.No3BetPossibleDueToStackSizes) return;

            if (playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened ||
                playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper ||
                playerhand.PreFlopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                // Atomic increment, safe against lost updates under concurrent calls.
                System.Threading.Interlocked.Increment(ref _openOpps);
                if (playerhand.DidPfr)
                    System.Threading.Interlocked.Increment(ref _openRaise);
            }

            if (!playerhand.FacingPreFlopThreeBet) return;
            // FirstThreeBetPositionType is a short, so the enum values are cast to compare. This
            // filter sits after the opening block, so it narrows only the three-bet counters. The
            // opening rate therefore matches StatCOCallThreeBetRange's for the same hands.
            if (playerhand.FirstThreeBetPositionType != (short)PositionType.SmallBlind &&
            playerhand.FirstThreeBetPositionType != (short)PositionType.BigBlind) return;

            // A blind three-bet with no fold, call or raise flagged is skipped. A call passes both
            // this test and the next, so _faceCall stays at or below _faceOpps.
            if (playerhand.FoldedToPreFlopThreeBet ||
                playerhand.CalledPreFlopThreeBet ||
                playerhand.RaisedPreFlopThreeBet)
                System.Threading.Interlocked.Increment(ref _faceOpps);

            if (playerhand.CalledPreFlopThreeBet)
                System.Threading.Interlocked.Increment(ref _faceCall);
        }

        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "CO call 3bet range IP"; }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "Co 3b saver call percentage"; }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "stat3BetRangeCallCutoffIP"; }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatCategories.vsThreeBet; }
        }
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "107"; }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return "The product of the following two: \r\n1) the percentage of times when being the cutoff and opening from unopen or a limp, what percentage of those times the hand does not fold to a three bet \r\n 2) the percentage of times when being the cutoff and three betting and folding to a three bet, what percentage of those times the hand does not have 2 cards and is not on the button"; }
        }
        public override string MouseOverText //give more detail here, to know where the number comes from
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return "100 times this is the percentage of times when being the cutoff and opening from unopen or a limp, what percentage of those times the hand does not fold to a three bet." +
                "\r\nnumerator = " + _faceCall.ToString() +
                "\r\ndenominator = " + _faceOpps.ToString() +
                "\r\n100 times this is the percentage of times when being the cutoff and three betting and folding to a three bet, what percentage of those times the hand does not have 2 cards and is not on the button." +
                "\r\nnumerator = " + _openRaise.ToString() +
                "\r\ndenominator = " + _openOpps.ToString();
            }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _faceOpps <= 0 || _openOpps <= 0 ? 0 :
                    ((decimal)_faceCall * 1.0M) / (decimal)_faceOpps * (((decimal)_openRaise * 1.0M) / (decimal)_openOpps); }
        }
        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The tuple holds calls, opens, faced blind three-bets and open chances, in that
                // order: numerators first, then their matching divisors.
                return new Tuple<decimal, decimal, decimal, decimal>((decimal)_faceCall * 1.0M, (decimal)_openRaise * 1.0M, (decimal)_faceOpps * 1.0M, (decimal)_openOpps * 1.0M);
            }
        }
        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return StatDataTypes.Percentage; }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            // A new, zeroed instance; counts from this one are not carried over.
            return new StatCOCallThreeBetRangeIP();
        }
    }
}
