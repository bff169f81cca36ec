/*
 * Places the player's stack, measured in big blinds, into one of twelve size bands and reports
 * that band's label as text. ProcessPlayerHand overwrites the band on every hand, so Value
 * reflects only the most recently processed hand. The band labels, header texts and report list
 * all come from U8G9dPAPRkg lookups. Before any hand is processed the value is an empty string.
 */
using System.Collections.Generic;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM3
{
    public class StatStackSize : StatBase
    {
        /// <summary>
        /// Label of the current band; an empty string until a hand has been processed.
        /// </summary>
        private string stackSizeGroup;

        //*********************************************************

        public override List<string> StatIncludeOnlyInReports { get { return new List<string>() { lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343476), lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343510), lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343556) }; } }

        //*********************************************************

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            // Bands are tested from the smallest upper bound upward, and each bound is inclusive,
            // so the first match wins. The bounds are 10, 15, 25, 40, 60, 80, 100, 150, 250, 350
            // and 500, and a final band takes anything larger. Example: 30 bb fails the first
            // three tests and lands in the up-to-40 band, and exactly 15 lands in the second band.
            // A stack of zero or less also falls into this first band.
            if (playerhand.StackSizeInBb <= 10)
            {
                stackSizeGroup = lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343602);
            } else if (playerhand.StackSizeInBb <= 15)
            {
                stackSizeGroup = lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343630);
            } else if (playerhand.StackSizeInBb <= 25)
            {
                stackSizeGroup = lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343660);
            } else if (playerhand.StackSizeInBb <= 40)
            {
                stackSizeGroup = lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343690);
            } else if (playerhand.StackSizeInBb <= 60)
            {
                stackSizeGroup = lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343720);
            } else if (playerhand.StackSizeInBb <= 80)
            {
                stackSizeGroup = lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343750);
            } else if (playerhand.StackSizeInBb <= 100)
            {
                stackSizeGroup = lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343780);
            } else if (playerhand.StackSizeInBb <= 150)
            {
                stackSizeGroup = lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343812);
            } else if (playerhand.StackSizeInBb <= 250)
            {
                stackSizeGroup = lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343846);
            } else if (playerhand.StackSizeInBb <= 350)
            {
                stackSizeGroup = lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343880);
            } else if (playerhand.StackSizeInBb <= 500)
            {
                stackSizeGroup = lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343914);
            } else { 
                // Reached only for stacks above 500 big blinds.
                stackSizeGroup = lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343948); 
            }
        }

        //********************************************************
        public override string Header { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343976); } }

        //********************************************************
        public override string SearchTerms { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(344000); } }

        //********************************************************
        //We name it the same as its header so that the GP2 from HM3 works and it gets auto assigned to the first column
        public override string UserStatname { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343976); } }

        //********************************************************
        public override StatCategories Category { get { return StatCategories.General; } }

        //********************************************************
        public override string NumericalSortKey1 { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107468); } }

        //********************************************************
        public override string HeaderMouseOverText { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(344116); } }

        //********************************************************
        public override string MouseOverText { get { return ""; } }

        //*********************************************************
        public override object Value
        {
            get
            {
                // Only the band from the latest hand is kept; earlier hands leave no trace in the
                // value.
                return stackSizeGroup;
            }
        } 
        //*********************************************************
        public override object Denominator
        {
            get
            {
                return null; // there is no denominator for this type
            }
        }
        //*******************
        public override StatAggregators Aggregator { get { return StatAggregators.None; } }
        //********************
        public override StatDataTypes DataType { get { return StatDataTypes.Text; } }
        //***********************************************************

        //*********************************************************

        public override object Clone()
        {
            // Fresh instance with an empty label rather than a copy of the current band.
            return new StatStackSize();
        }

        //*************************************************
        public StatStackSize()
        {
            stackSizeGroup = "";
        }
    }
}
