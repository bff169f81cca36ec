using System.Linq;
using System.Runtime.CompilerServices;


namespace PokerLeakFilters
{
    partial class ColdCallLeakFilter
    {
        /// <summary>
        /// NoInlining keeps this method out of callers' bodies when the JIT compiles them, so it
        /// always runs as its own call frame. The same attribute sits on each check in this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsColdCallAgainstEarlyRaise(SelvoLio.ILeakBusterHand a)
        {
            // Any hand this returns true for also passes IsLateColdCallSpot, since CO, raiser
            // codes 3 and 4, HJ or CO facing action and DidColdCall all fall inside that method's
            // wider sets. Keep the two in step if either set changes.
            return a.Position == SelvoLio.PositionType.Cutoff &&
                ((short)a.FirstRaiserPositionType == (short) 3 || (short)a.FirstRaiserPositionType == (short) 4) &&
                (a.PreflopActionFacingPlayer == SelvoLio.PreflopActionFacingPlayerType.HJ ||
                 a.PreflopActionFacingPlayer == SelvoLio.PreflopActionFacingPlayerType.CO) &&
                (a.HoleCardString == StringLookup.StringTable.Lookup(22738) || a.HoleCardString == StringLookup.StringTable.Lookup(22748) || a.HoleCardString == StringLookup.StringTable.Lookup(22758) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(22768) || a.HoleCardString == StringLookup.StringTable.Lookup(22778) || a.HoleCardString == StringLookup.StringTable.Lookup(22788) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(22798) || a.HoleCardString == StringLookup.StringTable.Lookup(22808) || a.HoleCardString == StringLookup.StringTable.Lookup(23032) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(23042) || a.HoleCardString == StringLookup.StringTable.Lookup(28270) || a.HoleCardString == StringLookup.StringTable.Lookup(28280) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28290) || a.HoleCardString == StringLookup.StringTable.Lookup(28300) || a.HoleCardString == StringLookup.StringTable.Lookup(28310) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28320) || a.HoleCardString == StringLookup.StringTable.Lookup(28330) || a.HoleCardString == StringLookup.StringTable.Lookup(28340) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(23894) || a.HoleCardString == StringLookup.StringTable.Lookup(28350) || a.HoleCardString == StringLookup.StringTable.Lookup(28360) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28370) || a.HoleCardString == StringLookup.StringTable.Lookup(28380) || a.HoleCardString == StringLookup.StringTable.Lookup(28390) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28400) || a.HoleCardString == StringLookup.StringTable.Lookup(28410) || a.HoleCardString == StringLookup.StringTable.Lookup(28420) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28430) || a.HoleCardString == StringLookup.StringTable.Lookup(23002) || a.HoleCardString == StringLookup.StringTable.Lookup(23904) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28250) || a.HoleCardString == StringLookup.StringTable.Lookup(28440) || a.HoleCardString == StringLookup.StringTable.Lookup(28450) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28460) || a.HoleCardString == StringLookup.StringTable.Lookup(28470) || a.HoleCardString == StringLookup.StringTable.Lookup(28480) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28490) || a.HoleCardString == StringLookup.StringTable.Lookup(28500) || a.HoleCardString == StringLookup.StringTable.Lookup(28510) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(23012) || a.HoleCardString == StringLookup.StringTable.Lookup(28800) || a.HoleCardString == StringLookup.StringTable.Lookup(28260) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(22582) || a.HoleCardString == StringLookup.StringTable.Lookup(28520) || a.HoleCardString == StringLookup.StringTable.Lookup(28530) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28540) || a.HoleCardString == StringLookup.StringTable.Lookup(28550) || a.HoleCardString == StringLookup.StringTable.Lookup(28560) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28570) || a.HoleCardString == StringLookup.StringTable.Lookup(28580) || a.HoleCardString == StringLookup.StringTable.Lookup(23400) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(22140) || a.HoleCardString == StringLookup.StringTable.Lookup(22220) || a.HoleCardString == StringLookup.StringTable.Lookup(28810) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(21676) || a.HoleCardString == StringLookup.StringTable.Lookup(22572) || a.HoleCardString == StringLookup.StringTable.Lookup(28590) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28600) || a.HoleCardString == StringLookup.StringTable.Lookup(28610) || a.HoleCardString == StringLookup.StringTable.Lookup(28620) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28630) || a.HoleCardString == StringLookup.StringTable.Lookup(28640) || a.HoleCardString == StringLookup.StringTable.Lookup(23410) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(22150) || a.HoleCardString == StringLookup.StringTable.Lookup(22230) || a.HoleCardString == StringLookup.StringTable.Lookup(22300) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(21746) || a.HoleCardString == StringLookup.StringTable.Lookup(21666) || a.HoleCardString == StringLookup.StringTable.Lookup(29038) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(22562) || a.HoleCardString == StringLookup.StringTable.Lookup(28650) || a.HoleCardString == StringLookup.StringTable.Lookup(28660) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28670) || a.HoleCardString == StringLookup.StringTable.Lookup(28680) || a.HoleCardString == StringLookup.StringTable.Lookup(28690) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(23420) || a.HoleCardString == StringLookup.StringTable.Lookup(22160) || a.HoleCardString == StringLookup.StringTable.Lookup(22240) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(22310) || a.HoleCardString == StringLookup.StringTable.Lookup(28820) || a.HoleCardString == StringLookup.StringTable.Lookup(21736) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(21656) || a.HoleCardString == StringLookup.StringTable.Lookup(22922) || a.HoleCardString == StringLookup.StringTable.Lookup(22552) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28700) || a.HoleCardString == StringLookup.StringTable.Lookup(28710) || a.HoleCardString == StringLookup.StringTable.Lookup(28720) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28730) || a.HoleCardString == StringLookup.StringTable.Lookup(23430) || a.HoleCardString == StringLookup.StringTable.Lookup(22170) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(22250) || a.HoleCardString == StringLookup.StringTable.Lookup(22320) || a.HoleCardString == StringLookup.StringTable.Lookup(28830) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28880) || a.HoleCardString == StringLookup.StringTable.Lookup(21726) || a.HoleCardString == StringLookup.StringTable.Lookup(21646) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(22914) || a.HoleCardString == StringLookup.StringTable.Lookup(22542) || a.HoleCardString == StringLookup.StringTable.Lookup(28740) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28750) || a.HoleCardString == StringLookup.StringTable.Lookup(28760) || a.HoleCardString == StringLookup.StringTable.Lookup(23440) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(22180) || a.HoleCardString == StringLookup.StringTable.Lookup(22260) || a.HoleCardString == StringLookup.StringTable.Lookup(22330) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28840) || a.HoleCardString == StringLookup.StringTable.Lookup(28890) || a.HoleCardString == StringLookup.StringTable.Lookup(28930) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(21716) || a.HoleCardString == StringLookup.StringTable.Lookup(21636) || a.HoleCardString == StringLookup.StringTable.Lookup(22906) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(22532) || a.HoleCardString == StringLookup.StringTable.Lookup(28770) || a.HoleCardString == StringLookup.StringTable.Lookup(28780) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(23450) || a.HoleCardString == StringLookup.StringTable.Lookup(22190) || a.HoleCardString == StringLookup.StringTable.Lookup(22270) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(22340) || a.HoleCardString == StringLookup.StringTable.Lookup(28850) || a.HoleCardString == StringLookup.StringTable.Lookup(28900) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28940) || a.HoleCardString == StringLookup.StringTable.Lookup(28970) || a.HoleCardString == StringLookup.StringTable.Lookup(21706) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(21626) || a.HoleCardString == StringLookup.StringTable.Lookup(22898) || a.HoleCardString == StringLookup.StringTable.Lookup(22522) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28790) || a.HoleCardString == StringLookup.StringTable.Lookup(23460) || a.HoleCardString == StringLookup.StringTable.Lookup(22200) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(22280) || a.HoleCardString == StringLookup.StringTable.Lookup(22350) || a.HoleCardString == StringLookup.StringTable.Lookup(28860) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28910) || a.HoleCardString == StringLookup.StringTable.Lookup(28950) || a.HoleCardString == StringLookup.StringTable.Lookup(28980) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(29000) || a.HoleCardString == StringLookup.StringTable.Lookup(21696) || a.HoleCardString == StringLookup.StringTable.Lookup(21616) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(22890) || a.HoleCardString == StringLookup.StringTable.Lookup(22512) || a.HoleCardString == StringLookup.StringTable.Lookup(23470) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(22210) || a.HoleCardString == StringLookup.StringTable.Lookup(22290) || a.HoleCardString == StringLookup.StringTable.Lookup(22360) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28870) || a.HoleCardString == StringLookup.StringTable.Lookup(28920) || a.HoleCardString == StringLookup.StringTable.Lookup(28960) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(28990) || a.HoleCardString == StringLookup.StringTable.Lookup(29010) || a.HoleCardString == StringLookup.StringTable.Lookup(29020) ||
                 a.HoleCardString == StringLookup.StringTable.Lookup(21686) || a.HoleCardString == StringLookup.StringTable.Lookup(21606) || a.HoleCardString == StringLookup.StringTable.Lookup(22882)) && a.DidColdCall;


        }


        /// <summary>
        /// Takes the hand by interface, with no null guard. A null argument throws
        /// NullReferenceException on the first property read. The same holds for the other two
        /// checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsLateColdCallSpot(SelvoLio.ILeakBusterHand a)
        {
            // The raiser codes accepted are 6, 1, 2, 3 and 4 only. Any other value, including 0 or
            // 5, makes the whole expression false, whatever the seat and the call.
            return (a.Position == SelvoLio.PositionType.Cutoff || a.Position == SelvoLio.PositionType.Button)
                && ((short)a.FirstRaiserPositionType == (short) 6 || (short)a.FirstRaiserPositionType == (short) 1 ||
                    (short)a.FirstRaiserPositionType == (short) 2 || (short)a.FirstRaiserPositionType == (short) 3 || (short)a.FirstRaiserPositionType == (short) 4)
                && (a.PreflopActionFacingPlayer == SelvoLio.PreflopActionFacingPlayerType.HJ ||
                     a.PreflopActionFacingPlayer == SelvoLio.PreflopActionFacingPlayerType.CO) 
                && a.DidColdCall;
        }


        /// <summary>
        /// Flags any hand where the player four-bet. There is no seat, raiser or hole-card
        /// condition, so it is independent of the two cold-call checks.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFourBetHand(SelvoLio.ILeakBusterHand a)
        {
            // A hand can be true here and also true for a cold-call check. Nothing here makes a
            // four-bet and a cold call exclude each other.
            return a.DidFourBet;
        }




    }
}
