/*
 * Filters hands down to those whose currency, blinds, ante and table type all equal a stored
 * Stake, and serializes that Stake through protobuf-net. A null Stake lets every hand through.
 * Clone, CopyFrom and IsEquivalentTo let callers duplicate, overwrite and compare filters through
 * IStakeHandFilter.
 */
using System.Collections.Generic;
using System.Linq;
using SelvoLio;
using LeakBuster.Models;
using StakeContracts;
using TableTypeLookup;
using ProtoBuf;

namespace StakeRules
{
    [ProtoContract()]
    internal class StakeRule : IStakeHandFilter
    {
        [ProtoMember(1)]
        public Stake Stake { get; set; }

        /// <summary>
        /// These checks match the fields Stake.Matches compares, taken from the hand itself;
        /// because the sequence is lazy, All stops at the first false.
        /// </summary>
        private IEnumerable<bool> yieldFilterResults(ILeakBusterHand hand)
        {
            yield return Stake.Currency == hand.HandCurrency;
            yield return Stake.BigBlindInCents == hand.GameInfo.BigBlindInCents;
            yield return Stake.SmallBlindInCents == hand.GameInfo.SmallBlindInCents;
            yield return Stake.AnteInCents == hand.GameInfo.AnteInCents;
            yield return TableTypeMapper.GetTableType(hand.GameInfo.TableSize) == Stake.Table;
        }

        private bool pass(ILeakBusterHand hand)
        {
            if (Stake == null)
            {
                return true;
            }

            return yieldFilterResults(hand).All(x => x);
        }

        /// <summary>
        /// Returns a subset of the supplied hands with the other stakes filtered out
        /// </summary>
        /// <param name="hands"></param>
        /// <returns></returns>
        public IEnumerable<ILeakBusterHand> ApplyFilter(IEnumerable<ILeakBusterHand> hands)
        {
            // Filtering is deferred, so hands are tested only as the caller enumerates, using
            // whichever Stake is set at that moment.
            foreach (var hand in hands)
            {
                if (pass(hand))
                {
                    yield return hand;
                }
            }
        }

        public IStakeHandFilter Clone()
        {
            // MemberwiseClone is shallow, so the clone refers to the same Stake object as the
            // original.
            return (IStakeHandFilter)MemberwiseClone();
        }

        public void CopyFrom(IStakeHandFilter filter)
        {
            if (filter == null)
            {
                return;
            }
            
            // Only the reference is copied, and a null filter leaves this one unchanged.
            Stake = filter.Stake;
        }

        public bool IsEquivalentTo(IStakeHandFilter filter)
        {
            // Two null Stakes are equivalent; if only this Stake is null the result is false,
            // otherwise Matches decides and returns false when the other Stake is null.
            return filter.Stake == null && Stake == null || Stake != null && Stake.Matches(filter.Stake);
        }

        /// <inheritdoc />
        public override string ToString()
        {
            return Stake?.ToString();
        }

    }
}
