namespace SelvoLio.DH2
{
    /// <summary>
    /// Messages of the DH2 repository.
    /// </summary>
    internal static class Resources
    {
        public const string NoHandHistoryFoundErrorMessage = "No hand history found for game number {0} on site {1}.";
        public const string HandHistoryParsingErrorMessageFormat = "Error while parsing hand {0} of site {1}.";
        public const string InvalidPlayerHandErrorMessage = "The hand is not a DH2 player hand.";
        public const string PlayerHandsNotFoundWarningMessage = "No hands found for player {0} on site {1}; reading the players again.";
    }
}
