/*
 * An internal stat that can clone itself and update its value by processing one hand.
 */
namespace SelvoLio.PT4
{
    using SelvoLio;
    using System;

    internal interface IPlayerHandStat : ILeakBusterStat, ICloneable
    {
        void ProcessPlayerHand(ILeakBusterHand hand);
    }
}
