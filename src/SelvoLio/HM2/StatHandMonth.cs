/*
 * Turns a hand's month into a text value. ProcessPlayerHand picks one of twelve strings by the
 * timestamp's month and stores it in monthText, which Value returns. Only the latest processed
 * hand counts, and Value stays empty until the first hand. The other members are fixed labels and
 * settings for a text stat with no denominator or aggregation.
 */
using SelvoLio.HM3;
using System.ComponentModel.DataAnnotations;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM2 {
  public class StatHandMonth : StatBase {
    string monthText;

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
      // DateTime.Month is always 1 through 12, so each hand matches exactly one case and no
      // default is needed. A March timestamp, for example, selects case 3 and the string for key
      // 246604.
      switch(playerhand.HandTimestamp.Month) {
        case 1:
        monthText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246584);
        break;
        case 2:
        monthText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246594);
        break;
        case 3:
        monthText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246604);
        break;
        case 4:
        monthText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246614);
        break;
        case 5:
        monthText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246624);
        break;
        case 6:
        monthText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246634);
        break;
        case 7:
        monthText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246644);
        break;
        case 8:
        monthText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246654);
        break;
        case 9:
        monthText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246664);
        break;
        case 10:
        monthText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246674);
        break;
        case 11:
        monthText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246684);
        break;
        case 12:
        monthText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246694);
        break;
      }
    }

    /// <summary>
    /// Header, UserStatname and HeaderMouseOverText all return the string for the same key 246704.
    /// </summary>
    public override string Header { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246704); } }
    public override string SearchTerms { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246718); } }
    public override string UserStatname { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246704); } }

    public override StatCategories Category { get { return StatCategories.General; } }

    public override string NumericalSortKey1 { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107468); } }

    public override string HeaderMouseOverText { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(246704); } }
    public override string MouseOverText { get { return ""; } }

    public override object Value { get { return monthText; } }
    public override object Denominator { get { return null; } }

    public override StatAggregators Aggregator { get { return StatAggregators.None; } }

    public override StatDataTypes DataType { get { return StatDataTypes.Text; } }

    /// <summary>
    /// Clone builds a new instance instead of copying monthText, so the copy starts empty.
    /// </summary>
    public override object Clone() {
      return new StatHandMonth();
    }

    public StatHandMonth() {
      monthText = "";
    }
  }
}
