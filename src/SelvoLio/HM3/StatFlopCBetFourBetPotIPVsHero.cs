/*
 * Measures how often a non-hero player continuation-bets the flop while in position, heads-up on
 * the flop against the hero. Only pots that meet a four-bet condition count. ProcessPlayerHand
 * applies all filters to each hand, increments the opportunity count for every match, and
 * increments the bet count when a continuation bet was made. Value turns the two counts into a
 * fraction, Denominator exposes the opportunity count, and Clone gives an empty tracker. It
 * differs from its out-of-position counterpart only in the position check and its labels.
 */
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatFlopCBetFourBetPotIPVsHero : StatBase
    {
        private int opportunities;
        private int cbets;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Every condition must hold: exactly two players saw the flop,
            // MaxStreetSeenByOpponentHero is later than Preflop in StreetType order, the tracked
            // player is not the hero, a continuation bet was possible, and the player was in
            // position. The last clause accepts a four-bet faced or made, or a preflop action
            // string longer than two characters.
            if (playerhand.NumberOfPlayersSawFlop == 2
                && playerhand.MaxStreetSeenByOpponentHero > StreetType.Preflop
                && !playerhand.IsHero
                && playerhand.FlopContinuationBetPossible
                && playerhand.InPositionOnFlop
                && (playerhand.FacingPreFlopFourBet || playerhand.DidFourBet || playerhand.PreFlopActionsString.Length > 2))
            {
                Interlocked.Increment(ref opportunities);
                if (playerhand.FlopContinuationBetMade)
                {
                    Interlocked.Increment(ref cbets);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "vsH IP CBet"; }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "FlopCBetFourBetPotIPvsHero"; }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "CBet Success 4Bet Pot IP Vs Hero"; }
        }

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return StatCategories.vsHero; }
        }

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "4"; }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return "Flop CBet % When First To Act on Flop in a Three Bet Pot"; }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The first figure is the opportunity count, the same value that Value divides by
                // and Denominator returns.
                return "Total Showdowns with Hero: " + opportunities.ToString() + "\nPlayer CBet: " + cbets.ToString();
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // With 2 bets from 8 opportunities this gives 0.25, since the decimal constant is
                // 1.0. With no opportunities it returns decimal.MinValue.
                return opportunities > 0 ? (decimal)cbets * new decimal(10, 0, 0, false, 1) / (decimal)opportunities : decimal.MinValue;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return opportunities; }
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
            // A fresh instance whose counters start at zero; nothing is carried over from this
            // one.
            return new StatFlopCBetFourBetPotIPVsHero();
        }
    }
}
