/*
 * Two button stats for pots that were raised and then called before the player acts. StatBTRSCLPFR
 * counts spots where the player could three-bet and checks whether their preflop action string
 * begins with a fixed prefix. StatBTRSCLVPIP counts every such spot without requiring three-bet
 * eligibility and checks whether the player voluntarily put money in. Both raise counters with
 * Interlocked for each hand and report numerator over denominator, using decimal.MinValue when
 * there was no opportunity.
 */
using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    public class StatBTRSCLPFR : StatBase 
    {
        /// <summary>
        /// Button hands facing a raiser plus callers where a three-bet was possible.
        /// </summary>
        int de = 0;
        /// <summary>
        /// Hands whose preflop action string starts with Strings.HM2BTNRSCLPFR; never larger than
        /// de.
        /// </summary>
        int nu = 0;

        public override string Header { get { return Strings.BTNRSCLPFR; } }
        public override string SearchTerms { get { return Strings.Squeeze; } }
        public override string UserStatname { get { return Strings.BTNRSCLPFR; } }

        public override StatCategories Category { get { return StatCategories.Squeeze; } }
        public override string NumericalSortKey1 { get { return LeakBusterStatBaseSortKey.SBvPFR; } }
        
        public override string HeaderMouseOverText { get { return Strings.BTNRSCLPFRHover; } }

        public override string MouseOverText { get { return Strings.MouseOverBTNRSCLPFR + de.ToString() + Strings.And + nu.ToString(); } }
        public override object Value
        {
            get
            {
                // E.g. 4 matching hands out of 16 chances gives 0.25.
                return de > 0 ? (decimal)nu * 1.0m / (decimal)de : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                return de;
            }
        }
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            return new StatBTRSCLPFR();
        }

        public override void ProcessPlayerHand(SelvoLio.HM2.IHM2PlayerHand playerhand)
        {
            if (playerhand.Position == PositionType.Button && playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers && playerhand.CouldThreeBet)
            {
                System.Threading.Interlocked.Increment(ref de);
                // Only the start of the action string is tested, so later actions in the hand do
                // not affect the match.
                if (playerhand.PreflopActionsString.StartsWith(Strings.HM2BTNRSCLPFR))
                    System.Threading.Interlocked.Increment(ref nu);
            }
        }
    }

    public class StatBTRSCLVPIP : StatBase 
    {
        /// <summary>
        /// Every button hand facing a raiser plus callers; unlike StatBTRSCLPFR, CouldThreeBet is
        /// not required, so for the same hands this count can be larger.
        /// </summary>
        int de = 0;
        /// <summary>
        /// Hands flagged DidVPIP within those opportunities.
        /// </summary>
        int nu = 0;

        public override string Header { get { return Strings.BTNRSCLVPIP; } }
        public override string SearchTerms { get { return Strings.Squeeze; } }
        public override string UserStatname { get { return Strings.BTNRSCLVPIP; } }

        public override StatCategories Category { get { return StatCategories.vsSqueezer; } }
        public override string NumericalSortKey1 { get { return LeakBusterStatBaseSortKey.vssqz; } }

       
        public override string HeaderMouseOverText { get { return Strings.BTNRSCLVPIPHover; } }

        public override string MouseOverText { get { return Strings.MouseOverBTNRSCLPFR + de.ToString() + Strings.And + nu.ToString(); } }
        public override object Value
        {
            get
            {
                // E.g. 9 VPIP hands out of 12 gives 0.75; with de at zero it returns
                // decimal.MinValue.
                return de > 0 ? (decimal)nu * 1.0m / (decimal)de : decimal.MinValue;
            }
        }
        public override object Denominator
        {
            get
            {
                return de;
            }
        }
        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }
        public override StatDataTypes DataType { get { return StatDataTypes.Percentage; } }

        public override object Clone()
        {
            return new StatBTRSCLVPIP();
        }

        public override void ProcessPlayerHand(SelvoLio.HM2.IHM2PlayerHand playerhand)
        {
            if (playerhand.Position == PositionType.Button && playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.RaiserPlusCallers)
            {
                System.Threading.Interlocked.Increment(ref de);
                if (playerhand.DidVPIP)
                    System.Threading.Interlocked.Increment(ref nu);
            }
        }
    }

  

}
