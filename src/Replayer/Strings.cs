namespace Replayer
{
    /// <summary>
    /// Card letters, binding paths and log texts of the replayer.
    /// </summary>
    internal static class Strings
    {
        internal const string Ranks = "23456789TJQKA";
        internal const string Suits = "cdhs";
        internal const string IS_ACTIVE_BINDNIG = "IsActive";
        internal const string IS_DEALER_BINDING = "IsDealer";
        internal const string CARDVALUE_BINDING = "CardId";
        internal const string ERROR_NO_HANDHISTORY_SELECTED = "No hand history selected.";
        internal const string ERROR_HANDLE_INCOMING_PREVIOUSHAND = "Could not draw the hand.";
        internal const string ERROR_DATACONTEXT_PLAYERSHAPE = "The player shape has no player.";
        internal const string ERROR_MAX_REACHED_CARDS_DISPLAY = "holecards";
        internal const string ERROR_MORE_THEN_4_CARDS = "Only 2 or 4 hole cards can be shown.";
        internal const string WARN_PLAYERNOTINHISTORY = "No seat for player ";
        internal const string WARN_IN_HAND = " in hand ";
    }

    /// <summary>
    /// Messages of the replayer window.
    /// </summary>
    internal static class HudResources
    {
        internal const string ReplayerViewModel_OnReplayerViewModelConfigured_Error_retrieving_Hand_history = "Error retrieving hand history {0}";
        internal const string ReplayerViewModel_OnReplayerViewModelConfigured_Error_Couldn_t_retrieve_Hand_history_for_hand__0____from_the__1__repository = "Couldn't retrieve the hand history for hand {0} from the {1} repository.";
        internal const string ReplayerViewModel_StatusBarMessage_Success = "Success";
        internal const string ReplayerViewModel_StatusBarMessage_Hand_hystory_wes_exported_succesfully = "The hand history was copied to the clipboard.";
        internal const string ReplayerViewModel_OnExportClick_Fail = "Fail";
        internal const string ReplayerViewModel_OnExportClick_An_error_occured_exporting_the_Hand_History_for_Hand__0 = "An error occurred exporting the hand history for hand {0}";
    }
}
