namespace SelvoLio.PT4
{
    using SelvoLio.Extensions;

    internal static class HandStatHelper
    {
        /// <summary>
        /// A raise ahead, with or without callers, and no money of the player's own in yet.
        /// </summary>
        public static bool HadColdCallOpportunity(ILeakBusterHand hand) => hand.ThreeBetOpportunity();
    }
}
