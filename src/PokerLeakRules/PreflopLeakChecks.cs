/*
 * Answers per-spot lookups and flags one preflop pattern. Three static dictionaries, keyed by
 * PostflopAnalysisStepSpot, back GetAdvice, GetExplanation and FindSummary. Each lookup reads its
 * own dictionary and returns a different fallback on a miss: an empty array, an empty string, or
 * null. IsFourBetLeak works separately: it checks a hand's hole-card text against a fixed list of
 * strings and also tests the hand's four-bet and all-in values.
 */
using LeakBuster;
using LeakBuster.Models;
using SelvoLio;
using System.Collections.Generic;
using System.Linq;
using HandFiltering;

namespace PokerLeakRules
{
    partial class PreflopLeakChecks
    {
        /// <summary>
        /// Per-spot table of hand predicates read by GetAdvice; GetAdvice hands out the stored
        /// array itself, so every caller asking for the same spot shares that one array instance.
        /// </summary>
        private static readonly Dictionary<PostflopAnalysisStepSpot, HandPredicate[]> AdviceBySpot;

		/// <summary>
		/// Returns the predicate array stored for the spot, or a new zero-length array when the
		/// spot has no entry, so callers can loop over the result without a null check. NoInlining
		/// tells the JIT to keep this method as its own call rather than merge it into callers.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static HandPredicate[] GetAdvice(PostflopAnalysisStepSpot spot)
        {
            // On a hit, the array is the reference held in AdviceBySpot, so changing an element
            // here changes what later GetAdvice calls return for that spot.
            if (AdviceBySpot.TryGetValue(spot, out var advice))
            {
                return advice;
            }

            // A fresh empty array on each miss, so no shared state can be altered through it.
            return new HandPredicate[0];
        }
        
        /// <summary>
        /// Per-spot explanation text read by GetExplanation.
        /// </summary>
        private static readonly Dictionary<PostflopAnalysisStepSpot, string> ExplanationBySpot;

		/// <summary>
		/// Looks up the explanation for the spot and falls back to string.Empty, never null, so
		/// callers can use the result directly as text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetExplanation(PostflopAnalysisStepSpot spot)
        {
            if (ExplanationBySpot.TryGetValue(spot, out var explanation))
            {
                return explanation;
            }

            // The miss result differs from FindSummary, which returns null for an unknown spot.
            return string.Empty;
        }
        
		/// <summary>
		/// Per-spot summary text read by FindSummary; kept separate from ExplanationBySpot, so a
		/// spot can have one without the other.
		/// </summary>
		private static readonly Dictionary<PostflopAnalysisStepSpot, string> SummaryBySpot;

		/// <summary>
		/// Returns the stored summary, or null when the spot has no entry. Callers must tell the
		/// null case apart from a real value, unlike with GetExplanation.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string FindSummary(PostflopAnalysisStepSpot spot)
        {
            if (SummaryBySpot.TryGetValue(spot, out var summary))
            {
                return summary;
            }

            // Null rather than an empty string, so a missing summary and an empty one remain
            // distinguishable.
            return null;
        }

		/// <summary>
		/// True only when three conditions hold together: the hole-card text passes
		/// CardTextMatcher.IsOneOf against the list built below, hand.DidFourBet is true, and
		/// StreetWentAllInAsInt is not 1. A null hand throws on the first property read.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool IsFourBetLeak(ILeakBusterHand hand)
        {
            // Read once and passed to the matcher as-is, with no trimming or case change here.
            var holeCards = hand.HoleCardString;
            // The list is rebuilt on each call: one StringTable.Lookup per entry, in the order
            // written. Its content therefore depends on the table at call time. Adding or removing
            // entries changes which hole-card strings can pass the first condition.
            var holeCardRanges = new string[]{
                StringLookup.StringTable.Lookup(29030), StringLookup.StringTable.Lookup(29038), StringLookup.StringTable.Lookup(22922), StringLookup.StringTable.Lookup(22914),
                StringLookup.StringTable.Lookup(22906), StringLookup.StringTable.Lookup(22898), StringLookup.StringTable.Lookup(22890), StringLookup.StringTable.Lookup(22882),
                StringLookup.StringTable.Lookup(23874), StringLookup.StringTable.Lookup(22728), StringLookup.StringTable.Lookup(22738), StringLookup.StringTable.Lookup(22748),
                StringLookup.StringTable.Lookup(22758), StringLookup.StringTable.Lookup(22768), StringLookup.StringTable.Lookup(22778), StringLookup.StringTable.Lookup(22788),
                StringLookup.StringTable.Lookup(22798), StringLookup.StringTable.Lookup(22808), StringLookup.StringTable.Lookup(23022), StringLookup.StringTable.Lookup(23032),
                StringLookup.StringTable.Lookup(23042), StringLookup.StringTable.Lookup(28270), StringLookup.StringTable.Lookup(28280), StringLookup.StringTable.Lookup(28290),
                StringLookup.StringTable.Lookup(28300), StringLookup.StringTable.Lookup(28310), StringLookup.StringTable.Lookup(28320), StringLookup.StringTable.Lookup(28330),
                StringLookup.StringTable.Lookup(28340), StringLookup.StringTable.Lookup(23894), StringLookup.StringTable.Lookup(28350), StringLookup.StringTable.Lookup(28360),
                StringLookup.StringTable.Lookup(28370), StringLookup.StringTable.Lookup(28380), StringLookup.StringTable.Lookup(28390), StringLookup.StringTable.Lookup(28400),
                StringLookup.StringTable.Lookup(28410), StringLookup.StringTable.Lookup(28420), StringLookup.StringTable.Lookup(28430), StringLookup.StringTable.Lookup(28250),
                StringLookup.StringTable.Lookup(28440), StringLookup.StringTable.Lookup(28450), StringLookup.StringTable.Lookup(28460), StringLookup.StringTable.Lookup(28470),
                StringLookup.StringTable.Lookup(28480), StringLookup.StringTable.Lookup(28490), StringLookup.StringTable.Lookup(28500), StringLookup.StringTable.Lookup(28510),
                StringLookup.StringTable.Lookup(22582), StringLookup.StringTable.Lookup(28520), StringLookup.StringTable.Lookup(28530), StringLookup.StringTable.Lookup(28540),
                StringLookup.StringTable.Lookup(28550), StringLookup.StringTable.Lookup(28560), StringLookup.StringTable.Lookup(28570), StringLookup.StringTable.Lookup(28580),
                StringLookup.StringTable.Lookup(22572), StringLookup.StringTable.Lookup(28590), StringLookup.StringTable.Lookup(28600), StringLookup.StringTable.Lookup(28610),
                StringLookup.StringTable.Lookup(28620), StringLookup.StringTable.Lookup(28630), StringLookup.StringTable.Lookup(28640), StringLookup.StringTable.Lookup(22562),
                StringLookup.StringTable.Lookup(28650), StringLookup.StringTable.Lookup(28660), StringLookup.StringTable.Lookup(28670), StringLookup.StringTable.Lookup(28680),
                StringLookup.StringTable.Lookup(28690), StringLookup.StringTable.Lookup(22552), StringLookup.StringTable.Lookup(28700), StringLookup.StringTable.Lookup(28710),
                StringLookup.StringTable.Lookup(28720), StringLookup.StringTable.Lookup(28730), StringLookup.StringTable.Lookup(22542), StringLookup.StringTable.Lookup(28740),
                StringLookup.StringTable.Lookup(28750), StringLookup.StringTable.Lookup(28760), StringLookup.StringTable.Lookup(22532), StringLookup.StringTable.Lookup(28770),
                StringLookup.StringTable.Lookup(28780), StringLookup.StringTable.Lookup(22522), StringLookup.StringTable.Lookup(28790), StringLookup.StringTable.Lookup(22512),
                StringLookup.StringTable.Lookup(23854), StringLookup.StringTable.Lookup(23390), StringLookup.StringTable.Lookup(23400), StringLookup.StringTable.Lookup(23410),
                StringLookup.StringTable.Lookup(23420), StringLookup.StringTable.Lookup(23430), StringLookup.StringTable.Lookup(23440), StringLookup.StringTable.Lookup(23450),
                StringLookup.StringTable.Lookup(23460), StringLookup.StringTable.Lookup(23470), StringLookup.StringTable.Lookup(22992), StringLookup.StringTable.Lookup(23002),
                StringLookup.StringTable.Lookup(23012), StringLookup.StringTable.Lookup(22140), StringLookup.StringTable.Lookup(22150), StringLookup.StringTable.Lookup(22160),
                StringLookup.StringTable.Lookup(22170), StringLookup.StringTable.Lookup(22180), StringLookup.StringTable.Lookup(22190), StringLookup.StringTable.Lookup(22200),
                StringLookup.StringTable.Lookup(22210), StringLookup.StringTable.Lookup(23904), StringLookup.StringTable.Lookup(28800), StringLookup.StringTable.Lookup(22220),
                StringLookup.StringTable.Lookup(22230), StringLookup.StringTable.Lookup(22240), StringLookup.StringTable.Lookup(22250), StringLookup.StringTable.Lookup(22260),
                StringLookup.StringTable.Lookup(22270), StringLookup.StringTable.Lookup(22280), StringLookup.StringTable.Lookup(22290), StringLookup.StringTable.Lookup(28260),
                StringLookup.StringTable.Lookup(28810), StringLookup.StringTable.Lookup(22300), StringLookup.StringTable.Lookup(22310), StringLookup.StringTable.Lookup(22320),
                StringLookup.StringTable.Lookup(22330), StringLookup.StringTable.Lookup(22340), StringLookup.StringTable.Lookup(22350), StringLookup.StringTable.Lookup(22360),
                StringLookup.StringTable.Lookup(21676), StringLookup.StringTable.Lookup(21746), StringLookup.StringTable.Lookup(28820), StringLookup.StringTable.Lookup(28830),
                StringLookup.StringTable.Lookup(28840), StringLookup.StringTable.Lookup(28850), StringLookup.StringTable.Lookup(28860), StringLookup.StringTable.Lookup(28870),
                StringLookup.StringTable.Lookup(21666), StringLookup.StringTable.Lookup(21736), StringLookup.StringTable.Lookup(28880), StringLookup.StringTable.Lookup(28890),
                StringLookup.StringTable.Lookup(28900), StringLookup.StringTable.Lookup(28910), StringLookup.StringTable.Lookup(28920), StringLookup.StringTable.Lookup(21656),
                StringLookup.StringTable.Lookup(21726), StringLookup.StringTable.Lookup(28930), StringLookup.StringTable.Lookup(28940), StringLookup.StringTable.Lookup(28950),
                StringLookup.StringTable.Lookup(28960), StringLookup.StringTable.Lookup(21646), StringLookup.StringTable.Lookup(21716), StringLookup.StringTable.Lookup(28970),
                StringLookup.StringTable.Lookup(28980), StringLookup.StringTable.Lookup(28990), StringLookup.StringTable.Lookup(21636), StringLookup.StringTable.Lookup(21706),
                StringLookup.StringTable.Lookup(29000), StringLookup.StringTable.Lookup(29010), StringLookup.StringTable.Lookup(21626), StringLookup.StringTable.Lookup(21696),
                StringLookup.StringTable.Lookup(29020), StringLookup.StringTable.Lookup(21616), StringLookup.StringTable.Lookup(21686), StringLookup.StringTable.Lookup(21606)};
            // The && chain short-circuits left to right, so DidFourBet and StreetWentAllInAsInt
            // are read only when the card match succeeds. Example: a matched hand with DidFourBet
            // true and StreetWentAllInAsInt 0 returns true. The same hand with
            // StreetWentAllInAsInt 1 returns false. Any other value, such as 2, still returns
            // true, because only 1 is excluded.
            return CollectionHelpers.CardTextMatcher.IsOneOf(holeCards, holeCardRanges) && hand.DidFourBet && !(hand.StreetWentAllInAsInt == 1);
        }
    }
}
