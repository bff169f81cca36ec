/*
 * Computes how often a player in the cutoff voluntarily puts money in when the pot is unopened.
 * ProcessPlayerHand counts each unopened cutoff hand as a chance and, when DidVPIP is true, as a
 * voluntary play. The getters then turn these counts into a fraction, a denominator and a tooltip.
 * Increments go through Interlocked so parallel processing keeps every count. Clone does not copy
 * counts: the new instance starts empty.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
    using System.Runtime.CompilerServices;
    using System.Threading;

    public class StatCOUOVPIP : StatBase
    {
        /// <summary>
        /// Unopened cutoff hands seen, used as the denominator.
        /// </summary>
        private int opportunityCount;
        /// <summary>
        /// Hands among those in which the player put money in voluntarily; it cannot exceed
        /// opportunityCount.
        /// </summary>
        private int vpipCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return new StatCOUOVPIP();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The same test as the steal and raise-first-in stats, so all three share a
            // denominator for the same hands.
            if ((playerhand.Position == PositionType.Cutoff) && (playerhand.PreflopActionFacingPlayer == PreflopActionFacingPlayerType.Unopened))
            {
                Interlocked.Increment(ref this.opportunityCount);
                // DidVPIP covers any voluntary entry, so this count includes both raises and
                // calls.
                if (playerhand.DidVPIP)
                {
                    Interlocked.Increment(ref this.vpipCount);
                }
            }
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "COUOVPIP";
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "Percentage of times COp (cutoff) plays voluntarily put money in when facing no raise.<br>(COp VPIP / COp voluntary opportunities)";
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Shows the chances, then the voluntary plays, as plain counts.
                return ("Cutoff had a choice to play voluntarily " + this.opportunityCount.ToString() + " times when it was unopened.<br>Player voluntarily played in " + this.vpipCount.ToString());
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "BBet Editor7 Curator7 CO Cutoff VPIP all cut steal";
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

        public override StatCategories Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatCategories.General;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.opportunityCount;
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

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns decimal.MinValue when nothing has been counted, a no-data marker that
                // also avoids dividing by zero.
                if (this.opportunityCount <= 0)
                {
                    return decimal.MinValue;
                }
                // Voluntary plays over chances: 15 of 50 gives 0.3.
                return (((decimal) this.vpipCount) * 1.0M) / ((decimal) this.opportunityCount);
            }
        }
    }
}
