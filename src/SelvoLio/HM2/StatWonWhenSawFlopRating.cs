/*
 * Builds a weighted win rate over flop hands. Each hand where the flop was seen adds 1 divided by
 * NumberOfPlayersSawFlop to _hands, and each of those hands with WonHand set adds 1 to _hands_won.
 * The two running totals are doubles, which Interlocked cannot increment. Each update is therefore
 * a compare-and-swap loop, so concurrent ProcessPlayerHand calls do not overwrite each other.
 * Value divides the totals, and Clone returns an empty instance.
 */
using SelvoLio.HM3;
using SelvoLio;
using System;
using System.Runtime.CompilerServices;
namespace SelvoLio.HM2
{
    /// <summary>
    /// Won when saw flop rating
    /// </summary>
    public class StatWonWhenSawFlopRating : StatBase
    {

        /// <summary>
        /// Sum of 1 / NumberOfPlayersSawFlop over flop hands; it is the Denominator.
        /// </summary>
        double _hands;
        /// <summary>
        /// Count of won flop hands, kept as a double so it can be updated with the same
        /// compare-and-swap pattern.
        /// </summary>
        double _hands_won;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.SawFlop)
            {
			    double before, after;
                do
                {
                    // Reads the current total, computes the new one, and writes it only if the
                    // field still holds the value read. If another thread changed it in between,
                    // CompareExchange returns that other value and the loop retries.
                    before = this._hands;
                    // For example, a hand where 3 players saw the flop adds about 0.333, and a
                    // heads-up flop adds 0.5.
                    after = before + (double)1 / (double)playerhand.NumberOfPlayersSawFlop;
                } while (before != System.Threading.Interlocked.CompareExchange(ref this._hands, after, before));

                // Uses WonHand rather than NetAmountWon, unlike the other win-count stats here.
                if (playerhand.WonHand)
                {
				    // atomic add 
				    do
				    {
					    before = this._hands_won;
					    after = before + (double)1;
				    } while (before != System.Threading.Interlocked.CompareExchange(ref this._hands_won, after, before));
                  
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "WWSFr";
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "WWSF 126";
            }
        }
        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Won When Saw Flop Rating";
            }
        }
        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.Flop;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "126r";
            }
        }
        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "126 Won When Saw Flop Rating";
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

        public override Object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Because the denominator shrinks with more players, the result can exceed 1. For
                // example, winning one 2-player hand and one 4-player hand gives 2 / (0.5 + 0.25)
                // ≈ 2.67. With _hands at 0 it returns double.MinValue.
                return (_hands > 0) ? (_hands_won / _hands) : double.MinValue;
            }
        }

        public override Object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _hands;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatAggregators.Average;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Decimal;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            return new StatWonWhenSawFlopRating();
        }
    }
}
