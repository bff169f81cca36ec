/*
 * Decides whether one hand falls into a cold-call leak category by testing several properties of
 * an ILeakBusterHand together. The hand matches only if it was played from the button, its first
 * raiser position type is one of two listed values, the action facing the player is a raise with
 * or without callers, its hole-card text is in a fixed list of strings fetched from the string
 * table, and the player cold called. The method is static and reads nothing but the hand passed
 * in. It keeps no state between calls, so callers need no setup and no particular call order.
 */
using System;

using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media.Animation;
using System.Runtime.CompilerServices;
using System.Windows.Resources;
using System.Windows.Interop;

using System.Windows.Threading;


using SelvoLio;

using Prism.Events;
using Prism.Modularity;

using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;

using System.Windows.Media.Effects;

using System.Linq.Expressions;

using ReactiveUI;
using Microsoft.Win32;


using static StringLookup.StringTable;

namespace PokerLeakFilters
{
    internal partial class ColdCallLeakFilter
    {
        /// <summary>
        /// Stops the JIT from inlining this method, so it keeps its own frame in call stacks; the
        /// result it returns is unaffected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Boolean MatchesColdCallHand(ILeakBusterHand hand)
        {
            // The five conditions are joined with &&, so evaluation stops at the first false one
            // and later operands are never evaluated. For example, a hand not on the button
            // returns false at once, without building any of the object arrays or calling Lookup.
            // Each IsOneOf call that is reached builds a fresh object array, and the hole-card
            // check runs every Lookup in its list again on each such call. The two position values
            // are written as short literals, so they are boxed as short before IsOneOf compares
            // them with FirstRaiserPositionType. DidColdCall is read last, so it is never read for
            // a hand whose hole cards are not in the list. A null hand throws
            // NullReferenceException at the first property access, before any matching is done.
            return hand.Position == PositionType.Button && CollectionHelpers.CardTextMatcher.IsOneOf(hand.FirstRaiserPositionType, new object[]
            {
                (short)3,
                (short)4
            }) && CollectionHelpers.CardTextMatcher.IsOneOf(hand.PreflopActionFacingPlayer, new object[]
            {
                PreflopActionFacingPlayerType.Raiser,
                PreflopActionFacingPlayerType.RaiserPlusCallers
            }) && CollectionHelpers.CardTextMatcher.IsOneOf(hand.HoleCardString, new object[]
            {
                Lookup(22738),
                Lookup(22748),
                Lookup(22758),
                Lookup(22768),
                Lookup(22778),
                Lookup(22788),
                Lookup(22798),
                Lookup(22808),
                Lookup(23032),
                Lookup(23042),
                Lookup(28270),
                Lookup(28280),
                Lookup(28290),
                Lookup(28300),
                Lookup(28310),
                Lookup(28320),
                Lookup(28330),
                Lookup(28340),
                Lookup(23894),
                Lookup(28350),
                Lookup(28360),
                Lookup(28370),
                Lookup(28380),
                Lookup(28390),
                Lookup(28400),
                Lookup(28410),
                Lookup(28420),
                Lookup(28430),
                Lookup(23002),
                Lookup(23904),
                Lookup(28250),
                Lookup(28440),
                Lookup(28450),
                Lookup(28460),
                Lookup(28470),
                Lookup(28480),
                Lookup(28490),
                Lookup(28500),
                Lookup(28510),
                Lookup(23012),
                Lookup(28800),
                Lookup(28260),
                Lookup(22582),
                Lookup(28520),
                Lookup(28530),
                Lookup(28540),
                Lookup(28550),
                Lookup(28560),
                Lookup(28570),
                Lookup(28580),
                Lookup(23400),
                Lookup(22140),
                Lookup(22220),
                Lookup(28810),
                Lookup(21676),
                Lookup(22572),
                Lookup(28590),
                Lookup(28600),
                Lookup(28610),
                Lookup(28620),
                Lookup(28630),
                Lookup(28640),
                Lookup(23410),
                Lookup(22150),
                Lookup(22230),
                Lookup(22300),
                Lookup(21746),
                Lookup(21666),
                Lookup(29038),
                Lookup(22562),
                Lookup(28650),
                Lookup(28660),
                Lookup(28670),
                Lookup(28680),
                Lookup(28690),
                Lookup(23420),
                Lookup(22160),
                Lookup(22240),
                Lookup(22310),
                Lookup(28820),
                Lookup(21736),
                Lookup(21656),
                Lookup(22922),
                Lookup(22552),
                Lookup(28700),
                Lookup(28710),
                Lookup(28720),
                Lookup(28730),
                Lookup(23430),
                Lookup(22170),
                Lookup(22250),
                Lookup(22320),
                Lookup(28830),
                Lookup(28880),
                Lookup(21726),
                Lookup(21646),
                Lookup(22914),
                Lookup(22542),
                Lookup(28740),
                Lookup(28750),
                Lookup(28760),
                Lookup(23440),
                Lookup(22180),
                Lookup(22260),
                Lookup(22330),
                Lookup(28840),
                Lookup(28890),
                Lookup(28930),
                Lookup(21716),
                Lookup(21636),
                Lookup(22906),
                Lookup(22532),
                Lookup(28770),
                Lookup(28780),
                Lookup(23450),
                Lookup(22190),
                Lookup(22270),
                Lookup(22340),
                Lookup(28850),
                Lookup(28900),
                Lookup(28940),
                Lookup(28970),
                Lookup(21706),
                Lookup(21626),
                Lookup(22898),
                Lookup(22522),
                Lookup(28790),
                Lookup(23460),
                Lookup(22200),
                Lookup(22280),
                Lookup(22350),
                Lookup(28860),
                Lookup(28910),
                Lookup(28950),
                Lookup(28980),
                Lookup(29000),
                Lookup(21696),
                Lookup(21616),
                Lookup(22890),
                Lookup(22512),
                Lookup(23470),
                Lookup(22210),
                Lookup(22290),
                Lookup(22360),
                Lookup(28870),
                Lookup(28920),
                Lookup(28960),
                Lookup(28990),
                Lookup(29010),
                Lookup(29020),
                Lookup(21686),
                Lookup(21606),
                Lookup(22882)
            }) && hand.DidColdCall;
        }
    }
}
