/*
 * Tracks the button player's hands in which they could squeeze, did squeeze, and were then met by
 * a four-bet, and what share of those hands they folded. ProcessPlayerHand filters each hand and
 * raises two shared counters atomically. Value divides them, and Denominator and MouseOverText
 * expose the raw counts. The remaining properties return fixed labels, the Squeeze category, an
 * averaging aggregator and a percentage data type. Clone yields a zeroed instance.
 */
using SelvoLio.HM3;
using System.Threading;
using System.Linq;
using System.Runtime.CompilerServices;
using LeakBuster;

namespace SelvoLio.HM2
{
    public class StatBTNFoldAfterSqzVs4Bet : StatBase
    {
        /// <summary>
        /// Denominator, counting qualifying squezes that were met by a four-bet. The fold counter
        /// below is raised only after this one within the same call.
        /// </summary>
        private int _CouldSqueezeVs4Bet;
        private int _FoldSqueezeVs4Bet;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Facing a four-bet is inferred from a recorded response to it: a hand where the
            // player neither called, folded to nor raised a preflop four-bet is skipped. Hands off
            // the button, or without both a squeeze chance and an actual squeeze, are skipped too.
            if (playerhand.Position != PositionType.Button || !playerhand.CouldSqueeze || !playerhand.DidSqueeze || (!playerhand.CalledPreflopFourBet && !playerhand.FoldedToPreflopFourBet && !playerhand.RaisedPreflopFourBet))
            {
                return;
            }
            // The atomic increment keeps the counts exact when hands arrive from more than one
            // thread.
            Interlocked.Increment(ref this._CouldSqueezeVs4Bet);
            bool folded = playerhand.FoldedToPreflopFourBet;
            if (folded)
            {
                Interlocked.Increment(ref this._FoldSqueezeVs4Bet);
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // This label and those below are looked up through U8G9dPAPRkg by a numeric key.
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(113426);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(98968);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(113490);
            }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.Squeeze;
            }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(99382);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(113554);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Tooltip text in the order label, squeezes met by a four-bet, label, folds.
                return string.Concat(new string[]
                {
                    tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(113692),
                    this._CouldSqueezeVs4Bet.ToString(),
                    tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(113758),
                    this._FoldSqueezeVs4Bet.ToString()
                });
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With no qualifying hands this returns decimal.MinValue instead of dividing by
                // zero. Otherwise it returns a fraction; for example, 2 folds out of 5 gives 0.4.
                return (this._CouldSqueezeVs4Bet <= 0) ? new decimal(-1, -1, -1, true, 0) : ((decimal)this._FoldSqueezeVs4Bet * 1.0m / (decimal)this._CouldSqueezeVs4Bet);
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Sample size, returned as a boxed int so callers can weigh this stat against
                // others.
                return this._CouldSqueezeVs4Bet;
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
                return StatDataTypes.Percentage;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Returns a new instance whose counters start at zero.
            return new StatBTNFoldAfterSqzVs4Bet();
        }
    }
}
