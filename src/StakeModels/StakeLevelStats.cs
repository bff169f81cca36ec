/*
 * A protobuf contract that pairs a stake level with one LeakSummary per Position, stored as fields
 * 1 and 2.
 */
namespace StakeModels
{
    using DataModels;
    using LeakBuster.Models;
    using ProtoBuf;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    [ProtoContract]
    internal class StakeLevelStats : ProtoModelBase
    {
        private LeakBuster.Models.MostPlayedStakeLevel stakeLevel;
        private Dictionary<Position, LeakSummaries.LeakSummary> positionStats;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StakeLevelStats()
        {
            // New instances start with an empty dictionary, so PositionStats is non-null; being
            // dictionary keys, each Position appears at most once.
            this.positionStats = new Dictionary<Position, LeakSummaries.LeakSummary>();
        }

        [ProtoMember(1)]
        public LeakBuster.Models.MostPlayedStakeLevel StakeLevel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stakeLevel;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.stakeLevel = value;
            }
        }

        /// <summary>
        /// protobuf-net writes the dictionary as repeated key/value entries under field 2; both
        /// field numbers must stay fixed for stored data to read back.
        /// </summary>
        [ProtoMember(2)]
        public Dictionary<Position, LeakSummaries.LeakSummary> PositionStats
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.positionStats;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.positionStats = value;
            }
        }
    }
}
