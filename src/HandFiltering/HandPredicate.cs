/*
 * Yes-or-no test applied to a single hand.
 */
using SelvoLio;

namespace HandFiltering
{
    internal delegate bool HandPredicate(ILeakBusterHand hand);
}
