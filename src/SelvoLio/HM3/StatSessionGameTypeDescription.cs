/*
 * Builds a text list of the distinct game type descriptions found in a player's hands.
 * ProcessPlayerHand records each description the first time it appears, which keeps first-seen
 * order. Value joins the descriptions with a separator string returned by U8G9dPAPRkg. The list is
 * created on the first hand, and Value handles the case where no hand has arrived yet.
 */
using System.Collections.Generic;
using System.Text;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM3
{
    public class StatSessionGameTypeDescription : StatBase
    {
        /// <summary>
        /// Null until the first hand. ProcessPlayerHand creates it then, and Value treats null as
        /// no hands.
        /// </summary>
        private List<string> gameTypes;

        //*********************************************************

        public override List<string> StatIncludeOnlyInReports { get { return new List<string>() { lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342212), lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342232), lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342270), lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342304) }; } }

        //*********************************************************

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            if (gameTypes == null)
            {
                gameTypes = new List<string>() { };
            }

            // Repeats are skipped so each description appears once. The test uses the default
            // exact, case-sensitive string equality, so two descriptions that differ only in case
            // are both kept.
            if (gameTypes.Contains(playerhand.GameTypeDescription))
            {
                return;
            }
            gameTypes.Add(playerhand.GameTypeDescription);
        }

        //********************************************************
        public override string Header { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342924); } }
        
        //********************************************************
        public override string SearchTerms { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(342964); } }
        
        //********************************************************
        public override string UserStatname { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343036); } }

        //********************************************************
        public override StatCategories Category { get { return StatCategories.General; } }

        //********************************************************
        public override string NumericalSortKey1 { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107468); } }

        //********************************************************
        public override string HeaderMouseOverText { get { return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(343076); } }

        //********************************************************
        public override string MouseOverText { get { return ""; } }

        //*********************************************************
        public override object Value
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // No hand has been processed yet, so the result is an empty string.
                if (gameTypes == null)
                {
                    return sb.ToString();
                }
                foreach (string s in gameTypes)
                {
                    // The separator goes only between entries, never before the first. Example:
                    // entries A, B, C give A, separator, B, separator, C.
                    if (0 < sb.Length)
                    {
                        sb.Append(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4140));
                    }
                    sb.Append(s);
                }
                return sb.ToString();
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
            // Returns a new instance with no list, not a copy of the descriptions already
            // collected.
            return new StatSessionGameTypeDescription();
        }

        public StatSessionGameTypeDescription()
        {
        }
    }
}
