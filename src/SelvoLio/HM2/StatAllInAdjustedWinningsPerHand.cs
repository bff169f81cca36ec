/*
 * Accumulates a player's winnings across hands, using expected earnings in place of actual results
 * for hands that went all-in, and reports the total per hand. Each ProcessPlayerHand call counts
 * the hand and then adds the hand either to the all-in expected and actual totals or to the
 * non-all-in total. Value joins expected all-in earnings with non-all-in winnings and divides by
 * the number of hands seen. Every update uses Interlocked, so concurrent calls on one instance do
 * not lose counts or sums.
 */
using SelvoLio.HM3;
using System.Threading;
using SelvoLio.HM2;
using SelvoLio;
namespace SelvoLio.HM2 {
internal class StatAllInAdjustedWinningsPerHand : SelvoLio.HM2.StatBase {
	public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
		Interlocked.Increment(ref handCount);
		// Both tests must pass to take the all-in branch. A hand that went all-in but has -1000 in
		// its equity field falls to the else branch, adds only its actual result and does not
		// raise allInHandCount.
		if (playerhand.StreetWentAllIn != StreetType.NoStreetType && playerhand.EquityPCTWhenAllin != -1000) {
			double before, after;
			Interlocked.Increment(ref allInHandCount);
			// Interlocked has no Add for double. The sum is built from a snapshot and published
			// with CompareExchange, and the loop retries if another thread changed the field in
			// between.
			do {
				before = allInExpectedEarnings;
				after = before + (double)playerhand.ExpectedAllInEarningsForHand;
			} while (before != Interlocked.CompareExchange(ref allInExpectedEarnings, after, before));
			do {
				before = allInActualWinnings;
				after = before + (double)playerhand.NetAmountWon;
			} while (before != Interlocked.CompareExchange(ref allInActualWinnings, after, before));
		} else {
			double before, after;
			do {
				before = nonAllInWinnings;
				after = before + (double)playerhand.NetAmountWon;
			} while (before != Interlocked.CompareExchange(ref nonAllInWinnings, after, before));
		}
	}
	public override string Header {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412142);
		}
	}
	public override string SearchTerms {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412162);
		}
	}
	public override string UserStatname {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412300);
		}
	}
	public override StatCategories Category {
		get {
			return SelvoLio.HM3.StatCategories.AllInEquity;
		}
	}
	public override string NumericalSortKey1 {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412320);
		}
	}
	public override string HeaderMouseOverText {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412334);
		}
	}
	public override string MouseOverText {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93476) + nonAllInWinnings.ToString(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107012)) + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93536) + allInExpectedEarnings.ToString(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107012)) + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93594) + allInHandCount.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93602) + allInActualWinnings.ToString(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107012)) + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412448) + handCount.ToString();
		}
	}
	public override object Value {
		get {
			// With no hands processed, 0.0 is returned instead of dividing by zero.
			if (handCount <= 0)
				return 0.0;
			// allInActualWinnings appears only in the mouse-over text and is not used here.
			// Example: four hands, one all-in with expected 30 and actual -100, and three others
			// netting 10, give (30 + 10) / 4 = 10.
			return (allInExpectedEarnings + nonAllInWinnings) / handCount;
		}
	}
	public override object Denominator {
		get {
			return null;
		}
	}
	public override StatAggregators Aggregator {
		get {
			return SelvoLio.HM3.StatAggregators.Average;
		}
	}
	public override StatDataTypes DataType {
		get {
			return SelvoLio.StatDataTypes.Currency;
		}
	}
	public override StatCashTourneyFilter CashTourneyFilter {
		get {
			return SelvoLio.HM3.StatCashTourneyFilter.CashOnly;
		}
	}
	public override CurrencyType CurrencyType {
		get {
			return SelvoLio.CurrencyType.Mixed;
		} set {
			base.CurrencyType = value;
		}
	}
	/// <summary>
	/// Returns a new instance with zeroed totals, not a copy of the accumulated ones.
	/// </summary>
	public override object Clone() {
		return new StatAllInAdjustedWinningsPerHand();
	}
	public StatAllInAdjustedWinningsPerHand() {
		SelvoLio.Runtime.RuntimeInitializer.Initialize();
	}
	private int handCount;
	private double allInExpectedEarnings;
	private double nonAllInWinnings;
	private double allInActualWinnings;
	private int allInHandCount;
}
}
