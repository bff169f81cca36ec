/*
 * Measures how often postflop streets include aggression. For each hand, the flop, turn and river
 * are handled separately: a street the player saw with any recorded action adds to the street
 * count, and it adds to the numerator when its action string contains a bet or a raise. Value is
 * the fraction of counted streets that were aggressive, so one hand can add up to three to each
 * counter.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatPostflopAggressionPercentage : StatBase
	{
		/// <summary>
		/// Counts streets rather than hands: up to three per processed hand.
		/// </summary>
		private int hands;

		private int numerator;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (playerhand.SawFlop && playerhand.FlopActionsString.Length > 0)
			{
				Interlocked.Increment(ref hands);
				// A street counts once however many bets or raises it holds; "BR" adds 1, the same
				// as "B".
				if (playerhand.FlopActionsString.Contains("B") || playerhand.FlopActionsString.Contains("R"))
				{
					Interlocked.Increment(ref numerator);
				}
			}
			if (playerhand.SawTurn && playerhand.TurnActionsString.Length > 0)
			{
				Interlocked.Increment(ref hands);
				if (playerhand.TurnActionsString.Contains("B") || playerhand.TurnActionsString.Contains("R"))
				{
					Interlocked.Increment(ref numerator);
				}
			}
			// Inverted form of the same street test, ending the method early when the river
			// doesn't qualify.
			if (!playerhand.SawRiver || playerhand.RiverActionsString.Length <= 0)
			{
				return;
			}
			Interlocked.Increment(ref hands);
			if (playerhand.RiverActionsString.Contains("B") || playerhand.RiverActionsString.Contains("R"))
			{
				Interlocked.Increment(ref numerator);
			}
		}

		public override string Header
		{
			get
			{
				return "Agg%";
			}
		}

		public override string SearchTerms
		{
			get
			{
				return "AF afq";
			}
		}

		public override string UserStatname
		{
			get
			{
				return "Plyagg%";
			}
		}

		public override StatCategories Category
		{
			get
			{
				return StatCategories.Aggression;
			}
		}

		public override string NumericalSortKey1
		{
			get
			{
				return "BC";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Aggression Percentage - Postflop";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "The % of times you Bet/Raise with your hand when postflop. Higher value indicates more aggressive play.\rPostflop Bets or Raises: " + hands + "\rPostflop Fold, Check or Call: " + numerator;
			}
		}

		public override object Value
		{
			get
			{
				// Example: flop "XC", turn "B" and no river gives 2 streets, 1 of them aggressive,
				// so 1 × 1.0 / 2 = 0.5. With no streets counted it returns decimal.MinValue.
				return (hands <= 0) ? new decimal(-1, -1, -1, true, 0) : ((decimal)numerator * new decimal(10, 0, 0, false, 1) / (decimal)hands);
			}
		}

		public override object Denominator
		{
			get
			{
				return hands;
			}
		}

		public override StatAggregators Aggregator
		{
			get
			{
				return StatAggregators.Average;
			}
		}

		public override StatDataTypes DataType
		{
			get
			{
				return StatDataTypes.Percentage;
			}
		}

		public override object Clone()
		{
			// Returns a fresh instance with both counters at zero.
			return new StatPostflopAggressionPercentage();
		}
	}
}
