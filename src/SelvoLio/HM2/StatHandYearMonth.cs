/*
 * Combines a hand's year and month into one text value that Value returns, keeping only the most
 * recently processed hand. Unlike the sibling stats, it does not override UserStatname or
 * NumericalSortKey1.
 */
using SelvoLio.HM3;
using System.ComponentModel.DataAnnotations;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM2 {
  public class StatHandYearMonth : StatBase {
    string yearMonthText;
    public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
      // The month is padded to two digits, so month 3 becomes "03" and month 11 stays "11". With a
      // fixed separator and four-digit years, sorting these strings as text keeps them in date
      // order.
      yearMonthText = playerhand.HandTimestamp.Year.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(1174) + playerhand.HandTimestamp.Month.ToString().PadLeft(2, '0');
    }

    public override string Header { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246704); } }
    public override string HeaderMouseOverText { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246704); } }
    public override string MouseOverText { get { return ""; } }
    public override object Value { get { return yearMonthText; } }
    public override object Denominator { get { return null; } }
    public override StatCategories Category { get { return StatCategories.General; } }
    public override StatAggregators Aggregator { get { return StatAggregators.None; } }

    public override StatDataTypes DataType { get { return StatDataTypes.Text; } }

    public override string SearchTerms { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247274); } }

    public override object Clone() {
      return new StatHandYearMonth();
    }

    public StatHandYearMonth() {
      yearMonthText = "";
    }
  }
}
