/*
 * Measures how often a small-blind player facing exactly one limper voluntarily puts money in
 * preflop, as reported by DidVPIP. ProcessPlayerHand updates two counters that Value, Denominator
 * and MouseOverText read. Unlike StatSB1LPFR, no stack-size filter is applied, so every
 * small-blind hand facing one limper enters the denominator.
 */
using SelvoLio.HM3;
using System.Windows;
using System.Threading;

namespace SelvoLio.HM2
{
    public class StatSB1LVPIP : StatBase
    {
        /// <summary>
        /// The numerator counts qualifying hands where DidVPIP is true. It is only incremented
        /// after m_requiredCount for the same hand, so it never exceeds it.
        /// </summary>
        int m_passedCount = 0;
        int m_requiredCount = 0; 

        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            if (playerhand.Position != PositionType.SmallBlind) return;
            if (playerhand.PreflopActionFacingPlayer != PreflopActionFacingPlayerType.OneLimper) return;


            // The count happens before the DidVPIP check, so hands without VPIP still widen the
            // denominator.
            Interlocked.Increment(ref m_requiredCount);

            if (!playerhand.DidVPIP) return;
            Interlocked.Increment(ref m_passedCount);
        }
     
        public override string Header
        {
            get
            {
                return "SB vs Limper VPIP";
            }
        }

        public override string SearchTerms
        {
            get
            {
                return "IOP SB_VS_LIMPER_VPIP";
            }
        }


        public override string UserStatname
        {
            get
            {
                return "SB vs one Limper VPIP";
            }
        }

        public override StatCategories Category
        {
            get
            {
                return StatCategories.vsOneLimper;  
            }
        }

        public override string NumericalSortKey1
        {
            get
            {
                return "0000GA";
            }
        }

        public override string HeaderMouseOverText
        {
            get
            {
                return "<<SEARCH TERM>> in IOP Help";
            }
        }

        public override string MouseOverText
        {
            get
            {
                return "Voluntarily Saw Flop: " + m_passedCount.ToString() + "/" + m_requiredCount.ToString() ; 
            }
        }

        public override object Value
        {
            get
            {
                // Example: 5 VPIP hands out of 20 gives 0.25m. With zero required hands, the
                // getter returns decimal.MinValue rather than dividing by zero.
                return m_requiredCount <= 0 ?  decimal.MinValue : (decimal)m_passedCount * 1.0m / (decimal)m_requiredCount; 
            }
        }

        public override object Denominator
        {
            get
            {
                // This returns a boxed int, while Value returns a boxed decimal.
                return m_requiredCount;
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
            get { return StatDataTypes.Percentage; }
        }

        public override object Clone()
        {
            // The clone starts with fresh zero counters.
            return new StatSB1LVPIP();
        }

    }
}
