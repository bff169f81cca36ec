/*
 * Computes a postflop aggression factor. The flop, turn and river action strings of each hand are
 * scanned character by character, with 'B', 'C' and 'R' tallied into shared bet, call and raise
 * counters across all streets and hands. Value then divides bets plus raises by calls. Denominator
 * reports the weight that goes with that ratio, and it is special-cased when there are no calls so
 * that a player who only bets or raises still gets a nonzero result.
 */
using SelvoLio.HM3;
using System;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatPostflopAggression : StatBase
	{
		/// <summary>
		/// These totals span every street of every processed hand; they are not counted per hand.
		/// </summary>
		private int rBets;

		private int rCalls;

		private int rRaises;

		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			string testString;
			int index;
			// A street is scanned only if the player saw it and has at least one action recorded
			// on it.
			if (playerhand.SawFlop && playerhand.FlopActionsString.Length > 0)
			{
				testString = playerhand.FlopActionsString;
				for (index = 0; index < testString.Length; index++)
				{
					char action = testString[index];
					// Any character other than 'B', 'C' or 'R' falls through the switch and is not
					// counted.
					switch (action)
					{
					case 'B':
						Interlocked.Increment(ref rBets);
						break;
					case 'C':
						Interlocked.Increment(ref rCalls);
						break;
					case 'R':
						Interlocked.Increment(ref rRaises);
						break;
					}
				}
			}
			if (playerhand.SawTurn && playerhand.TurnActionsString.Length > 0)
			{
				testString = playerhand.TurnActionsString;
				for (index = 0; index < testString.Length; index++)
				{
					char action = testString[index];
					switch (action)
					{
					case 'B':
						Interlocked.Increment(ref rBets);
						break;
					case 'C':
						Interlocked.Increment(ref rCalls);
						break;
					case 'R':
						Interlocked.Increment(ref rRaises);
						break;
					}
				}
			}
			// The same street test as flop and turn, inverted into an early return for the river.
			if (!playerhand.SawRiver || playerhand.RiverActionsString.Length <= 0)
			{
				return;
			}
			testString = playerhand.RiverActionsString;
			for (index = 0; index < testString.Length; index++)
			{
				char action = testString[index];
				switch (action)
				{
				case 'B':
					Interlocked.Increment(ref rBets);
					break;
				case 'C':
					Interlocked.Increment(ref rCalls);
					break;
				case 'R':
					Interlocked.Increment(ref rRaises);
					break;
				}
			}
		}

		public override string Header
		{
			get
			{
				return "AF";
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
				return "AF";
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
				return "AD";
			}
		}

		public override string HeaderMouseOverText
		{
			get
			{
				return "Aggression Level - Postflop";
			}
		}

		public override string MouseOverText
		{
			get
			{
				return "After the Flop:\rBets: " + rBets + ",\rRaises: " + rRaises + ",\rCalls: " + rCalls;
			}
		}

		public override object Value
		{
			get
			{
				// The division by 1.0 does not change the value: 4 bets and 2 raises over 3 calls
				// gives 6 / 3 = 2.0 as a double.
				if (rCalls != 0)
				{
					return (double)(rBets + rRaises) / 1.0 / (double)rCalls;
				}
				if (rBets + rRaises != 0)
				{
					// With no calls the ratio is replaced by twice the aggressive actions,
					// returned as an int. For example, 5 bets and raises gives 10.
					return (rBets + rRaises) * 2;
				}
				// With no actions at all it returns int 0, so Value's boxed type can be double or
				// int depending on the counts.
				return 0;
			}
		}

		public override object Denominator
		{
			get
			{
				if (rCalls == 0)
				{
					// Returns 0 when there was no action at all and 1 when there were only bets or
					// raises, which pairs with the doubled count in Value.
					return (rBets + rRaises == 0) ? 0 : 1;
				}
				return rCalls;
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
				return StatDataTypes.Decimal;
			}
		}

		public override object Clone()
		{
			return new StatPostflopAggression();
		}
	}
}
