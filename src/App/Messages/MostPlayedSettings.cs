/*
 * Protobuf message that pairs a MostPlayedStakeLevel in field 1 with a LeakSummaries.LeakSummary
 * configuration in field 2.
 */
using System.Windows;
using ProtoBuf;

namespace App.Messages
{
    using App.Messaging;
    using LeakBuster.Models;

    [ProtoContract]
    internal class MostPlayedSettings : MessageBase
    {
        private MostPlayedStakeLevel stakeLevel;
        private LeakSummaries.LeakSummary config;

        [ProtoMember(1)]
        public MostPlayedStakeLevel StakeLevel
        {
            get => stakeLevel;
            set => stakeLevel = value;
        }

        [ProtoMember(2)]
        public LeakSummaries.LeakSummary Config
        {
            get => config;
            set => config = value;
        }

        public MostPlayedSettings()
        {
            // Only Config gets an instance up front, so StakeLevel keeps its type's default value
            // until something sets it.
            config = new LeakSummaries.LeakSummary();
        }
    }
}
