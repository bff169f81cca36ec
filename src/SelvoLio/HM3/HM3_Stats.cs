/*
 * Defines per-hand statistics that each keep private counters, fed one player hand at a time
 * through ProcessPlayerHand. The partial StatBase supplies default metadata (names, sort comparer,
 * currency, report filters) that subclasses override where needed. Every counter update goes
 * through Interlocked, so several threads can feed hands into one instance without losing counts.
 * Value turns the counters into a ratio once hands have been fed, returning -1 when no qualifying
 * hand was seen. Clone yields a fresh instance with zeroed counters rather than a copy of the
 * running totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;

namespace SelvoLio.HM3
{
    public partial class StatBase : IStat, ICloneable
    {

        public string Field
        {

            get
            {
                // Strips spaces, '%', '-', '/' and every '3' from Header, so "BB/100" becomes
                // "BB100" and "Calls 3B" becomes "CallsB"; two headers that differ only in these
                // characters map to the same Field.
                return Header.Replace(" ", "").Replace("%", "").Replace("-", "").Replace("/", "").Replace("3", "");
            }

        }


        public virtual string StatSelectorName
        {
            get
            {
                return Header;
            }
        }


        /// <summary>
        /// Null by default; subclasses return the count of qualifying hands their Value is divided
        /// by.
        /// </summary>
        public virtual object Denominator
        {
            get
            {
                return null;
            }
        }


        public virtual string UserStatname
        {
            get
            {
                return Header;
            }
        }


        public virtual StatSortComparers SortComparer
        {
            get
            {
                return StatSortComparers.Default;
            }
        }


        public virtual string SearchTerms
        {
            get
            {
                return "";
            }
        }


        public virtual bool RequiresTemporalOrder
        {
            get
            {
                return false;
            }
        }


        /// <summary>
        /// Backing field for CurrencyType, the only settable member here; it starts as None until a
        /// caller assigns it.
        /// </summary>
        private CurrencyType _currencyType = CurrencyType.None;
        public virtual CurrencyType CurrencyType
        {
            get
            {
                return _currencyType;
            }
            set
            {
                _currencyType = value;
            }
        }


        public virtual StatCashTourneyFilter CashTourneyFilter
        {
            get
            {
                return StatCashTourneyFilter.Both;
            }
        }


        /// <summary>
        /// Builds a new empty list on every read, so items added to the returned list are not kept
        /// by the stat.
        /// </summary>
        public virtual List<string> StatIncludeOnlyInReports
        {
            get
            {
                return new System.Collections.Generic.List<string>();
            }
        }


        /// <summary>
        /// Also returns a fresh empty list per read; subclasses must override to exclude the stat
        /// from any report.
        /// </summary>
        public virtual List<string> StatExcludeFromReports
        {
            get
            {
                return new System.Collections.Generic.List<string>();
            }
        }


        public virtual string ClassName
        {
            get
            {
                // Uses the runtime type, so a subclass instance reports its own name, e.g.
                // "StatBigBlindsPer100", without overriding.
                return this.GetType().Name;
            }
        }
    }


    /// <summary>
    /// Averages big blinds won per hand and scales the result to 100 hands.
    /// </summary>
    public class StatBigBlindsPer100 : StatBase
    {
        /// <summary>
        /// Running sum in big blinds, updated with a compare-and-swap loop because Interlocked has
        /// no Add for double.
        /// </summary>
        private double totalBigBlindsWon = 0;
        private int totalHands = 0;


        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Every hand counts toward the denominator; no position or action filter applies.
            System.Threading.Interlocked.Increment(ref totalHands);

            // Reads the total, computes the new sum and swaps it in only if no other thread
            // changed the total in between; otherwise it retries with the fresher value.
            double oldValue, newValue;
            do
            {
                oldValue = totalBigBlindsWon;
                // Converts the hand's net result to big blinds, e.g. 50 won at a blind size of 2
                // adds 25. Double division does not throw, so a zero blind size adds an infinite
                // or NaN term.
                newValue = oldValue + (double)playerhand.NetAmountWon / (double)playerhand.HandBigBlindSize;
            } while (oldValue != System.Threading.Interlocked.CompareExchange(ref totalBigBlindsWon, newValue, oldValue));
        }


        /// <summary>
        /// Returns a new instance with zero totals, not a copy of the accumulated values.
        /// </summary>
        public override Object Clone()
        {
            return new StatBigBlindsPer100();
        }


        public override string Header
        {
            get
            {
                return "BB/100";
            }
        }


        public override string SearchTerms
        {
            get
            {
                return "bb/100 bb per 100 big blinds per 100 big blind big blinds bigblinds";
            }
        }
        public override string UserStatname
        {
            get
            {
                return "BB/100";
            }
        }


        public override StatCategories Category
        {
            get
            {
                return StatCategories.WinningsAndRake;
            }
        }


        public override string NumericalSortKey1
        {
            get
            {
                return "ZZZZZZZZZZZZZZZZZZZ";
            }
        }


        public override string HeaderMouseOverText
        {
            get
            {
                return "Big Blinds per 100 hands";
            }
        }


        public override string MouseOverText
        {
            get
            {
                // Shows the raw totals behind Value, with the big blind sum rounded to two
                // decimals.
                return "hands processed: " + totalHands + "\nBB total: " + totalBigBlindsWon.ToString("0.00");
            }
        }


        public override object Value
        {
            get
            {
                // Example: 37.5 big blinds over 300 hands gives 37.5 * 100 / 300 = 12.5. With no
                // hands the result is the sentinel -1.
                return totalHands > 0 ? (decimal)totalBigBlindsWon * 100.0M / (decimal)totalHands : -1M;
            }
        }


        public override object Denominator
        {
            get
            {
                // Exposes the raw hand count that Value divides by.
                return totalHands;
            }
        }


        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }


        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.ColoredDecimal;
            }
        }


        public override StatSortComparers SortComparer
        {
            get
            {
                return StatSortComparers.Decimal;
            }
        }
    }


    /// <summary>
    /// Measures how often a button hand facing an unopened pot goes into the raise tally.
    /// </summary>
    public class StatBTUOPFR : StatBase
    {
        private int unopenedsOnButton = 0;
        private int pfrsOnButton = 0;


        /// <summary>
        /// Filters run in order, and the denominator is bumped only after all three pass. The
        /// numerator is then bumped only when the preflop action string starts with "^", so
        /// pfrsOnButton can never exceed unopenedsOnButton.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.Button) return;
            if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened) return;
            // Hands flagged as unable to raise because of stack sizes are left out of both counts.
            if (playerhand.NoPfrPossibleDueToStackSizes) return;
            Interlocked.Increment(ref unopenedsOnButton);
            if (!playerhand.PreFlopActionsString.StartsWith("^")) return;
            Interlocked.Increment(ref pfrsOnButton);
        }


        public override string Header
        {
            get
            {
                return "BTN PFR";
            }
        }


        public override string HeaderMouseOverText
        {
            get
            {
                return "Percentage of times raised First In from the Button when folded to";
            }
        }


        public override string MouseOverText
        {
            get
            {
                return "unopen situations found: " + unopenedsOnButton + "\nclubbed situations: " + pfrsOnButton;
            }
        }


        public override object Value
        {
            get
            {
                // Yields a fraction from 0 to 1, not a value scaled to 100; e.g. 30 raises from
                // 120 unopened spots gives 0.25. The multiplication by 1.0M leaves the value
                // unchanged.
                return unopenedsOnButton > 0 ? (decimal)pfrsOnButton * 1.0M / (decimal)unopenedsOnButton : -1M;
            }
        }


        public override object Denominator
        {
            get
            {
                // Returns the number of qualifying unopened spots that Value divides by.
                return unopenedsOnButton;
            }
        }


        public override StatCategories Category
        {
            get
            {
                return StatCategories.General;
            }
        }


        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }


        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }


        public override string SearchTerms
        {
            get
            {
                return "historic hero p preflop raising raise preraise percent blind theft buttob";
            }
        }


        /// <summary>
        /// Returns a fresh instance, so the accumulated counts are not carried over.
        /// </summary>
        public override Object Clone()
        {
            return new StatBTUOPFR();
        }


    }


    /// <summary>
    /// Ratio of called preflop three-bets to hands that faced one.
    /// </summary>
    public class StatCalledThreeBet : StatBase
    {
        private int calledBets = 0;
        private int totalHandsFacingThreeBet = 0;


        /// <summary>
        /// A hand is counted only if it faced a three-bet. A hand whose called flag is set without
        /// the facing flag is ignored entirely, which keeps calledBets no greater than
        /// totalHandsFacingThreeBet.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (!playerhand.FacingPreFlopThreeBet) return;
            Interlocked.Increment(ref totalHandsFacingThreeBet);
            if (!playerhand.CalledPreFlopThreeBet) return;
            Interlocked.Increment(ref calledBets);
        }


        public override string Header
        {
            get
            {
                return "Calls 3B";
            }
        }


        public override string SearchTerms
        {
            get
            {
                return "3b tb three bet three-bet raised 3-bet 3bet raises";
            }
        }


        public override string UserStatname
        {
            get
            {
                return "Faced Re-Raise and Called";
            }
        }


        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsThreeBet;
            }
        }


        public override string NumericalSortKey1
        {
            get
            {
                return "0000";
            }
        }


        public override string HeaderMouseOverText
        {
            get
            {
                return "Called Preflop Three Bet Percentage";
            }
        }


        public override string MouseOverText
        {
            get
            {
                return "calls: " + calledBets + "\nhands analyzed: " + totalHandsFacingThreeBet;
            }
        }


        public override object Value
        {
            get
            {
                // Example: 12 calls out of 40 three-bets faced gives 0.3. With no three-bets faced
                // the result is -1.
                return totalHandsFacingThreeBet > 0 ? (decimal)calledBets * 1.0M / (decimal)totalHandsFacingThreeBet : -1M;
            }
        }


        public override object Denominator
        {
            get
            {
                // Returns the number of hands that faced a three-bet.
                return totalHandsFacingThreeBet;
            }
        }


        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }


        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }


        public override Object Clone()
        {
            // Returns a new instance with zeroed counters.
            return new StatCalledThreeBet();
        }


    }


    /// <summary>
    /// Same ratio as the button stat, but for cutoff hands facing an unopened pot.
    /// </summary>
    public class StatCOUOPFR : StatBase
    {
        private int unopenedsInCutoff = 0;
        private int pfrsInCutoff = 0;


        /// <summary>
        /// Unlike the button and early position stats, this one has no NoPfrPossibleDueToStackSizes
        /// check. Hands that could not raise for stack reasons still enter the denominator and can
        /// lower the ratio.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.Cutoff) return;
            if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened) return;
            Interlocked.Increment(ref unopenedsInCutoff);
            // The same "^" prefix test as the other first-in stats decides whether the hand joins
            // the numerator.
            if (!playerhand.PreFlopActionsString.StartsWith("^")) return;
            Interlocked.Increment(ref pfrsInCutoff);
        }


        public override string Header
        {
            get
            {
                return "CO PFR";
            }
        }


        public override string HeaderMouseOverText
        {
            get
            {
                return "Percentage of times raised First In from the Cutoff when folded to";
            }
        }


        public override string MouseOverText
        {
            get
            {
                return "unopen situations found: " + unopenedsInCutoff + "\nclubbed situations: " + pfrsInCutoff;
            }
        }


        public override object Value
        {
            get
            {
                // Example: 20 counted raises from 50 cutoff unopened spots gives 0.4. The result
                // is -1 when none were found.
                return unopenedsInCutoff > 0 ? (decimal)pfrsInCutoff * 1.0M / (decimal)unopenedsInCutoff : -1M;
            }
        }


        public override object Denominator
        {
            get
            {
                // Returns the number of cutoff unopened spots that Value divides by.
                return unopenedsInCutoff;
            }
        }


        public override StatCategories Category
        {
            get
            {
                return StatCategories.General;
            }
        }


        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }


        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }


        public override string SearchTerms
        {
            get
            {
                return "historic hero p preflop raising raise preraise percent cutoff hijack co";
            }
        }


        public override Object Clone()
        {
            // Returns a fresh instance, so the accumulated counts are not carried over.
            return new StatCOUOPFR();
        }


    }


    /// <summary>
    /// First-in raise ratio for hands in early position, using the same three filters as the button
    /// stat.
    /// </summary>
    public class StatEAUOPFR : StatBase
    {
        private int unopensEarly = 0;
        private int pfrsEarly = 0;


        /// <summary>
        /// Position, unopened pot and the stack-size exclusion must all pass before unopensEarly
        /// grows. Only then is the "^" prefix checked for pfrsEarly.
        /// </summary>
        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.EarlyPosition) return;
            if (playerhand.PreFlopActionFacingPlayer != PreflopActionFacingPlayerType.Unopened) return;
            if (playerhand.NoPfrPossibleDueToStackSizes) return;
            Interlocked.Increment(ref unopensEarly);
            if (!playerhand.PreFlopActionsString.StartsWith("^")) return;
            Interlocked.Increment(ref pfrsEarly);
        }


        public override string Header
        {
            get
            {
                return "EP PFR";
            }
        }


        public override string SearchTerms
        {
            get
            {
                return "historic hero p preflop raising raise preraise percent utg under the gun under gun first in early";
            }
        }


        public override string UserStatname
        {
            get
            {
                return "Early PFR UO";
            }
        }


        public override StatCategories Category
        {
            get
            {
                return StatCategories.PFR;
            }
        }


        public override string NumericalSortKey1
        {
            get
            {
                // Sort key that orders this stat among other stats by string comparison.
                return "00pfr";
            }
        }


        public override string HeaderMouseOverText
        {
            get
            {
                return "Early Position Unopened Preflop Raising Percentage";
            }
        }


        public override string MouseOverText
        {
            get
            {
                return "unopens found: " + unopensEarly + "\nclubbed situations: " + pfrsEarly;
            }
        }


        public override object Value
        {
            get
            {
                // Example: 9 raises from 60 early unopened spots gives 0.15. The result is -1 when
                // the denominator is zero.
                return unopensEarly > 0 ? (decimal)pfrsEarly * 1.0M / (decimal)unopensEarly : -1M;
            }
        }


        public override object Denominator
        {
            get
            {
                // Returns the number of early position unopened spots that Value divides by.
                return unopensEarly;
            }
        }


        public override StatAggregators Aggregator
        {
            get
            {
                return StatAggregators.Average;
            }
        }


        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Percentage;
            }
        }


        public override Object Clone()
        {
            // Returns a new, empty instance; the counts seen so far stay with the original.
            return new StatEAUOPFR();
        }


    }



}
