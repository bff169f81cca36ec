/*
 * Measures how often a player reached showdown among hands where they saw the flop out of position
 * after one exact preflop action string while a three-bet was possible. Each qualifying hand
 * counts as an opportunity, and those that reached showdown are also counted. Value divides the
 * two counts.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using SelvoLio.HM2;
namespace SelvoLio.HM2 {
public class StatWTSDAfterCallingPFRAndSawFlopOOP : SelvoLio.HM2.StatBase {
	public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
		// All four conditions must hold. The action string is compared exactly, so any other
		// sequence is ignored and changes no counter.
		if (!playerhand.SawFlop || !(playerhand.PreflopActionsString == tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494)) || !playerhand.CouldThreeBet || !playerhand.OutOfPositionOnFlop) {
			return;
		}
		Interlocked.Increment(ref opportunities);
		// Showdowns are counted only after the opportunity is, so showdowns never exceeds
		// opportunities.
		if (playerhand.SawShowdown) {
			Interlocked.Increment(ref showdowns);
		}
	}
	public override string Header {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(389902);
		}
	}
	public override string SearchTerms {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(389972);
		}
	}
	public override string UserStatname {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(390144);
		}
	}
	public override StatCategories Category {
		get {
			return SelvoLio.HM3.StatCategories.Showdown;
		}
	}
	public override string NumericalSortKey1 {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(389126);
		}
	}
	public override string HeaderMouseOverText {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(390218);
		}
	}
	public override string MouseOverText {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(390370) + opportunities.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(389344) + showdowns.ToString();
		}
	}
	public override object Value {
		get {
			// decimal.MinValue marks "no data" when nothing qualified, instead of a division by
			// zero.
			if (opportunities <= 0)
				return decimal.MinValue;
			// The constant is decimal 1.0 (10 with scale 1), which makes the division decimal.
			// Example: 3 showdowns in 12 opportunities give 0.25.
			return ((decimal)showdowns * new Decimal(10, 0, 0, false, ((byte)(1))) / (decimal)opportunities);
		}
	}
	public override object Denominator {
		get {
			return opportunities;
		}
	}
	public override StatAggregators Aggregator {
		get {
			return SelvoLio.HM3.StatAggregators.Average;
		}
	}
	public override StatDataTypes DataType {
		get {
			return SelvoLio.StatDataTypes.Percentage;
		}
	}
	/// <summary>
	/// Returns a new instance with both counters at zero.
	/// </summary>
	public override object Clone() {
		return new StatWTSDAfterCallingPFRAndSawFlopOOP();
	}
	public StatWTSDAfterCallingPFRAndSawFlopOOP() {
		SelvoLio.Runtime.RuntimeInitializer.Initialize();
	}
	private int opportunities;
	private int showdowns;
}
}
