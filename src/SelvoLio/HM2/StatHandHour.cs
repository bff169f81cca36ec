/*
 * Produces a text stat from a hand's timestamp. ProcessPlayerHand formats the timestamp into
 * hourText and Value returns that text, so the value reflects the most recent hand processed and
 * is empty until one arrives. The remaining members return fixed labels and settings, reporting
 * the stat as text with no denominator or aggregation.
 */
using SelvoLio.HM3;
using System.ComponentModel.DataAnnotations;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM2 {
  public class StatHandHour : StatBase {
    string hourText;

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
      // The pattern comes from U8G9dPAPRkg and is applied to the timestamp with the current
      // culture. Each call replaces the earlier result rather than accumulating.
      hourText = string.Format(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246372), playerhand.HandTimestamp);
    }

    public override string Header { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246418); } }
    public override string SearchTerms { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246440); } }
    public override string UserStatname { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246418); } }

    public override StatCategories Category { get { return StatCategories.General; } }

    public override string NumericalSortKey1 { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107468); } }

    public override string HeaderMouseOverText { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246498); } }
    public override string MouseOverText { get { return ""; } }

    public override object Value { get { return hourText; } }
    public override object Denominator { get { return null; } }

    public override StatAggregators Aggregator { get { return StatAggregators.None; } }

    public override StatDataTypes DataType { get { return StatDataTypes.Text; } }

    public override object Clone() {
      return new StatHandHour();
    }

    public StatHandHour() {
      hourText = "";
    }
  }
}
