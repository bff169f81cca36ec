/*
 * Buckets a hand's month into one of four text labels. ProcessPlayerHand stores the label in
 * quarterText and Value returns it, while SortComparer names the Quarter comparer for ordering the
 * values. The value reflects only the most recent hand and is empty before the first.
 */
using SelvoLio.HM3;
using System.ComponentModel.DataAnnotations;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM2 {
  public class StatHandQuarter : StatBase {
    string quarterText;

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
      // The checks run in order, so each branch only needs an upper bound: month 5 fails <= 3 and
      // passes <= 6, landing in the second label. Since DateTime.Month never exceeds 12, the last
      // test always holds when reached, and quarterText is set on every call.
      if(playerhand.HandTimestamp.Month <= 3) {
        quarterText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246854);
      }
      else if(playerhand.HandTimestamp.Month <= 6) {
        quarterText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246876);
      }
      else if(playerhand.HandTimestamp.Month <= 9) {
        quarterText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246898);
      }
      else if(playerhand.HandTimestamp.Month <= 12) {
        quarterText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246920);
      }
    }

    public override string Header { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246942); } }
    public override string SearchTerms { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246960); } }
    public override string UserStatname { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246942); } }

    public override StatCategories Category { get { return StatCategories.General; } }

    public override string NumericalSortKey1 { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107468); } }

    public override string HeaderMouseOverText { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246942); } }
    public override string MouseOverText { get { return ""; } }

    public override object Value { get { return quarterText; } }
    public override object Denominator { get { return null; } }

    public override StatAggregators Aggregator { get { return StatAggregators.None; } }

    public override StatDataTypes DataType { get { return StatDataTypes.Text; } }
    public override StatSortComparers SortComparer { get { return StatSortComparers.Quarter; } }

    public override object Clone() {
      return new StatHandQuarter();
    }

    public StatHandQuarter() {
      quarterText = "";
    }
  }
}
