/*
 * Reports a hand's calendar year as text. ProcessPlayerHand stores the year in yearText and Value
 * returns it, so the value follows the last hand processed and is empty until one arrives. The
 * remaining members are fixed labels and text-stat settings.
 */
using SelvoLio.HM3;
using System.ComponentModel.DataAnnotations;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM2 {
  public class StatHandYear : StatBase {
    string yearText;

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
      // A DateTime year is always a positive number from 1 to 9999, so int.ToString gives plain
      // digits with no sign or separators.
      yearText = playerhand.HandTimestamp.Year.ToString();
    }

    public override string Header { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247214); } }
    public override string SearchTerms { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247226); } }
    public override string UserStatname { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247214); } }

    public override StatCategories Category { get { return StatCategories.General; } }

    public override string NumericalSortKey1 { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107468); } }

    public override string HeaderMouseOverText { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247214); } }
    public override string MouseOverText { get { return ""; } }

    public override object Value { get { return yearText; } }
    public override object Denominator { get { return null; } }

    public override StatAggregators Aggregator { get { return StatAggregators.None; } }

    public override StatDataTypes DataType { get { return StatDataTypes.Text; } }

    /// <summary>
    /// Clone returns a new, empty instance rather than copying yearText.
    /// </summary>
    public override object Clone() {
      return new StatHandYear();
    }

    public StatHandYear() {
      yearText = "";
    }
  }
}
