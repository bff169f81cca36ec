/*
 * Six preflop statistics for a hero in the small blind, each a StatBase subclass that is fed hands
 * one at a time through ProcessPlayerHand and reports the ratio of two counters. Each class
 * filters a hand by position and preflop situation, bumps a denominator counter when the hand
 * qualifies and a numerator counter when the outcome also matches, so the numerator can never
 * exceed the denominator. Value turns the pair into a decimal fraction, Denominator exposes the
 * sample size, and the text properties label the stat, with MouseOverText embedding the live
 * counts. Clone yields a fresh instance with zeroed counters rather than a copy.
 */
using System;

namespace SelvoLio.HM3
{
    #region SBRSCLPFR

    /// <summary>
    /// Counts small-blind hands facing a raiser plus callers where a three-bet was possible, and of
    /// those, the hands whose preflop action string begins with the literal PRCB.
    /// </summary>
    public class StatSBRSCLPFR : StatBase
    {
        /// <summary>
        /// Denominator for this class: hands that passed all three filters.
        /// </summary>
        int _Count1 = 0;
        /// <summary>
        /// Numerator for this class: qualifying hands that also matched the action prefix.
        /// </summary>
        int _Count2 = 0;

        #region ProcessPlayerHand
        /// <summary>
        /// Each filter returns early, so a hand that fails any of them leaves both counters
        /// untouched.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind)
                return;

            if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers)
                return;

            if (playerhand.CouldThreeBet == false)
                return;

            // Interlocked keeps the increment atomic if hands are processed on several threads at
            // once, where a plain ++ could lose updates. The denominator is bumped before the
            // prefix test so every qualifying hand counts toward the sample.
            System.Threading.Interlocked.Increment(ref _Count1);

            // The prefix must sit at the very start of PreFlopActionsString; a null action string
            // would throw here, after _Count1 was already incremented.
            if (playerhand.PreFlopActionsString.StartsWith("PRCB") == false)
                return;

            System.Threading.Interlocked.Increment(ref _Count2);
        }
        #endregion
        #region Properties

        public override string Header
        {
            get { return "SBRSC-LPFR"; }
        }
        public override String SearchTerms
        {
            get { return "SBRSCLPFR"; }
        }
        public override String UserStatname
        {
            get { return "SBRSC-LPFR%"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.Squeeze; }
        }
        public override string NumericalSortKey1
        {
            // The key is a string, so it orders by characters rather than numeric value; keeping
            // every key in this file at four digits makes the two orders agree.
            get { return "1001"; }
        }
        public override String HeaderMouseOverText
        {
            get { return "Hand where Cutoff limped, SB (hero) raised to squeeze, Cutoff called"; }
        }

        public override string MouseOverText
        {
            get
            {
                // The hand count shown is _Count1 and the found count is _Count2, matching the
                // denominator and numerator used by Value.
                return "Squeezed Limp-Raised Preflop Fold Percent (SBRSC-LPFR)\n" +
                    "Hand where Cutoff (CO) limped, SB (hero) raised to squeeze, Cutoff called\n" + 
                    StatUtils.NUMBER_Hands + _Count1.ToString() + "\n" + StatUtils.NUMBER_Found + _Count2.ToString();
            }
        }
        public override object Value
        {
            // Returns decimal.MinValue as a no-data marker when no hand qualified, avoiding
            // division by zero; otherwise the fraction, e.g. 3 found out of 12 hands gives 0.25.
            // Multiplying by 1.0m leaves the value unchanged.
            get { return _Count1 == 0 ? decimal.MinValue : (decimal)_Count2 * 1.0m / (decimal)_Count1; }
        }
        public override object Denominator
        {
            // Boxed int giving the sample size behind Value.
            get { return _Count1; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }
        /// <summary>
        /// Creates a new instance with both counters at zero; accumulated counts are not carried
        /// over.
        /// </summary>
        public override object Clone()
        {
            return new StatSBRSCLPFR();
        }
        #endregion
    }  

    #endregion
    #region SBRSCLVPIP

    /// <summary>
    /// Uses the same small-blind, raiser-plus-callers filter as StatSBRSCLPFR but skips the
    /// three-bet check, and counts DidVpip as the outcome instead of an action prefix.
    /// </summary>
    public class StatSBRSCLVPIP : StatBase
    {
        int _Count1 = 0;
        int _Count2 = 0;

        #region ProcessPlayerHand
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind)
                return;

            if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.RaiserPlusCallers)
                return;

            // Every hand passing the two filters enters the denominator; only those where DidVpip
            // is true add to the numerator, so _Count2 never exceeds _Count1.
            System.Threading.Interlocked.Increment(ref _Count1);
            if (playerhand.DidVpip)
                System.Threading.Interlocked.Increment(ref _Count2);
        }
        #endregion
        #region Properties

        public override string Header
        {
            get { return "SBRSC-LVPIP"; }
        }
        public override String SearchTerms
        {
            get { return "SBRSCLVPIP"; }
        }
        public override String UserStatname
        {
            get { return "SBRSC-LVPIP%"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.vsSqueezer; }
        }
        public override string NumericalSortKey1
        {
            get { return "1002"; }
        }
        public override String HeaderMouseOverText
        {
            get { return "Hand where Cutoff to limped to SB (hero)"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "Squeezed Limp VPIP (SBRSC-LVPIP)\n" +
                    "Hand where Cutoff (CO) limped, SB (hero) raised to squeeze, Cutoff called\n" +
                    StatUtils.NUMBER_Hands + _Count1.ToString() + "\n" + StatUtils.NUMBER_Found + _Count2.ToString();
            }
        }
        public override object Value
        {
            // Same zero guard and ratio as the other stats: VPIP in 5 of 20 qualifying hands gives
            // 0.25, and decimal.MinValue when none qualified.
            get { return _Count1 == 0 ? decimal.MinValue : (decimal)_Count2 * 1.0m / (decimal)_Count1; }
        }
        public override object Denominator
        {
            get { return _Count1; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }
        public override object Clone()
        {
            // Fresh instance with zeroed counters, like every Clone in this file.
            return new StatSBRSCLVPIP();
        }
        #endregion
    }   

    #endregion
    #region SBRSRPFR

    /// <summary>
    /// Mirrors StatSBRSCLPFR step for step, except the preflop situation must be a single Raiser
    /// rather than a raiser plus callers.
    /// </summary>
    public class StatSBRSRPFR : StatBase
    {
        int _Count1 = 0;
        int _Count2 = 0;

        #region ProcessPlayerHand
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind)
                return;

            // Raiser and RaiserPlusCallers are separate enum values, so a hand counted here is
            // never counted by the two raiser-plus-callers stats above.
            if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser)
                return;

            if (playerhand.CouldThreeBet == false)
                return;

            System.Threading.Interlocked.Increment(ref _Count1);

            // Same PRCB prefix test as StatSBRSCLPFR; only hands already in the denominator reach
            // it.
            if (playerhand.PreFlopActionsString.StartsWith("PRCB") == false)
                return;

            System.Threading.Interlocked.Increment(ref _Count2);
        }
        #endregion
        #region Properties

        public override string Header
        {
            get { return "SBRSR-PFR"; }
        }
        public override String SearchTerms
        {
            get { return "SBRSRPFR"; }
        }
        public override String UserStatname
        {
            get { return "SBRSR-PFR%"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.vsOneRaiser; }
        }
        public override string NumericalSortKey1
        {
            get { return "2001"; }
        }
        public override String HeaderMouseOverText
        {
            get { return "Hand where cutoff makes a steal raise, SB (hero) re-raises, cutoff folds"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "SB Reraise Preflop Fold Percent (SBRSR-PFR)\n" +
                    "Hand where cutoff makes a steal raise, SB (hero) re-raises, cutoff folds\n" +
                    StatUtils.NUMBER_Hands + _Count1.ToString() + "\n" + StatUtils.NUMBER_Found + _Count2.ToString();
            }
        }
        public override object Value
        {
            // For example, 4 matching hands out of 10 eligible ones gives 0.4; with no eligible
            // hands the result is decimal.MinValue.
            get { return _Count1 == 0 ? decimal.MinValue : (decimal)_Count2 * 1.0m / (decimal)_Count1; }
        }
        public override object Denominator
        {
            get { return _Count1; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }
        public override object Clone()
        {
            // Returns a new empty stat, not a copy of the current counts.
            return new StatSBRSRPFR();
        }
        #endregion
    }

    #endregion
    #region SBRSRVPIP

    /// <summary>
    /// Counts small-blind hands facing a single raiser, and of those, the hands where DidVpip is
    /// true; unlike StatSBRSRPFR it has no CouldThreeBet filter.
    /// </summary>
    public class StatSBRSRVPIP : StatBase
    {
        int _Count1 = 0;
        int _Count2 = 0;

        #region ProcessPlayerHand
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind)
                return;

            if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Raiser)
                return;

            // The denominator counts every single-raiser hand in the small blind, whatever the
            // hero did next.
            System.Threading.Interlocked.Increment(ref _Count1);
            if (playerhand.DidVpip)
                System.Threading.Interlocked.Increment(ref _Count2);
        }
        #endregion
        #region Properties

        public override string Header
        {
            get { return "SBRSR-VPIP"; }
        }
        public override String SearchTerms
        {
            get { return "SBRSRVPIP"; }
        }
        public override String UserStatname
        {
            get { return "SBRSR-VPIP%"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.vsOneRaiser; }
        }
        public override string NumericalSortKey1
        {
            get { return "2002"; }
        }
        public override String HeaderMouseOverText
        {
            get { return "Hand where cutoff makes a steal raise then SB (hero) faces it"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "VPIP vs SB Steal (SBRSR-VPIP)\n" +
                    "Hand where cutoff makes a steal raise then SB (hero) faces it\n" +
                    StatUtils.NUMBER_Hands + _Count1.ToString() + "\n" + StatUtils.NUMBER_Found + _Count2.ToString();
            }
        }
        public override object Value
        {
            // The zero guard keeps an empty stat at decimal.MinValue instead of dividing by zero.
            get { return _Count1 == 0 ? decimal.MinValue : (decimal)_Count2 * 1.0m / (decimal)_Count1; }
        }
        public override object Denominator
        {
            get { return _Count1; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }
        public override object Clone()
        {
            return new StatSBRSRVPIP();
        }
        #endregion
    }      

    #endregion
    #region SBSqzVsCORaiser

    /// <summary>
    /// Measures how often the small-blind hero squeezes when the first raiser sat in the cutoff and
    /// a squeeze was possible. Counter roles are swapped relative to the four classes above:
    /// _Count2 is the denominator and _Count1 the numerator.
    /// </summary>
    public class StatSBSqzVsCORaiser : StatBase
    {
        int _Count1 = 0;
        int _Count2 = 0;

        #region ProcessPlayerHand
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind)
                return;
            // Keyed on the first raiser's position, not on how many players called after it.
            if (playerhand.FirstRaiserPositionType != PositionType.Cutoff)
                return;
            // Hands with no squeeze opportunity are dropped before any counting, so they affect
            // neither count.
            if (playerhand.CouldSqueeze == false)
                return;

            // The opportunity is recorded before the DidSqueeze test so hands where the hero
            // declined still count toward the sample.
            System.Threading.Interlocked.Increment(ref _Count2);

            if (playerhand.DidSqueeze == false)
                return;

            System.Threading.Interlocked.Increment(ref _Count1);
        }
        #endregion
        #region Properties

        public override string Header
        {
            get { return "SBSqzVsC0Raiser"; }
        }
        public override String SearchTerms
        {
            get { return "SBSQZVSCORAISER"; }
        }
        public override String UserStatname
        {
            get { return "SBSqueezeVsCORaiser"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.Squeeze; }
        }
        public override string NumericalSortKey1
        {
            get { return "1003"; }
        }
        public override String HeaderMouseOverText
        {
            get { return "Hero squeezed in the SB and villain was the cutoff raiser "; }
        }

        public override string MouseOverText
        {
            get
            {
                // Hands shows _Count2 and Found shows _Count1, following the swapped roles;
                // changing this order without changing Value would mislabel the counts.
                return "Squeeze from SB vs CO Raiser (UserStat: SBSqueezeVsCORaiser)\n" +
                    "Hero squeezed in the SB and villain was the cutoff raiser\n" +
                    StatUtils.NUMBER_Hands + _Count2.ToString() + "\n" + StatUtils.NUMBER_Found + _Count1.ToString();
            }
        }
        public override object Value
        {
            // The guard is on _Count2 because it is the denominator here; 2 squeezes in 8 chances
            // gives 0.25.
            get { return _Count2 == 0 ? decimal.MinValue : (decimal)_Count1 * 1.0m / (decimal)_Count2; }
        }
        public override object Denominator
        {
            // Reports _Count2, the opportunity count, as the sample size.
            get { return _Count2; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }
        public override object Clone()
        {
            // A new instance starts with both counters at zero.
            return new StatSBSqzVsCORaiser();
        }
        #endregion
    }  

    #endregion

    #region SBSqzVsEPRaiser

    /// <summary>
    /// Works the same way as StatSBSqzVsCORaiser except the first raiser must be in early position;
    /// it keeps the same swapped counter roles.
    /// </summary>
    public class StatSBSqzVsEPRaiser : StatBase
    {
        int _Count1 = 0;
        int _Count2 = 0;

        #region ProcessPlayerHand
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind)
                return;
            // Only an early-position first raiser qualifies; a cutoff raiser goes to
            // StatSBSqzVsCORaiser instead.
            if (playerhand.FirstRaiserPositionType != PositionType.EarlyPosition)
                return;
            if (playerhand.CouldSqueeze == false)
                return;

            // The opportunity goes into _Count2 before the outcome check, so _Count1 can never
            // exceed it.
            System.Threading.Interlocked.Increment(ref _Count2);

            if (playerhand.DidSqueeze == false)
                return;

            System.Threading.Interlocked.Increment(ref _Count1);
        }
        #endregion
        #region Properties

        public override string Header
        {
            get { return "SBSqzVsEPRaiser"; }
        }
        public override String SearchTerms
        {
            get { return "SBSQZVSEPRAISER"; }
        }
        public override String UserStatname
        {
            get { return "SBSqueezeVsEPRaiser"; }
        }
        public override StatCategories Category
        {
            get { return StatCategories.Squeeze; }
        }
        public override string NumericalSortKey1
        {
            get { return "1004"; }
        }
        public override String HeaderMouseOverText
        {
            get { return "Hero squeezed in the SB and villain was the sleeping EP raiser"; }
        }

        public override string MouseOverText
        {
            get
            {
                return "Squeeze from SB vs EP Raiser (UserStat: SBSqueezeVsEPRaiser)\n" +
                    "Hero squeezed in the SB and villain was the sleeping EP raiser\n" +
                    StatUtils.NUMBER_Hands + _Count2.ToString() + "\n" + StatUtils.NUMBER_Found + _Count1.ToString();
            }
        }
        public override object Value
        {
            // Divides squeezes (_Count1) by opportunities (_Count2), returning decimal.MinValue
            // when there were no opportunities.
            get { return _Count2 == 0 ? decimal.MinValue : (decimal)_Count1 * 1.0m / (decimal)_Count2; }
        }
        public override object Denominator
        {
            get { return _Count2; }
        }
        public override StatAggregators Aggregator
        {
            get { return StatAggregators.Average; }
        }
        public override StatDataTypes DataType
        {
            get { return StatDataTypes.Percentage; }
        }
        public override object Clone()
        {
            // Returns an empty stat of the same type, with no counts carried over.
            return new StatSBSqzVsEPRaiser();
        }
        #endregion
    }  

    #endregion
}
