/*
 * Accumulates the same all-in-adjusted winnings as the per-hand statistic, but divides them by the
 * hours between the earliest and latest hand timestamps seen. ProcessPlayerHand first widens the
 * tracked tick range to include the hand. It then adds the hand's expected all-in earnings and net
 * result, or otherwise its net result, to the matching total. The constructor seeds the range with
 * DateTime.MaxValue and MinValue ticks, so the first hand replaces both bounds. Shared fields are
 * changed only through Interlocked calls.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using SelvoLio.HM2;
using SelvoLio;
namespace SelvoLio.HM2 {
internal class StatAllInAdjustedWinningsPerHour : SelvoLio.HM2.StatBase {
	public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
		DateTime timestamp = playerhand.HandTimestamp;
		long current, updated;
		// The outer test skips the loop for hands that are not earlier. Inside, the comparison is
		// repeated against a fresh read because another thread may already have lowered
		// firstHandTicks. In that case the current value is written back unchanged, the exchange
		// succeeds and the loop ends.
		if (timestamp.Ticks < firstHandTicks) {
			do {
				current = firstHandTicks;
				timestamp = playerhand.HandTimestamp;
				if (timestamp.Ticks >= current) {
					updated = current;
				} else {
					timestamp = playerhand.HandTimestamp;
					updated = timestamp.Ticks;
				}
			} while (current != Interlocked.CompareExchange(ref firstHandTicks, updated, current));
		}
		timestamp = playerhand.HandTimestamp;
		// Same pattern for the upper bound, so lastHandTicks only moves later.
		if (timestamp.Ticks > lastHandTicks) {
			do {
				current = lastHandTicks;
				timestamp = playerhand.HandTimestamp;
				if (timestamp.Ticks <= current) {
					updated = current;
				} else {
					timestamp = playerhand.HandTimestamp;
					updated = timestamp.Ticks;
				}
			} while (current != Interlocked.CompareExchange(ref lastHandTicks, updated, current));
		}
		// Same split as the per-hand statistic: a hand with -1000 in its equity field counts as
		// non-all-in even if it went all-in.
		if (playerhand.StreetWentAllIn != StreetType.NoStreetType && playerhand.EquityPCTWhenAllin != -1000) {
			double before, after;
			Interlocked.Increment(ref allInHandCount);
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
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412458);
		}
	}
	public override string SearchTerms {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412480);
		}
	}
	public override string UserStatname {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412612);
		}
	}
	public override StatCategories Category {
		get {
			return SelvoLio.HM3.StatCategories.AllInEquity;
		}
	}
	public override string NumericalSortKey1 {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412640);
		}
	}
	public override string HeaderMouseOverText {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412654);
		}
	}
	public override string MouseOverText {
		get {
			// The last figure is the tracked span in hours, computed as minutes / 60.
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93476) + nonAllInWinnings.ToString(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93522)) + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93536) + allInExpectedEarnings.ToString(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93522)) + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93594) + allInHandCount.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93602) + allInActualWinnings.ToString(tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(93522)) + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(412448) + ((decimal)TimeSpan.FromTicks(lastHandTicks - firstHandTicks).TotalMinutes / new Decimal(60)).ToString();
		}
	}
	public override object Value {
		get {
			// Before any hand, last minus first is hugely negative, and one hand or equal
			// timestamps give zero. Either case fails the minutes > 0 test and returns 0.
			double minutes = TimeSpan.FromTicks(lastHandTicks - firstHandTicks).TotalMinutes;
			// Example: hands from 10:00 to 12:30 span 150 minutes, which is 2.5 hours, so combined
			// totals of 50 give 20 per hour.
			return minutes > 0 ? ((decimal)allInExpectedEarnings + (decimal)nonAllInWinnings) / ((decimal)minutes / new Decimal(60)) : new Decimal(0);
		}
	}
	public override object Denominator {
		get {
			return null;
		}
	}
	public override StatAggregators Aggregator {
		get {
			return SelvoLio.HM3.StatAggregators.None;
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
	/// <summary>
	/// The constructor of the new instance resets the range sentinels, so the clone starts with no
	/// data.
	/// </summary>
	public override object Clone() {
		return new StatAllInAdjustedWinningsPerHour();
	}
	public StatAllInAdjustedWinningsPerHour() {
		SelvoLio.Runtime.RuntimeInitializer.Initialize();
		DateTime start = DateTime.MaxValue;
		firstHandTicks = start.Ticks;
		start = DateTime.MinValue;
		lastHandTicks = start.Ticks;
	}
	private long firstHandTicks;
	private long lastHandTicks;
	private double allInExpectedEarnings;
	private double nonAllInWinnings;
	private double allInActualWinnings;
	private int allInHandCount;
}
}
