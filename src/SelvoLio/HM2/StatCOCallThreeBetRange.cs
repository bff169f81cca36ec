/*
 * Combines two rates measured on the same filtered cutoff hands: how often the player raised when
 * the pot was unopened or only limped, and how often the player called a preflop three-bet. Value
 * multiplies the two rates into one figure. ProcessPlayerHand keeps four counters with atomic
 * increments. Both stages can fire for the same hand, because reaching the three-bet check does
 * not depend on the first stage. Denominator exposes all four counts as a tuple, and Clone starts
 * a new instance at zero.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatCOCallThreeBetRange :StatBase
    {
       /// <summary>
       /// Hands in the cutoff that were unopened or faced only limpers. This is the denominator of
       /// the raise rate.
       /// </summary>
       int _handsNoAction = 0;
       int _handsRaised = 0;
       /// <summary>
       /// Three-bets faced that ended in a fold, a call or a raise. _handsCalledCO3Bet can only
       /// grow when a call was recorded, and a call also satisfies this counter's condition, so
       /// calls never exceed this count.
       /// </summary>
       int _handsFacingCO3Bet = 0;
       int _handsCalledCO3Bet = 0;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Hands that are not playable, not in the cutoff, or where stack sizes rule out either
            // a raise or a three-bet are dropped before any counter moves.
            if (!playerhand.IsHandPlayable || playerhand.Position != PositionType.Cutoff || playerhand.NoPFRPossibleDueToStackSizes || playerhand.No3BetPossibleDueToStackSizes)
            {
                return;
            }
            // The first stage covers only unopened pots and pots with one or more limpers; any
            // other preflop situation skips it. The hand still goes on to the three-bet check
            // below.
            if (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.OneLimper || playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.TwoOrMoreLimpers)
            {
                System.Threading.Interlocked.Increment(ref _handsNoAction);
                if (playerhand.DidPFR)
                {
                    System.Threading.Interlocked.Increment(ref _handsRaised);
                }
            }
            // Only hands that actually faced a three-bet reach the second-stage counters.
            if (!playerhand.FacingPreflopThreeBet)
            {
                return;
            }
            // A hand facing a three-bet with none of the fold, call or raise flags set is not
            // counted as an opportunity.
            if (playerhand.FoldedToPreflopThreeBet || playerhand.CalledPreflopThreeBet || playerhand.RaisedPreflopThreeBet)
            {
                System.Threading.Interlocked.Increment(ref _handsFacingCO3Bet);
            }
            if (!playerhand.CalledPreflopThreeBet)
            {
                return;
            }
            System.Threading.Interlocked.Increment(ref _handsCalledCO3Bet);
        }
        public override string Header
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(160000);
            }
        }
        public override string SearchTerms
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(111498);
            }
        }
        public override string UserStatname
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(160042);
            }
        }
        public override StatCategories Category
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.vsThreeBet;
            }
        }
        public override string NumericalSortKey1
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(111682);
            }
        }
        public override string HeaderMouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return Crypto.Crypto.U8G9dPAPRkg(160082);
            }
        }
        public override string MouseOverText
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Order of the counts shown: calls, three-bets faced, raises, then first-stage
                // hands. This differs from the order used in Denominator.
                return Crypto.Crypto.U8G9dPAPRkg(160276) + _handsCalledCO3Bet.ToString() + Crypto.Crypto.U8G9dPAPRkg(160322) + _handsFacingCO3Bet.ToString() + Crypto.Crypto.U8G9dPAPRkg(160364) + _handsRaised.ToString() + Crypto.Crypto.U8G9dPAPRkg(160400) + _handsNoAction.ToString();
            }
        }
        public override object Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Product of call rate and raise rate: 6 calls of 20 three-bets faced is 0.3, and
                // 50 raises of 200 first-stage hands is 0.25, which gives 0.075. If either
                // denominator is zero the getter returns 0, not decimal.MinValue as the
                // single-rate stats in this namespace do.
                return _handsFacingCO3Bet <= 0 || _handsNoAction <= 0 ? new decimal(0) : ((decimal)_handsCalledCO3Bet * 1.0M / (decimal)_handsFacingCO3Bet) * ((decimal)_handsRaised * 1.0M / (decimal)_handsNoAction);
            }
        }

        public override object Denominator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Tuple order is calls, raises, three-bets faced, first-stage hands, all as
                // decimals. A consumer has to pair the items 1 with 3 and 2 with 4 to rebuild the
                // two rates.
                return new Tuple<decimal, decimal, decimal, decimal>(_handsCalledCO3Bet*1.0M, _handsRaised*1.0M, _handsFacingCO3Bet*1.0M, _handsNoAction*1.0M);
            }
        }

        public override StatAggregators Aggregator
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Percentage;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance with all four counters at zero.
            return new StatCOCallThreeBetRange();
        }
    }
}
