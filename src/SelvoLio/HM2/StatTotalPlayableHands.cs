/*
 * Counts the hands whose IsHandPlayable flag is set and ignores all others. Apart from that filter
 * it works like the total-hands count. ProcessPlayerHand adds one atomically per qualifying hand.
 * Value exposes the count as a boxed int, and Denominator is null. The Sum aggregator and the
 * Count data type describe it as an additive count rather than a ratio. Compared with the
 * total-hands count over the same hands, this value is never larger.
 */
using SelvoLio.HM3;
using System.Runtime.CompilerServices;
using System.Threading;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM2
{
    public class StatTotalPlayableHands : StatBase
    {
        /// <summary>
        /// Qualifying hands seen by this instance. It only increases, one step per playable hand.
        /// </summary>
        private int playableHandCount;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // The early return means hands that are not playable leave the counter untouched. For
            // example, 10 hands with 7 flagged as playable leave the count at 7.
            if (!playerhand.IsHandPlayable)
                return;
            Interlocked.Increment(ref this.playableHandCount);
        }

        public override string Header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(357648);
            }
        }

        public override string SearchTerms
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(357680);
            }
        }

        public override string UserStatname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(357766);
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

        public override string NumericalSortKey1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(357798);
            }
        }

        public override string HeaderMouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lypW9YLunjHhLnZY06o.U8G9dPAPRkg(357810);
            }
        }

        public override string MouseOverText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return "";
            }
        }

        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returned as a boxed int. With no hands processed it is 0 rather than a negative
                // marker.
                return (object)this.playableHandCount;
            }
        }

        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Null because this count has no divisor.
                return (object)null;
            }
        }

        public override StatAggregators Aggregator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Sum lets counts from separate instances be added together.
                return StatAggregators.Sum;
            }
        }

        public override StatDataTypes DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataTypes.Count;
            }
        }

        /// <summary>
        /// Returns a new instance with playableHandCount at zero, so no counts carry over.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return (object)new StatTotalPlayableHands();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StatTotalPlayableHands()
        {
        }
    }
}
