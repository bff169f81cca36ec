/*
 * Measures the share of hands that saw the turn and then reached showdown. ProcessPlayerHand
 * ignores hands without a turn, counts the rest and counts showdowns among them. Value divides
 * showdowns by turn hands, and Denominator exposes the turn count.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using SelvoLio.HM2;
namespace SelvoLio.HM2 {
public class StatWTSDSawTurn : SelvoLio.HM2.StatBase {
	public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
		if (!playerhand.SawTurn) {
			return;
		}
		Interlocked.Increment(ref sawTurnCount);
		// The showdown check runs only for turn hands, so showdowns never exceeds sawTurnCount and
		// Value stays between 0 and 1.
		if (playerhand.SawShowdown) {
			Interlocked.Increment(ref showdowns);
		}
	}
	public override string Header {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(390878);
		}
	}
	public override string SearchTerms {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(390920);
		}
	}
	public override string UserStatname {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(391068);
		}
	}
	public override StatCategories Category {
		get {
			return SelvoLio.HM3.StatCategories.Showdown;
		}
	}
	public override string NumericalSortKey1 {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(391110);
		}
	}
	public override string HeaderMouseOverText {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(391150);
		}
	}
	public override string MouseOverText {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(390834) + showdowns.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(391260) + sawTurnCount.ToString();
		}
	}
	public override object Value {
		get {
			// decimal.MinValue stands for "no data" when no turn hand has been seen.
			if (sawTurnCount <= 0)
				return decimal.MinValue;
			// Multiplying by decimal 1.0 makes the division decimal. Example: 6 showdowns from 15
			// turn hands give 0.4.
			return ((decimal)showdowns * new Decimal(10, 0, 0, false, ((byte)(1))) / (decimal)sawTurnCount);
		}
	}
	public override object Denominator {
		get {
			return sawTurnCount;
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
	/// Returns a new instance with zero counts, not a copy.
	/// </summary>
	public override object Clone() {
		return new StatWTSDSawTurn();
	}
	public StatWTSDSawTurn() {
		SelvoLio.Runtime.RuntimeInitializer.Initialize();
	}
	private int showdowns;
	private int sawTurnCount;
}
}
