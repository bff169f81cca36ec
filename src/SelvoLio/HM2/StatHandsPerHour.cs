/*
 * Estimates hands per hour of active play. ProcessPlayerHand counts each hand in handCount and
 * records in slotIds the two-minute slots that held hands. Value divides the count by those slots
 * expressed as hours.
 */
using SelvoLio.HM3;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM2 {
  using System.Threading;
  public class StatHandsPerHour : StatBase {
    List<int> slotIds;
    double handCount;

    public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
      // Ticks count 100-nanosecond units, so dividing by 1,200,000,000 gives the index of a
      // two-minute slot; hands in the same two minutes share an id.
      int hourid = Convert.ToInt32(playerhand.HandTimestamp.Ticks / 1200000000);

      bool foundid = false;
      int checkedCount = 0;

      // Exceptions from reading or extending the list are swallowed, and the hand is still counted
      // below.
      try {
        // Only the newest five ids are compared, newest first, so a repeated slot is caught only
        // if it is recent. This is why RequiresTemporalOrder returns true.
        for(int i = slotIds.Count; i > 0; i--) {
          checkedCount++;
          if(checkedCount > 5) { break; }

          if(slotIds[(i - 1)] == hourid) {
            foundid = true;
            break;
          }
        }
        if(!foundid) {
          try {
            slotIds.Add(hourid);
          }
          catch {}
        }
      }
      catch {}

      double snapshot1;
      double calc;
      // Retries the add until no other thread has changed handCount in between, so concurrent
      // increments are not lost.
      do {
        snapshot1 = handCount;
        calc = snapshot1 + 1;
      } while(snapshot1 != Interlocked.CompareExchange(ref handCount, calc, snapshot1));
    }

    public override string Header { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247036); } }
    public override string SearchTerms { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247056); } }
    public override string UserStatname { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247036); } }

    public override StatCategories Category { get { return StatCategories.WinningsAndRake; } }

    public override string NumericalSortKey1 { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107198); } }

    public override string HeaderMouseOverText { get { return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(247182); } }
    public override string MouseOverText { get { return ""; } }

    /// <summary>
    /// Thirty two-minute slots make an hour, so 60 hands over 15 slots give 60 / (15 / 30) = 120.
    /// With no slots the value is 0 instead of a division by zero.
    /// </summary>
    public override object Value { get { return slotIds.Count == 0 ? 0m : (decimal)handCount / ((decimal)slotIds.Count / 30.0m); } }
    public override object Denominator { get { return null; } }

    public override StatAggregators Aggregator { get { return StatAggregators.None; } }

    public override StatDataTypes DataType { get { return StatDataTypes.Decimal; } }
    public override StatSortComparers SortComparer { get { return StatSortComparers.Decimal; } }

    public override bool RequiresTemporalOrder { get { return true; } }

    public override object Clone() {
      return new StatHandsPerHour();
    }

    public StatHandsPerHour() {
      slotIds = new List<int>();
    }
  }
}
