/*
 * Applies one hand-history action to the player view model in PlayerViewModel, which must be set
 * before ApplyAction is called. It first saves the previous bank and bet, then clears the bet on a
 * new street, moves the amount between bet and bank, and builds the action label. The other
 * properties are only stored here and ApplyAction does not read them.
 */
using System;
using HandHistories.Objects.Actions;
using HandHistories.Objects.Cards;
using ZalvoTra.ViewModels.Replayer;

namespace ReplayerActions;

internal class ReplayerActionApplier
{
	internal Street CurrentStreet { get; set; }

	internal ReplayerPlayerViewModel PlayerViewModel { get; set; }

	internal bool IsPending { get; set; }

	internal bool IsRevealed { get; set; }

	internal decimal BetAmount { get; set; }

	internal decimal CurrentPotValue { get; set; }

	internal decimal TotalPotValue { get; set; }

	internal HandAction CurrentAction { get; set; }

	internal void ApplyAction(HandAction a)
	{
		PlayerViewModel.IsActive = true;
		PlayerViewModel.ActionString = a.HandActionType.ToString();
		PlayerViewModel.OldBank = PlayerViewModel.Bank;
		PlayerViewModel.OldAmount = PlayerViewModel.ActiveAmount;
		// The bet shown resets when the street changes, so a river action does not add to the turn
		// bet.
		if (PlayerViewModel.CurrentStreet != a.Street)
		{
			PlayerViewModel.ActiveAmount = 0m;
		}
		PlayerViewModel.CurrentStreet = a.Street;
		if (IsWinAction(a))
		{
			PlayerViewModel.IsWin = true;
			// A win replaces the shown amount with the amount won instead of subtracting from it.
			PlayerViewModel.ActiveAmount = a.Amount;
			PlayerViewModel.Bank += a.Amount;
		}
		else
		{
			// With a bet given as a negative amount such as -2, ActiveAmount rises by 2 and Bank
			// falls by 2.
			PlayerViewModel.ActiveAmount -= a.Amount;
			PlayerViewModel.Bank += a.Amount;
		}
		if (a.HandActionType == HandActionType.FOLD)
		{
			PlayerViewModel.IsFinished = true;
		}
		else if (!string.IsNullOrWhiteSpace(PlayerViewModel.ActionString) && a.HandActionType != HandActionType.TIMEBANK)
		{
			// Math.Abs shows the amount unsigned, so -2 becomes " (2)". Folds and TIMEBANK actions
			// get no amount.
			PlayerViewModel.ActionString += $" ({Math.Abs(a.Amount)})";
		}
	}

	/// <summary>
	/// Five action types count as a win: WINS, COLLECTED, COLLECT_FROM_POT and WIN.
	/// </summary>
	private bool IsWinAction(HandAction a)
	{
		if (a.HandActionType != HandActionType.WINS && a.HandActionType != HandActionType.COLLECTED && a.HandActionType != HandActionType.COLLECT_FROM_POT)
		{
			return a.HandActionType == HandActionType.WIN;
		}
		return true;
	}
}
