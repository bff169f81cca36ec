/*
 * Measures the share of hands that saw the river and then reached showdown. ProcessPlayerHand
 * ignores hands without a river, counts the rest and counts showdowns among them. Value divides
 * showdowns by river hands, and Denominator exposes the river count.
 */
using SelvoLio.HM3;
using System;
using System.Threading;
using SelvoLio.HM2;
namespace SelvoLio.HM2 {
public class StatWTSDSawRiver : SelvoLio.HM2.StatBase {
	public override void ProcessPlayerHand(IHM2PlayerHand playerhand) {
		if (!playerhand.SawRiver) {
			return;
		}
		Interlocked.Increment(ref sawRiverCount);
		// The showdown check runs only for river hands, so showdowns never exceeds sawRiverCount
		// and Value stays between 0 and 1.
		if (playerhand.SawShowdown) {
			Interlocked.Increment(ref showdowns);
		}
	}
	public override string Header {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(390438);
		}
	}
	public override string SearchTerms {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(390482);
		}
	}
	public override string UserStatname {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(390638);
		}
	}
	public override StatCategories Category {
		get {
			return SelvoLio.HM3.StatCategories.Showdown;
		}
	}
	public override string NumericalSortKey1 {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(390682);
		}
	}
	public override string HeaderMouseOverText {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(390722);
		}
	}
	public override string MouseOverText {
		get {
			return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(390834) + showdowns.ToString() + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(327216) + sawRiverCount.ToString();
		}
	}
	public override object Value {
		get {
			// decimal.MinValue stands for "no data" when no river hand has been seen.
			if (sawRiverCount <= 0)
				return decimal.MinValue;
			// Multiplying by decimal 1.0 makes the division decimal. Example: 9 showdowns from 20
			// river hands give 0.45.
			return ((decimal)showdowns * new Decimal(10, 0, 0, false, ((byte)(1))) / (decimal)sawRiverCount);
		}
	}
	public override object Denominator {
		get {
			return sawRiverCount;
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
		return new StatWTSDSawRiver();
	}
	public StatWTSDSawRiver() {
		SelvoLio.Runtime.RuntimeInitializer.Initialize();
	}
	private int showdowns;
	private int sawRiverCount;
}
}
