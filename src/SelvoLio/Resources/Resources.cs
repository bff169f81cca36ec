namespace SelvoLio.Resources
{
    /// <summary>
    /// Messages of the DH repository.
    /// </summary>
    internal static class Resources
    {
        public const string NoHandHistoryWithGameNumber = "No hand history with game number {0} on site {1}.";
        public const string ErrorWhileParsingHandGameNumber = "Error while parsing hand {0} of site {1}.";
        public const string FollowingFileContainsAnEmptyLineFile = "The following file contains an empty line: ";
        public const string UnableToDeserializeHandFromFileFile = "Unable to read a hand from the file ";
        public const string Hand = "Hand: ";
        public const string DataPathIsNotFoundForPlayerIdPlayerId = "The data path is not found for player id {0}.";
    }
}
