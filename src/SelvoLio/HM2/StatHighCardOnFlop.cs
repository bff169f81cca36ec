/*
 * Labels a hand by its highest flop card. ProcessPlayerHand maps each flop card to a value from 1
 * to 13, takes the largest and picks one of six strings, which Value returns. Hands without a flop
 * are skipped, leaving highCardText at its last value or empty.
 */
using SelvoLio.HM3;
using System.ComponentModel.DataAnnotations;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM2 {
  public class StatHighCardOnFlop : StatBase {
    string highCardText;

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
      if(!playerhand.FlopHappened) { return; }

      var flopcards = playerhand.FlopCardsAsIntArray;

      // A card's value is its number modulo 13 with 0 read as 13, so 13 and 26 give 13 and 25
      // gives 12.
      var first  = (flopcards[0] % 13 == 0) ? 13 : flopcards[0] % 13;
      var second = (flopcards[1] % 13 == 0) ? 13 : flopcards[1] % 13;
      // first now holds the larger of the first two values, and third below becomes the largest of
      // all three; for values 12, 13 and 4 the result is 13.
      first      = second > first          ? second : first;
      var third  = (flopcards[2] % 13 == 0) ? 13 : flopcards[2] % 13;
      third      = third > first           ? third : first;

      // Only maximums 9 through 13 get their own strings; any lower maximum falls into the
      // default.
      switch(third) {
        case 9: highCardText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247342); break;
        case 10: highCardText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247360); break;
        case 11: highCardText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247380); break;
        case 12: highCardText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247402); break;
        case 13: highCardText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247422); break;
        default: highCardText = tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247440); break;
      }
    }

    public override string Header { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247476); } }
    public override string SearchTerms { get { return ""; } }
    public override string UserStatname { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247508); } }

    public override StatCategories Category { get { return StatCategories.General; } }

    public override string NumericalSortKey1 { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107468); } }

    public override string HeaderMouseOverText { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247508); } }
    public override string MouseOverText { get { return ""; } }

    public override object Value { get { return highCardText; } }
    public override object Denominator { get { return null; } }

    public override StatAggregators Aggregator { get { return StatAggregators.None; } }

    public override StatDataTypes DataType { get { return StatDataTypes.Text; } }

    public override object Clone() {
      return new StatHighCardOnFlop();
    }

    public StatHighCardOnFlop() {
      highCardText = "";
    }
  }
}
