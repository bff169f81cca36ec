/*
 * A protobuf-serializable record of one detected leak: its step, name, advice, current and
 * previous bb/100 and score, importance, severity and cached hands. The subtype StatLeak is
 * serialized under include tag 109, which must stay distinct from member tags 1 to 12.
 */
using SelvoLio;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LeakBuster.Models
{
    [ProtoContract]
    [ProtoInclude(109, typeof(StatLeak))]
    public class Leak
    {
        [ProtoMember(1)]
        public int StepNumber { get; set; }
        [ProtoMember(2)]
        public string Name { get; set; }
        [ProtoMember(3)]
        public string AdviceLink { get; set; }
        [ProtoMember(4)]
        public Advice AdviceLinkTitle { get; set; }
        [ProtoMember(5)]
        public List<Advice> Advices { get; set; }
        [ProtoMember(6)]
        public double BB100 { get; set; }
        [ProtoMember(7)]
        public double Score { get; set; }
        [ProtoMember(8)]
        public double OldBB100 { get; set; }
        [ProtoMember(9)]
        public double OldScore { get; set; }
        [ProtoMember(10)]
        public LeakImportance Importance { get; set; }
        [ProtoMember(11)]
        public LeakSeverity Severity { get; set; }
        [ProtoMember(12)]
        public List<ILeakBusterHand> CachedHands { get; set; }

        /// <summary>
        /// Every reference member starts non-null, so GetFullAdvice can enumerate Advices straight
        /// away. protobuf-net runs this constructor by default before applying stored fields.
        /// </summary>
        public Leak()
        {
            Name = string.Empty;
            AdviceLink = string.Empty;
            AdviceLinkTitle = new Advice();
            Advices = new List<Advice>();
            CachedHands = new List<ILeakBusterHand>();
        }

        public string GetFullAdvice()
        {
            // Joins each advice's GetText with a blank line between them. Two advices "A" and "B"
            // give A, two newlines, B. An empty list yields an empty string.
            return string.Join(Environment.NewLine + Environment.NewLine, 
                Advices.Select(x => x.GetText()));
        }
    }
}
