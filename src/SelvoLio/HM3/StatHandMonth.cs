/*
 * Turns a hand's calendar month into a text label so reports can group hands by month.
 * ProcessPlayerHand picks the label, and Value returns the last one stored, unaggregated and with
 * no denominator.
 */
using System;

namespace SelvoLio.HM3
{
    public class StatHandMonth : StatBase
    {
        private string m_handmonth = "";

        public override void ProcessPlayerHand(HM3PlayerHand playerhand)
        {
            DateTime dt = playerhand.HandDateTime;
            // DateTime.Month is always 1 to 12, so exactly one case matches and no default branch
            // is needed. The field stays empty only before the first hand is processed.
            switch (dt.Month)
            {
                case 1:
                    m_handmonth = "Month 1: January";
                    break;
                case 2:
                    m_handmonth = "Month 2: February";
                    break;
                case 3:
                    m_handmonth = "Month 3: March";
                    break;
                case 4:
                    m_handmonth = "Month 4: April";
                    break;
                case 5:
                    m_handmonth = "Month 5: May";
                    break;
                case 6:
                    m_handmonth = "Month 6: June";
                    break;
                case 7:
                    m_handmonth = "Month 7: July";
                    break;
                case 8:
                    m_handmonth = "Month 8: August";
                    break;
                case 9:
                    m_handmonth = "Month 9: September";
                    break;
                // Months ten to twelve use A, B and C instead of two digits so every label keeps a
                // single sort character. Digits sort before letters, which puts "Month 9:
                // September" ahead of "Month A: October", whereas a label like "Month 10" would
                // sort before "Month 2".
                case 10:
                    m_handmonth = "Month A: October";
                    break;
                case 11:
                    m_handmonth = "Month B: November";
                    break;
                case 12:
                    m_handmonth = "Month C: December";
                    break;
            }
        }

        public override string Header { get { return "Month"; } }
        public override string SearchTerms { get { return "handmonth"; } }
        public override string UserStatname { get { return "Month"; } }
        public override StatCategories Category { get { return StatCategories.General; } }
        public override string NumericalSortKey1 { get { return "z8"; } }

        public override string HeaderMouseOverText { get { return "Month"; } }

        public override string MouseOverText { get { return ""; } }

        public override object Value { get { return m_handmonth; } }

        public override object Denominator => null;

        public override StatAggregators Aggregator { get { return StatAggregators.None; } }
        public override StatDataTypes DataType { get { return StatDataTypes.Text; } }

        public override object Clone()
        {
            // Returns a blank instance, not a copy of the stored month label.
            return new StatHandMonth();
        }
    }
}
