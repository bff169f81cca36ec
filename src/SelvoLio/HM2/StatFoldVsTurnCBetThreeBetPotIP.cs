/*
 * Counts how often a player folds to a turn continuation bet in a pot that was three-bet preflop,
 * and reports folds divided by responses. ProcessPlayerHand passes each hand through a chain of
 * early returns and then bumps two counters with Interlocked, so several threads can feed hands
 * into one instance. Value, Denominator and MouseOverText read those counters, and the other
 * properties return fixed labels and display settings.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;

namespace SelvoLio.HM2
{
	public class StatFoldVsTurnCBetThreeBetPotIP : StatBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			if (!playerhand.FacingTurnContinuationBet)
			{
				return;
			}
			// Keeps a hand only if the player faced a three-bet, made one, or could three-bet but
			// only called, which is when PreflopActionsString is exactly "c".
			if (!playerhand.FacingPreflopThreeBet && !playerhand.DidThreeBet && (!playerhand.CouldThreeBet || !(playerhand.PreflopActionsString == "c")))
			{
				return;
			}
			// Drops four-bet pots and any preflop action string longer than two characters. Also
			// drops hands where the player checked the turn and the turn action string has more
			// than one character.
			if (playerhand.FacingPreflopFourBet || playerhand.DidFourBet || playerhand.PreflopActionsString.Length > 2 || (playerhand.CheckTurn && playerhand.TurnActionsString.Length > 1))
			{
				return;
			}
			// A response is a fold, a call or a raise against the bet; a hand with none of these
			// flags adds to neither counter.
			if (playerhand.FoldedToTurnContinuationBet || playerhand.CalledTurnContinuationBet || playerhand.RaisedTurnContinuationBet)
			{
				Interlocked.Increment(ref this.turnCBetResponses);
			}
			if (playerhand.FoldedToTurnContinuationBet)
			{
				Interlocked.Increment(ref this.turnCBetFolds);
			}
		}

		public override string Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "FvC$+";
			}
		}

		public override string SearchTerms
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "fvc iON sr";
			}
		}

		public override string UserStatname
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Fold Vs. Cont Betx3 IP";
			}
		}

		public override StatCategories Category
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.vsContinuationBet;
			}
		}

		public override string NumericalSortKey1
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "50.9.1";
			}
		}

		public override string HeaderMouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Percentage that folds to continuation bet | Thrice-bet pot IP, Facing thrice-bet or could thrice-bet";
			}
		}

		public override string MouseOverText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return "Fold Vs. Cont Betx3 IP";
			}
		}

		public override object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Example: 3 folds over 12 responses gives 0.25. With no responses the getter
				// returns decimal.MinValue instead of dividing by zero.
				return (this.turnCBetResponses > 0) ? (decimal)this.turnCBetFolds * 1.0m / (decimal)this.turnCBetResponses : decimal.MinValue;
			}
		}

		public override object Denominator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.turnCBetResponses;
			}
		}

		public override StatAggregators Aggregator
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatAggregators.Average;
			}
		}

		public override StatDataTypes DataType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return StatDataTypes.Percentage;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			// The new instance starts with zeroed counters; this instance's tallies are not
			// carried over.
			return new StatFoldVsTurnCBetThreeBetPotIP();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public StatFoldVsTurnCBetThreeBetPotIP()
		{
		}

		private int turnCBetResponses;

		private int turnCBetFolds;
	}
}
