using SelvoLio;

namespace HandFiltering2
{
    /// <summary>
    /// A yes-or-no test on a single hand.
    /// </summary>
    internal delegate bool HandPredicate(ILeakBusterHand hand);
}
