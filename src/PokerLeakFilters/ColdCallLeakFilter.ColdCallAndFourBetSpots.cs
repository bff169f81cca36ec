/*
 * Supplies three static yes/no tests that sort a preflop hand record (SelvoLio.ILeakBusterHand)
 * into cold-call or four-bet categories for the ColdCallLeakFilter partial class. Each test only
 * reads properties of the hand it is given and returns a bool. None of them writes to the hand,
 * keeps state between calls, or depends on another being called first, so callers may run them in
 * any order or alone. The two cold-call tests are nested. Every hand that passes
 * IsColdCallAgainstEarlyRaise also passes IsLateColdCallSpot, because each of its conditions is a
 * narrower form of the matching condition there.
 */
using System.Linq;
using System.Runtime.CompilerServices;


namespace PokerLeakFilters
{
    partial class ColdCallLeakFilter
    {
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so it stays a
        /// separate call frame. The test passes only when all four conditions hold: the player is
        /// in the Cutoff, the first raiser's position has raw value 3 or 4, the player faces an HJ
        /// or CO action, and the player cold-called. The hole cards must also be one of a fixed
        /// set. Both raiser values also appear in IsLateColdCallSpot's list, so this test is a
        /// stricter subset of that one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsColdCallAgainstEarlyRaise(SelvoLio.ILeakBusterHand hand)
        {
            // The && chain evaluates left to right and stops at the first false. A hand outside
            // the Cutoff is rejected before any StringTable lookup runs, and DidColdCall is read
            // only after a hole-card match is found. FirstRaiserPositionType is compared as a
            // short against bare numbers rather than enum members, so renumbering that enum
            // silently changes which raisers qualify. The hole-card test compares HoleCardString
            // to each looked-up string with C# string ==, which is value equality, and stops at
            // the first match. Adding or removing a hand means editing a key in this list.
            return hand.Position == SelvoLio.PositionType.Cutoff &&
                ((short)hand.FirstRaiserPositionType == (short) 3 || (short)hand.FirstRaiserPositionType == (short) 4) &&
                (hand.PreflopActionFacingPlayer == SelvoLio.PreflopActionFacingPlayerType.HJ ||
                 hand.PreflopActionFacingPlayer == SelvoLio.PreflopActionFacingPlayerType.CO) &&
                (hand.HoleCardString == StringLookup.StringTable.Lookup(22738) || hand.HoleCardString == StringLookup.StringTable.Lookup(22748) || hand.HoleCardString == StringLookup.StringTable.Lookup(22758) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(22768) || hand.HoleCardString == StringLookup.StringTable.Lookup(22778) || hand.HoleCardString == StringLookup.StringTable.Lookup(22788) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(22798) || hand.HoleCardString == StringLookup.StringTable.Lookup(22808) || hand.HoleCardString == StringLookup.StringTable.Lookup(23032) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(23042) || hand.HoleCardString == StringLookup.StringTable.Lookup(28270) || hand.HoleCardString == StringLookup.StringTable.Lookup(28280) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28290) || hand.HoleCardString == StringLookup.StringTable.Lookup(28300) || hand.HoleCardString == StringLookup.StringTable.Lookup(28310) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28320) || hand.HoleCardString == StringLookup.StringTable.Lookup(28330) || hand.HoleCardString == StringLookup.StringTable.Lookup(28340) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(23894) || hand.HoleCardString == StringLookup.StringTable.Lookup(28350) || hand.HoleCardString == StringLookup.StringTable.Lookup(28360) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28370) || hand.HoleCardString == StringLookup.StringTable.Lookup(28380) || hand.HoleCardString == StringLookup.StringTable.Lookup(28390) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28400) || hand.HoleCardString == StringLookup.StringTable.Lookup(28410) || hand.HoleCardString == StringLookup.StringTable.Lookup(28420) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28430) || hand.HoleCardString == StringLookup.StringTable.Lookup(23002) || hand.HoleCardString == StringLookup.StringTable.Lookup(23904) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28250) || hand.HoleCardString == StringLookup.StringTable.Lookup(28440) || hand.HoleCardString == StringLookup.StringTable.Lookup(28450) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28460) || hand.HoleCardString == StringLookup.StringTable.Lookup(28470) || hand.HoleCardString == StringLookup.StringTable.Lookup(28480) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28490) || hand.HoleCardString == StringLookup.StringTable.Lookup(28500) || hand.HoleCardString == StringLookup.StringTable.Lookup(28510) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(23012) || hand.HoleCardString == StringLookup.StringTable.Lookup(28800) || hand.HoleCardString == StringLookup.StringTable.Lookup(28260) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(22582) || hand.HoleCardString == StringLookup.StringTable.Lookup(28520) || hand.HoleCardString == StringLookup.StringTable.Lookup(28530) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28540) || hand.HoleCardString == StringLookup.StringTable.Lookup(28550) || hand.HoleCardString == StringLookup.StringTable.Lookup(28560) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28570) || hand.HoleCardString == StringLookup.StringTable.Lookup(28580) || hand.HoleCardString == StringLookup.StringTable.Lookup(23400) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(22140) || hand.HoleCardString == StringLookup.StringTable.Lookup(22220) || hand.HoleCardString == StringLookup.StringTable.Lookup(28810) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(21676) || hand.HoleCardString == StringLookup.StringTable.Lookup(22572) || hand.HoleCardString == StringLookup.StringTable.Lookup(28590) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28600) || hand.HoleCardString == StringLookup.StringTable.Lookup(28610) || hand.HoleCardString == StringLookup.StringTable.Lookup(28620) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28630) || hand.HoleCardString == StringLookup.StringTable.Lookup(28640) || hand.HoleCardString == StringLookup.StringTable.Lookup(23410) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(22150) || hand.HoleCardString == StringLookup.StringTable.Lookup(22230) || hand.HoleCardString == StringLookup.StringTable.Lookup(22300) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(21746) || hand.HoleCardString == StringLookup.StringTable.Lookup(21666) || hand.HoleCardString == StringLookup.StringTable.Lookup(29038) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(22562) || hand.HoleCardString == StringLookup.StringTable.Lookup(28650) || hand.HoleCardString == StringLookup.StringTable.Lookup(28660) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28670) || hand.HoleCardString == StringLookup.StringTable.Lookup(28680) || hand.HoleCardString == StringLookup.StringTable.Lookup(28690) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(23420) || hand.HoleCardString == StringLookup.StringTable.Lookup(22160) || hand.HoleCardString == StringLookup.StringTable.Lookup(22240) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(22310) || hand.HoleCardString == StringLookup.StringTable.Lookup(28820) || hand.HoleCardString == StringLookup.StringTable.Lookup(21736) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(21656) || hand.HoleCardString == StringLookup.StringTable.Lookup(22922) || hand.HoleCardString == StringLookup.StringTable.Lookup(22552) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28700) || hand.HoleCardString == StringLookup.StringTable.Lookup(28710) || hand.HoleCardString == StringLookup.StringTable.Lookup(28720) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28730) || hand.HoleCardString == StringLookup.StringTable.Lookup(23430) || hand.HoleCardString == StringLookup.StringTable.Lookup(22170) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(22250) || hand.HoleCardString == StringLookup.StringTable.Lookup(22320) || hand.HoleCardString == StringLookup.StringTable.Lookup(28830) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28880) || hand.HoleCardString == StringLookup.StringTable.Lookup(21726) || hand.HoleCardString == StringLookup.StringTable.Lookup(21646) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(22914) || hand.HoleCardString == StringLookup.StringTable.Lookup(22542) || hand.HoleCardString == StringLookup.StringTable.Lookup(28740) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28750) || hand.HoleCardString == StringLookup.StringTable.Lookup(28760) || hand.HoleCardString == StringLookup.StringTable.Lookup(23440) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(22180) || hand.HoleCardString == StringLookup.StringTable.Lookup(22260) || hand.HoleCardString == StringLookup.StringTable.Lookup(22330) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28840) || hand.HoleCardString == StringLookup.StringTable.Lookup(28890) || hand.HoleCardString == StringLookup.StringTable.Lookup(28930) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(21716) || hand.HoleCardString == StringLookup.StringTable.Lookup(21636) || hand.HoleCardString == StringLookup.StringTable.Lookup(22906) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(22532) || hand.HoleCardString == StringLookup.StringTable.Lookup(28770) || hand.HoleCardString == StringLookup.StringTable.Lookup(28780) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(23450) || hand.HoleCardString == StringLookup.StringTable.Lookup(22190) || hand.HoleCardString == StringLookup.StringTable.Lookup(22270) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(22340) || hand.HoleCardString == StringLookup.StringTable.Lookup(28850) || hand.HoleCardString == StringLookup.StringTable.Lookup(28900) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28940) || hand.HoleCardString == StringLookup.StringTable.Lookup(28970) || hand.HoleCardString == StringLookup.StringTable.Lookup(21706) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(21626) || hand.HoleCardString == StringLookup.StringTable.Lookup(22898) || hand.HoleCardString == StringLookup.StringTable.Lookup(22522) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28790) || hand.HoleCardString == StringLookup.StringTable.Lookup(23460) || hand.HoleCardString == StringLookup.StringTable.Lookup(22200) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(22280) || hand.HoleCardString == StringLookup.StringTable.Lookup(22350) || hand.HoleCardString == StringLookup.StringTable.Lookup(28860) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28910) || hand.HoleCardString == StringLookup.StringTable.Lookup(28950) || hand.HoleCardString == StringLookup.StringTable.Lookup(28980) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(29000) || hand.HoleCardString == StringLookup.StringTable.Lookup(21696) || hand.HoleCardString == StringLookup.StringTable.Lookup(21616) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(22890) || hand.HoleCardString == StringLookup.StringTable.Lookup(22512) || hand.HoleCardString == StringLookup.StringTable.Lookup(23470) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(22210) || hand.HoleCardString == StringLookup.StringTable.Lookup(22290) || hand.HoleCardString == StringLookup.StringTable.Lookup(22360) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28870) || hand.HoleCardString == StringLookup.StringTable.Lookup(28920) || hand.HoleCardString == StringLookup.StringTable.Lookup(28960) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(28990) || hand.HoleCardString == StringLookup.StringTable.Lookup(29010) || hand.HoleCardString == StringLookup.StringTable.Lookup(29020) ||
                 hand.HoleCardString == StringLookup.StringTable.Lookup(21686) || hand.HoleCardString == StringLookup.StringTable.Lookup(21606) || hand.HoleCardString == StringLookup.StringTable.Lookup(22882)) && hand.DidColdCall;


        }


        /// <summary>
        /// NoInlining keeps this method as its own call frame, as with the other tests here. This
        /// is the broader cold-call test. It accepts the Cutoff or the Button and five raw
        /// first-raiser values instead of two. It keeps the same HJ/CO facing-action rule and the
        /// DidColdCall requirement. It does not look at hole cards at all, so it makes no
        /// StringTable lookups.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsLateColdCallSpot(SelvoLio.ILeakBusterHand hand)
        {
            // Worked example: a hand on the Button with FirstRaiserPositionType equal to 2, facing
            // CO, with DidColdCall true, returns true. The same hand with a raiser value of 0 or 5
            // fails the second clause and returns false without DidColdCall being read. A Cutoff
            // hand with raiser 3, facing HJ, that cold-called also returns true. That hand passes
            // here whether or not its hole cards are in IsColdCallAgainstEarlyRaise's list. The
            // raiser values are compared as raw shorts, so this list is tied to the enum's
            // numbering.
            return (hand.Position == SelvoLio.PositionType.Cutoff || hand.Position == SelvoLio.PositionType.Button)
                && ((short)hand.FirstRaiserPositionType == (short) 6 || (short)hand.FirstRaiserPositionType == (short) 1 ||
                    (short)hand.FirstRaiserPositionType == (short) 2 || (short)hand.FirstRaiserPositionType == (short) 3 || (short)hand.FirstRaiserPositionType == (short) 4)
                && (hand.PreflopActionFacingPlayer == SelvoLio.PreflopActionFacingPlayerType.HJ ||
                     hand.PreflopActionFacingPlayer == SelvoLio.PreflopActionFacingPlayerType.CO) 
                && hand.DidColdCall;
        }


        /// <summary>
        /// NoInlining keeps this method as its own call frame, as with the two cold-call tests.
        /// Unlike those tests, this one applies no position, first-raiser, facing-action or
        /// hole-card filter. Any hand whose record reports a four-bet qualifies, from any seat.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFourBetHand(SelvoLio.ILeakBusterHand hand)
        {
            // The result is exactly the hand's DidFourBet value. Whatever rule decides that flag
            // lives in the ILeakBusterHand implementation, not here. Any change to which hands
            // count as four-bets must therefore be made where that property is computed.
            return hand.DidFourBet;
        }




    }
}
