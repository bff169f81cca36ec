/*
 * Shared template for ratio stats. ProcessHand asks CouldOccur whether a hand counts as a chance
 * and Occured whether that chance was taken, and keeps the two counts with atomic increments;
 * Value is their quotient. Subclasses supply only the two predicates and a report key.
 */
using System.Threading;
using System.Runtime.CompilerServices;
namespace SelvoLio.DH2.Stats
{
    public abstract class DHPercentageStat : DHBaseStat
    {
        /// <summary>
        /// Denominator count; it is always at least totalOccured, because a hand only reaches the
        /// Occured check after adding here.
        /// </summary>
        protected int totalCouldOccur;
        protected int totalOccured;

        protected abstract bool CouldOccur(DHPlayerHand playerHand);
        protected abstract bool Occured(DHPlayerHand playerHand);

        public override StatDataType DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StatDataType.Percentage;
            }
        }
        
        public override object Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Example: 4 chances and 1 taken gives 0.25; with no chances the result is 0.0
                // instead of a division by zero.
                return totalCouldOccur != 0 ? (double)totalOccured / (double)totalCouldOccur : 0;
            }
        }

        public override object Numerator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return totalOccured;
            }
        }
        public override object Denominator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return totalCouldOccur;
            }
        }

        /// <summary>
        /// Returns true only when the hand is both a chance and a taken one. A hand for which
        /// Occured would be true but CouldOccur is false adds to neither count.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            if (!CouldOccur(playerHand))
            {
                return false;
            }

            Interlocked.Increment(ref totalCouldOccur);

            if (!Occured(playerHand))
            {
                return false;
            }

            Interlocked.Increment(ref totalOccured);

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Reset()
        {
            Interlocked.Exchange(ref totalCouldOccur, 0);
            Interlocked.Exchange(ref totalOccured, 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DHBaseStat Clone()
        {
            // The cast holds because base.Clone creates an instance of this object's own runtime
            // type.
            DHPercentageStat result = (DHPercentageStat)base.Clone();

            result.totalOccured = this.totalOccured;
            result.totalCouldOccur = this.totalCouldOccur;

            return result;
        }
    }
}
