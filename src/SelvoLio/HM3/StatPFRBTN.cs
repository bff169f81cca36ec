/*
 * Applies the same raise-rate scheme to the button. Playable button hands where stack sizes allow
 * a raise are counted. Of those, hands whose preflop action string starts with "R" are counted as
 * raises. Value is the ratio of the two, or 0 when there are no qualifying hands. Interlocked
 * increments let parallel processing update the counters without losing any.
 */
using System;
using System.Linq;
using System.Threading;

namespace SelvoLio.HM3
{
    public class StatPFRBTN : StatBase
    {
        /// <summary>
        /// Qualifying button hands; the denominator of Value and Denominator.
        /// </summary>
        private int IsOnBTN;
        /// <summary>
        /// Subset of IsOnBTN whose first preflop action is "R".
        /// </summary>
        private int DidPFR;

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Unplayable hands, other positions and stack-limited hands leave both counters
            // untouched.
            if ((playerhand.IsHandPlayable == false)
                || (playerhand.Position != PositionType.Button)
                || (playerhand.NoPfrPossibleDueToStackSizes == true)) return;
 
            System.Threading.Interlocked.Increment(ref IsOnBTN);

            // Only the leading character matters, so a string starting with a call and raising
            // later does not count.
            if (playerhand.PreFlopActionsString.StartsWith("R")){
            	System.Threading.Interlocked.Increment(ref DidPFR);
			}

        }	
        public override string Header
        {
            get
            {
                return "%PFRBTN";
            }
        }
        public override string SearchTerms
        {
            get
            {
                return "preflop raise from button,pfr from btn,raise % from the button,percentage of preflop raises when on the button,percentage of preflop raise from btn,btn pfr%,btn pfr,btn pfr percent,btn pfr percentage,btn pfr perc,btn raise percentage,btn raise %,btn raise pfr,pfr btn,pfr when on the btn,pfr while on the btn,percentage pfr btn,pfr % btn,pfr on button,pfr on btn, percentage pfr on btn,bu pfr on button,pfr on btn,percentage pfr bu,bu pfr,pfr on buttons,pfr perc on btn,pr option when on btn,pr btn,percentage preflop raising on button,pfr perc of button,pfr item on btn,pfr items on btn,preflop raise percentage when on the button,perc of preflop raise when on the button,perc pr on button,preflop raise from button,percentage of pfr from btn,percentage that pfr while on the button,percentage pfs item from btn,pfr% btn";
            }
        }
        public override string UserStatname
        {
            get
            {
                return "pf_raise_btn_perc";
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
                return "01";
            }
        }
        public override string HeaderMouseOverText
        {
            get
            {
                return "Preflop Raise % When on Button";
            }
        }
        public override string MouseOverText
        {
            get
            {
                // Reads the counters at the moment the text is requested.
                return "Times on BTN: " + IsOnBTN.ToString() + " Times raised: " + DidPFR.ToString();
            }
        }
        public override object Value
        {
            get
            {
                // For example, 18 raises over 40 button hands gives 0.45. An empty stat yields 0
                // rather than a sentinel.
                return (IsOnBTN > 0) ? DidPFR * 1.0M / IsOnBTN : 0M;
            }
        }
        public override object Denominator
        {
            get
            {
                return IsOnBTN;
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
        public override object Clone()
        {	
        // New instance with both counters at zero.
        return new StatPFRBTN();
        }
        public StatPFRBTN()
        {

        }

    } // class StatPFRBTN
} // namespace
