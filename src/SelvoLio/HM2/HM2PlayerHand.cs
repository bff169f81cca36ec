/*
 * Turns up to five card values into thirteen rank flags, one per residue of the value modulo 13,
 * and scores overlapping five-rank windows of those flags, with the last window wrapping from the
 * top residues back to residue 1. ScoreStraightPotential sets the flags and keeps four tallies,
 * returning the one that a selector string picks. ScoreStraightDraws calls it first to learn the
 * highest window holding three or more flags, then scores only the two-flag windows above that
 * one. Both read the turn and river values only when street is 2 or 3. The remaining members
 * format the blinds, read board cards with 255 for any card not yet present, and abbreviate the
 * position and preflop action values.
 */
using SelvoLio.HM2;

namespace SelvoLio.HM2
{
    internal partial class HM2PlayerHand : IHM2PlayerHand
    {
        /// <summary>
        /// This scores two-flag windows the same way the potential scorer does, but with each flag
        /// shifted one window lower, so p here plays the role of s there. It returns m or o as
        /// chosen by selector, 0 for a negative first card or a weak straight potential, and -1 for an
        /// unknown selector.
        /// </summary>
        private int ScoreStraightDraws(int flopCard1, int flopCard2, int flopCard3, int turnCard, int riverCard, int street, string selector)
        {
            // m and o are the only tallies this method can return, and both start at 0 on every
            // call. The other thirteen locals are rank flags. Residue 1 of a card value modulo 13
            // sets p, 2 sets r, 3 sets s, and t, x, y, z, bb, cc, dd, ee, ff and gg follow for 4
            // through 13. A flag is only ever set to 1 and never cleared, so two cards of one
            // residue count once in any window sum.
            int m = 0;
            int o = 0;
            int p = 0;
            int r = 0;
            int s = 0;
            int t = 0;
            int x = 0;
            int y = 0;
            int z = 0;
            int bb = 0;
            int cc = 0;
            int dd = 0;
            int ee = 0;
            int ff = 0;
            int gg = 0;

            // A negative first card ends the call with 0 before the potential scorer runs and
            // before the selector is read, so even an unknown selector gets 0 here rather than -1.
            if (flopCard1 < 0)
            {
                return 0;
            }

            // This selector string makes the potential scorer return its r tally. That tally is
            // the number of the highest window holding three or more flags: 5 for residues 1 to 5,
            // rising to 14 for the wrapped window, or 0 if no window qualifies. The same cards and
            // street are passed on, so both methods build identical flags.
            int highestWindow = ScoreStraightPotential(flopCard1, flopCard2, flopCard3, turnCard, riverCard, street, "Sk9SJPnfqmyTc95lin.ZcZcbD3SuaViV3ROJba");

            // Scoring goes on only when highestWindow is at least 6. A three-flag run only in the
            // lowest window, or no such run at all, gives 0 for either selector. Example: flop
            // residues 1, 2 and 3 fill just the window of residues 1 to 5, so r is 5 and 0 is
            // returned. Residues 2, 3 and 4 also fill the window of residues 2 to 6, so r is 6 and
            // scoring goes on.
            if (highestWindow <= 5)
            {
                return 0;
            }

            // Each card's value modulo 13 picks one flag. A residue of 0 matches no case and sets
            // nothing. So does the negative residue of a negative value, since the C# % operator
            // keeps the sign of the dividend.
            switch (flopCard1 % 13)
            {
                case 1:
                    p = 1;
                    break;
                case 2:
                    r = 1;
                    break;
                case 3:
                    s = 1;
                    break;
                case 4:
                    t = 1;
                    break;
                case 5:
                    x = 1;
                    break;
                case 6:
                    y = 1;
                    break;
                case 7:
                    z = 1;
                    break;
                case 8:
                    bb = 1;
                    break;
                case 9:
                    cc = 1;
                    break;
                case 10:
                    dd = 1;
                    break;
                case 11:
                    ee = 1;
                    break;
                case 12:
                    ff = 1;
                    break;
                case 13:
                    gg = 1;
                    break;
            }


            // The second flop card uses the same mapping. A rank already set by the first card
            // leaves its flag at 1, so a paired board adds nothing to any window count.
            switch (flopCard2 % 13)
            {
                case 1:
                    p = 1;
                    break;
                case 2:
                    r = 1;
                    break;
                case 3:
                    s = 1;
                    break;
                case 4:
                    t = 1;
                    break;
                case 5:
                    x = 1;
                    break;
                case 6:
                    y = 1;
                    break;
                case 7:
                    z = 1;
                    break;
                case 8:
                    bb = 1;
                    break;
                case 9:
                    cc = 1;
                    break;
                case 10:
                    dd = 1;
                    break;
                case 11:
                    ee = 1;
                    break;
                case 12:
                    ff = 1;
                    break;
                case 13:
                    gg = 1;
                    break;
            }

            // The third flop card is read on every street; only the turn and river depend on the
            // street value.
            switch (flopCard3 % 13)
            {
                case 1:
                    p = 1;
                    break;
                case 2:
                    r = 1;
                    break;
                case 3:
                    s = 1;
                    break;
                case 4:
                    t = 1;
                    break;
                case 5:
                    x = 1;
                    break;
                case 6:
                    y = 1;
                    break;
                case 7:
                    z = 1;
                    break;
                case 8:
                    bb = 1;
                    break;
                case 9:
                    cc = 1;
                    break;
                case 10:
                    dd = 1;
                    break;
                case 11:
                    ee = 1;
                    break;
                case 12:
                    ff = 1;
                    break;
                case 13:
                    gg = 1;
                    break;
            }

            // As in the potential scorer, turnCard and riverCard count only when street is 2 or 3.
            if (street == 2 || street == 3)
            {
                // Even on streets 2 and 3, a negative turn or river value sets no flag, because
                // its residue matches no case, so the counts stay as the flop made them.
                switch (turnCard % 13)
                {
                    case 1:
                        p = 1;
                        break;
                    case 2:
                        r = 1;
                        break;
                    case 3:
                        s = 1;
                        break;
                    case 4:
                        t = 1;
                        break;
                    case 5:
                        x = 1;
                        break;
                    case 6:
                        y = 1;
                        break;
                    case 7:
                        z = 1;
                        break;
                    case 8:
                        bb = 1;
                        break;
                    case 9:
                        cc = 1;
                        break;
                    case 10:
                        dd = 1;
                        break;
                    case 11:
                        ee = 1;
                        break;
                    case 12:
                        ff = 1;
                        break;
                    case 13:
                        gg = 1;
                        break;
                }
                // The river is read in the same branch as the turn, so a street of 2 reads both
                // values just as a street of 3 does.
                switch (riverCard % 13)
                {
                    case 1:
                        p = 1;
                        break;
                    case 2:
                        r = 1;
                        break;
                    case 3:
                        s = 1;
                        break;
                    case 4:
                        t = 1;
                        break;
                    case 5:
                        x = 1;
                        break;
                    case 6:
                        y = 1;
                        break;
                    case 7:
                        z = 1;
                        break;
                    case 8:
                        bb = 1;
                        break;
                    case 9:
                        cc = 1;
                        break;
                    case 10:
                        dd = 1;
                        break;
                    case 11:
                        ee = 1;
                        break;
                    case 12:
                        ff = 1;
                        break;
                    case 13:
                        gg = 1;
                        break;
                }
            }



            if (highestWindow < 6)
            {
                if (r + s + t + x + y == 2)
                {
                    if (r > 0 && s > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (r > 0 && t > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (r > 0 && x > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (r > 0 && y > 0)
                    {
                        o += 3;
                    }
                    else if (s > 0 && t > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (s > 0 && x > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (s > 0 && y > 0)
                    {
                        o += 2;
                    }
                    else if (t > 0 && x > 0)
                    {
                        o += 2;
                    }
                    else if (t > 0 && y > 0)
                    {
                        o += 2;
                    }
                    else if (x > 0 && y > 0)
                    {
                        o += 2;
                    }
                }


            }

            // Each block below tests one five-rank window and runs only while its guard number is
            // above highestWindow. The guard number is the number the potential scorer gives that
            // same window, so windows at or below the highest three-flag window are never scored
            // here. This block covers residues 3 to 7, held in s, t, x, y and z, and runs only
            // when highestWindow is 6.
            if (highestWindow < 7)
            {
                // A sum of 2 means exactly two ranks of the window are present, and the else-if
                // chain finds which pair. Take the window's ranks in order as first to fifth.
                // First with second, third or fourth adds 2 to o and 1 to m. First with fifth adds
                // 3 to o. Second with third or fourth adds 1 to o and 1 to m. Any other pair adds
                // 2 to o. A window with one flag, or with three or more, adds nothing.
                if (s + t + x + y + z == 2)
                {
                    // Example: flop residues 2, 3 and 4 give highestWindow 6 and set r, s and t.
                    // Here s and t are the first and second ranks, so this branch adds 2 to o and
                    // 1 to m. The next window holds only t and later windows hold none, so m ends
                    // at 1 and o at 2.
                    if (s > 0 && t > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (s > 0 && x > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (s > 0 && y > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (s > 0 && z > 0)
                    {
                        // s and z are this window's ends, and that pair scores 3 for o and nothing
                        // for m.
                        o += 3;
                    }
                    else if (t > 0 && x > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (t > 0 && y > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (t > 0 && z > 0)
                    {
                        o += 2;
                    }
                    else if (x > 0 && y > 0)
                    {
                        o += 2;
                    }
                    else if (x > 0 && z > 0)
                    {
                        o += 2;
                    }
                    else if (y > 0 && z > 0)
                    {
                        o += 2;
                    }
                }


            }

            // This block covers residues 4 to 8 in t, x, y, z and bb and runs when highestWindow
            // is 6 or 7. A window can therefore be scored even when it shares four ranks with the
            // highest three-flag window.
            if (highestWindow < 8)
            {
                if (t + x + y + z + bb == 2)
                {
                    if (t > 0 && x > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (t > 0 && y > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (t > 0 && z > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (t > 0 && bb > 0)
                    {
                        o += 3;
                    }
                    else if (x > 0 && y > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (x > 0 && z > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (x > 0 && bb > 0)
                    {
                        o += 2;
                    }
                    else if (y > 0 && z > 0)
                    {
                        o += 2;
                    }
                    else if (y > 0 && bb > 0)
                    {
                        o += 2;
                    }
                    else if (z > 0 && bb > 0)
                    {
                        o += 2;
                    }
                }
            }

            // This block covers residues 5 to 9 in x, y, z, bb and cc and runs for highestWindow
            // from 6 to 8. Windows are scored independently, so one call can add to m and o from
            // several windows, as long as each holds exactly two flags.
            if (highestWindow < 9)
            {
                if (x + y + z + bb + cc == 2)
                {
                    if (x > 0 && y > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (x > 0 && z > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (x > 0 && bb > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (x > 0 && cc > 0)
                    {
                        o += 3;
                    }
                    else if (y > 0 && z > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (y > 0 && bb > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (y > 0 && cc > 0)
                    {
                        o += 2;
                    }
                    else if (z > 0 && bb > 0)
                    {
                        o += 2;
                    }
                    else if (z > 0 && cc > 0)
                    {
                        o += 2;
                    }
                    else if (bb > 0 && cc > 0)
                    {
                        o += 2;
                    }
                }
            }

            // This block covers residues 6 to 10 in y, z, bb, cc and dd and runs for highestWindow
            // from 6 to 9.
            if (highestWindow < 10)
            {
                if (y + z + bb + cc + dd == 2)
                {
                    if (y > 0 && z > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (y > 0 && bb > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (y > 0 && cc > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (y > 0 && dd > 0)
                    {
                        // y and dd are this window's first and fifth ranks, so they score 3 for o
                        // with no m, following the same ends rule as every other window here.
                        o += 3;
                    }
                    else if (z > 0 && bb > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (z > 0 && cc > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (z > 0 && dd > 0)
                    {
                        o += 2;
                    }
                    else if (bb > 0 && cc > 0)
                    {
                        o += 2;
                    }
                    else if (bb > 0 && dd > 0)
                    {
                        o += 2;
                    }
                    else if (cc > 0 && dd > 0)
                    {
                        o += 2;
                    }
                }
            }

            // This block covers residues 7 to 11 in z, bb, cc, dd and ee and runs for
            // highestWindow from 6 to 10.
            if (highestWindow < 11)
            {
                // Example: flop residues 6, 7 and 8 fill the windows the potential scorer numbers
                // 8, 9 and 10, so highestWindow is 10 and this is the first block to run. It holds
                // z and bb as first and second ranks, adding 2 to o and 1 to m. Later windows hold
                // at most one flag, so m ends at 1 and o at 2.
                if (z + bb + cc + dd + ee == 2)
                {
                    if (z > 0 && bb > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (z > 0 && cc > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (z > 0 && dd > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (z > 0 && ee > 0)
                    {
                        o += 3;
                    }
                    else if (bb > 0 && cc > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (bb > 0 && dd > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (bb > 0 && ee > 0)
                    {
                        o += 2;
                    }
                    else if (cc > 0 && dd > 0)
                    {
                        o += 2;
                    }
                    else if (cc > 0 && ee > 0)
                    {
                        o += 2;
                    }
                    else if (dd > 0 && ee > 0)
                    {
                        o += 2;
                    }
                }
            }

            // This block covers residues 8 to 12 in bb, cc, dd, ee and ff and runs for
            // highestWindow from 6 to 11.
            if (highestWindow < 12)
            {
                if (bb + cc + dd + ee + ff == 2)
                {
                    if (bb > 0 && cc > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (bb > 0 && dd > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (bb > 0 && ee > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (bb > 0 && ff > 0)
                    {
                        o += 3;
                    }
                    else if (cc > 0 && dd > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (cc > 0 && ee > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (cc > 0 && ff > 0)
                    {
                        o += 2;
                    }
                    else if (dd > 0 && ee > 0)
                    {
                        o += 2;
                    }
                    else if (dd > 0 && ff > 0)
                    {
                        o += 2;
                    }
                    else if (ee > 0 && ff > 0)
                    {
                        o += 2;
                    }
                }
            }

            // This block covers residues 9 to 13 in cc, dd, ee, ff and gg and runs for
            // highestWindow from 6 to 12.
            if (highestWindow < 13)
            {
                if (cc + dd + ee + ff + gg == 2)
                {
                    if (cc > 0 && dd > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (cc > 0 && ee > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (cc > 0 && ff > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (cc > 0 && gg > 0)
                    {
                        o += 3;
                    }
                    else if (dd > 0 && ee > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (dd > 0 && ff > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (dd > 0 && gg > 0)
                    {
                        o += 2;
                    }
                    else if (ee > 0 && ff > 0)
                    {
                        o += 2;
                    }
                    else if (ee > 0 && gg > 0)
                    {
                        o += 2;
                    }
                    else if (ff > 0 && gg > 0)
                    {
                        o += 2;
                    }
                }
            }

            // The last window wraps: it takes residues 10 to 13 in dd, ee, ff and gg, then residue
            // 1 in p as its fifth rank. It runs for any highestWindow below 14. When highestWindow
            // is 14, no block runs at all and both m and o come back as 0.
            if (highestWindow < 14)
            {
                if (dd + ee + ff + gg + p == 2)
                {
                    if (dd > 0 && ee > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (dd > 0 && ff > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (dd > 0 && gg > 0)
                    {
                        o += 2;
                        m += 1;
                    }
                    else if (dd > 0 && p > 0)
                    {
                        // dd and p are this window's ends, so residues 10 and 1 together score 3
                        // for o, as the lowest and highest ranks of the other windows do.
                        o += 3;
                    }
                    else if (ee > 0 && ff > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (ee > 0 && gg > 0)
                    {
                        o += 1;
                        m += 1;
                    }
                    else if (ee > 0 && p > 0)
                    {
                        o += 2;
                    }
                    else if (ff > 0 && gg > 0)
                    {
                        o += 2;
                    }
                    else if (ff > 0 && p > 0)
                    {
                        o += 2;
                    }
                    else if (gg > 0 && p > 0)
                    {
                        o += 2;
                    }
                }
            }


            // Only m and o can be read out here. The selector strings that make the potential
            // scorer return p or r match neither test and fall through to -1.
            if (selector == "Sk9SJPnfqmyTc95lin.J4HO97z1JBYSAaz2QO1")
            {
                return m;
            }

            if (selector == "Sk9SJPnfqmyTc95lin.QsodR9abGwhCLpE204M")
            {
                return o;
            }
            // -1 is reached only after all scoring has run, so the earlier returns of 0 take
            // priority over an unknown selector.
            return -1;
        }

        /// <summary>
        /// This method scores the ranks of up to five cards against ten five-rank windows. The
        /// window order runs from s..z up to ff..s, with the last one wrapping round. It keeps four
        /// tallies, m, o, p and r, and returns the one chosen by selector.
        /// </summary>
        private int ScoreStraightPotential(int flopCard1, int flopCard2, int flopCard3, int turnCard, int riverCard, int street, string selector)
        {
            // m, o, p and r are the four tallies; each starts at 0, and only one of them leaves
            // the method. The thirteen flags s, t, x, y, z, bb, cc, dd, ee, ff, gg, hh and ii
            // stand for residues 1 to 13 of a card value modulo 13, in that order.
            int m = 0;
            int o = 0;
            int p = 0;
            int r = 0;
            int s = 0;
            int t = 0;
            int x = 0;
            int y = 0;
            int z = 0;
            int bb = 0;
            int cc = 0;
            int dd = 0;
            int ee = 0;
            int ff = 0;
            int gg = 0;
            int hh = 0;
            int ii = 0;

            // A negative first card returns 0 before any flag is set, for every selector,
            // including an unknown one.
            if (flopCard1 < 0)
            {
                return 0;
            }

            // Flags are only set to 1, so a rank seen on two cards counts once. Residue 0, or the
            // negative residue of a negative value, matches no case and sets no flag.
            switch (flopCard1 % 13)
            {
                case 1:
                    s = 1;
                    break;
                case 2:
                    t = 1;
                    break;
                case 3:
                    x = 1;
                    break;
                case 4:
                    y = 1;
                    break;
                case 5:
                    z = 1;
                    break;
                case 6:
                    bb = 1;
                    break;
                case 7:
                    cc = 1;
                    break;
                case 8:
                    dd = 1;
                    break;
                case 9:
                    ee = 1;
                    break;
                case 10:
                    ff = 1;
                    break;
                case 11:
                    gg = 1;
                    break;
                case 12:
                    hh = 1;
                    break;
                case 13:
                    ii = 1;
                    break;
            }


            // The second flop card follows the same mapping. With a paired flop, both cards land
            // on one flag, so only two flags are set in all.
            switch (flopCard2 % 13)
            {
                case 1:
                    s = 1;
                    break;
                case 2:
                    t = 1;
                    break;
                case 3:
                    x = 1;
                    break;
                case 4:
                    y = 1;
                    break;
                case 5:
                    z = 1;
                    break;
                case 6:
                    bb = 1;
                    break;
                case 7:
                    cc = 1;
                    break;
                case 8:
                    dd = 1;
                    break;
                case 9:
                    ee = 1;
                    break;
                case 10:
                    ff = 1;
                    break;
                case 11:
                    gg = 1;
                    break;
                case 12:
                    hh = 1;
                    break;
                case 13:
                    ii = 1;
                    break;
            }

            // The third flop card is read whatever the street, so a street outside 2 and 3 still
            // gives the flags of all three flop cards.
            switch (flopCard3 % 13)
            {
                case 1:
                    s = 1;
                    break;
                case 2:
                    t = 1;
                    break;
                case 3:
                    x = 1;
                    break;
                case 4:
                    y = 1;
                    break;
                case 5:
                    z = 1;
                    break;
                case 6:
                    bb = 1;
                    break;
                case 7:
                    cc = 1;
                    break;
                case 8:
                    dd = 1;
                    break;
                case 9:
                    ee = 1;
                    break;
                case 10:
                    ff = 1;
                    break;
                case 11:
                    gg = 1;
                    break;
                case 12:
                    hh = 1;
                    break;
                case 13:
                    ii = 1;
                    break;
            }

            // turnCard and riverCard join the flags only when street is 2 or 3. Otherwise only the
            // three flop cards are scored, so the same five inputs can score differently by street.
            if (street == 2 || street == 3)
            {
                // A negative turn or river value sets no flag even on streets 2 and 3, since its
                // residue matches no case.
                switch (turnCard % 13)
                {
                    case 1:
                        s = 1;
                        break;
                    case 2:
                        t = 1;
                        break;
                    case 3:
                        x = 1;
                        break;
                    case 4:
                        y = 1;
                        break;
                    case 5:
                        z = 1;
                        break;
                    case 6:
                        bb = 1;
                        break;
                    case 7:
                        cc = 1;
                        break;
                    case 8:
                        dd = 1;
                        break;
                    case 9:
                        ee = 1;
                        break;
                    case 10:
                        ff = 1;
                        break;
                    case 11:
                        gg = 1;
                        break;
                    case 12:
                        hh = 1;
                        break;
                    case 13:
                        ii = 1;
                        break;
                }
                switch (riverCard % 13)
                {
                    case 1:
                        s = 1;
                        break;
                    case 2:
                        t = 1;
                        break;
                    case 3:
                        x = 1;
                        break;
                    case 4:
                        y = 1;
                        break;
                    case 5:
                        z = 1;
                        break;
                    case 6:
                        bb = 1;
                        break;
                    case 7:
                        cc = 1;
                        break;
                    case 8:
                        dd = 1;
                        break;
                    case 9:
                        ee = 1;
                        break;
                    case 10:
                        ff = 1;
                        break;
                    case 11:
                        gg = 1;
                        break;
                    case 12:
                        hh = 1;
                        break;
                    case 13:
                        ii = 1;
                        break;
                }
            }




            // p scores every window by how many of its five flags are set: 1 for three, 4 for
            // four, 10 for five, and nothing for fewer. The three tests per window are exclusive,
            // so each window adds at most once. With only the flop read, no window can hold more
            // than three flags, so the 4 and 10 steps need street 2 or 3.
            if ((s + t + x + y + z) == 3)
            {
                p += 1;
            }
            if ((s + t + x + y + z) == 4)
            {
                p += 4;
            }
            if ((s + t + x + y + z) == 5)
            {
                p += 10;
            }

            // The windows step up one residue at a time: this one covers residues 2 to 6, the next
            // 3 to 7, and so on up to 9 to 13.
            if ((t + x + y + z + bb) == 3)
            {
                p += 1;
            }
            if ((t + x + y + z + bb) == 4)
            {
                p += 4;
            }
            if ((t + x + y + z + bb) == 5)
            {
                p += 10;
            }

            // This window covers residues 3 to 7. Because windows overlap, one run can count
            // several times. Flop residues 3, 4 and 5 fill the windows of residues 1 to 5, 2 to 6
            // and 3 to 7, giving p a total of 3.
            if ((x + y + z + bb + cc) == 3)
            {
                p += 1;
            }
            if ((x + y + z + bb + cc) == 4)
            {
                p += 4;
            }
            if ((x + y + z + bb + cc) == 5)
            {
                p += 10;
            }

            // This window covers residues 4 to 8. A five-card run of residues 4 to 8 adds 10 here.
            // The two neighbouring windows hold four of its ranks and add 4 each, and the two
            // beyond them hold three and add 1 each, so p reaches 10 + 4 + 4 + 1 + 1 = 20.
            if ((y + z + bb + cc + dd) == 3)
            {
                p += 1;
            }
            if ((y + z + bb + cc + dd) == 4)
            {
                p += 4;
            }
            if ((y + z + bb + cc + dd) == 5)
            {
                p += 10;
            }

            // This window covers residues 5 to 9.
            if ((z + bb + cc + dd + ee) == 3)
            {
                p += 1;
            }
            if ((z + bb + cc + dd + ee) == 4)
            {
                p += 4;
            }
            if ((z + bb + cc + dd + ee) == 5)
            {
                p += 10;
            }

            // This window covers residues 6 to 10.
            if ((bb + cc + dd + ee + ff) == 3)
            {
                p += 1;
            }
            if ((bb + cc + dd + ee + ff) == 4)
            {
                p += 4;
            }
            if ((bb + cc + dd + ee + ff) == 5)
            {
                p += 10;
            }

            // This window covers residues 7 to 11.
            if ((cc + dd + ee + ff + gg) == 3)
            {
                p += 1;
            }
            if ((cc + dd + ee + ff + gg) == 4)
            {
                p += 4;
            }
            if ((cc + dd + ee + ff + gg) == 5)
            {
                p += 10;
            }

            // This window covers residues 8 to 12.
            if ((dd + ee + ff + gg + hh) == 3)
            {
                p += 1;
            }
            if ((dd + ee + ff + gg + hh) == 4)
            {
                p += 4;
            }
            if ((dd + ee + ff + gg + hh) == 5)
            {
                p += 10;
            }

            // This window covers residues 9 to 13, the highest window that does not wrap.
            if ((ee + ff + gg + hh + ii) == 3)
            {
                p += 1;
            }
            if ((ee + ff + gg + hh + ii) == 4)
            {
                p += 4;
            }
            if ((ee + ff + gg + hh + ii) == 5)
            {
                p += 10;
            }

            // The tenth window wraps from residues 10 to 13 back to residue 1 in s, so a top run
            // joined by residue 1 scores here too. Flop residues 11, 12 and 1 fill only this
            // window and give p 1. Residues 1, 2 and 3 leave only s here and score nothing in this
            // window.
            if ((ff + gg + hh + ii + s) == 3)
            {
                p += 1;
            }
            if ((ff + gg + hh + ii + s) == 4)
            {
                p += 4;
            }
            if ((ff + gg + hh + ii + s) == 5)
            {
                p += 10;
            }

            // r records the number of the highest window holding three or more flags, from 5 for
            // residues 1 to 5 up to 14 for the wrapped window. Each test also needs r to be below
            // its own number, and the tests run from low to high, so r only rises and ends on the
            // last window to qualify. With no such window, r stays 0. The draw scorer reads this
            // value.
            if ((t + x + y + z + s) >= 3 && 5 > r)
            {
                r = 5;
            }



            // o and m score windows with exactly two flags. Exactly two and three-or-more are
            // exclusive, so one window feeds either r or o and m, never both. The first window is
            // scored apart from the rest: a pair that includes s adds 3 to o, any other pair adds
            // 2, and m is never touched here.
            if ((s + t + x + y + z) == 2)
            {
                // Example: flop residues 1, 4 and 9 put s and y in this window and nothing else,
                // so the s and y branch adds 3 to o. Flop residues 1, 2 and 3 fill the window with
                // three flags, so this block is skipped.
                if (s > 0 && t > 0)
                {
                    o += 3;
                }
                else if (s > 0 && x > 0)
                {
                    o += 3;
                }
                else if (s > 0 && y > 0)
                {
                    o += 3;
                }
                else if (s > 0 && z > 0)
                {
                    o += 3;
                }


                else if (t > 0 && x > 0)
                {
                    o += 2;
                }
                else if (t > 0 && y > 0)
                {
                    o += 2;
                }
                else if (t > 0 && z > 0)
                {
                    o += 2;
                }
                else if (x > 0 && y > 0)
                {
                    o += 2;
                }
                else if (x > 0 && z > 0)
                {
                    o += 2;
                }
                else if (y > 0 && z > 0)
                {
                    o += 2;
                }
            }


            // From the second window on, pairs score by position in the window. The lowest rank
            // paired with the second, third or fourth gives o 2 and m 1, and the lowest with the
            // highest gives o 3. The second rank with the third or fourth gives o 1 and m 1, and
            // every remaining pair gives o 2. This window covers residues 2 to 6 and sets r to 6.
            if ((t + x + y + z + bb) >= 3 && 6 > r)
            {
                r = 6;
            }
            // Example: flop residues 2, 3 and 9 set t, x and ee. The first window holds t and x
            // and adds 2 to o. This window holds the same pair as its first two ranks and adds 2
            // to o and 1 to m. No later window holds two flags, so o ends at 4 and m at 1, with p
            // and r at 0.
            if ((t + x + y + z + bb) == 2)
            {
                if (t > 0 && x > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (t > 0 && y > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (t > 0 && z > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (t > 0 && bb > 0)
                {
                    // t and bb are the ends of this window, the one pair that scores 3 for o
                    // without any m.
                    o += 3;

                }
                else if (x > 0 && y > 0)
                {
                    o += 1;
                    m += 1;
                }
                else if (x > 0 && z > 0)
                {
                    o += 1;
                    m += 1;

                }
                else if (x > 0 && bb > 0)
                {
                    o += 2;

                }
                else if (y > 0 && z > 0)
                {
                    o += 2;

                }
                else if (y > 0 && bb > 0)
                {
                    o += 2;

                }
                else if (z > 0 && bb > 0)
                {
                    o += 2;

                }
            }

            // Residues 3 to 7 set r to 7 when three or more are present. Example: flop residues 2,
            // 3 and 4 fill the windows numbered 5 and 6 but leave only two flags in this one, so r
            // stays at 6.
            if ((x + y + z + bb + cc) >= 3 && 7 > r)
            {
                r = 7;
            }
            // Continuing that example, x and y are this window's first and second ranks, so o
            // gains 2 and m gains 1. No later window holds two flags, so the call ends with m at
            // 1, o at 2, p at 2 and r at 6.
            if ((x + y + z + bb + cc) == 2)
            {
                if (x > 0 && y > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (x > 0 && z > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (x > 0 && bb > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (x > 0 && cc > 0)
                {
                    o += 3;

                }
                else if (y > 0 && z > 0)
                {
                    o += 1;
                    m += 1;
                }
                else if (y > 0 && bb > 0)
                {
                    o += 1;
                    m += 1;

                }
                else if (y > 0 && cc > 0)
                {
                    o += 2;

                }
                else if (z > 0 && bb > 0)
                {
                    o += 2;

                }
                else if (z > 0 && cc > 0)
                {
                    o += 2;

                }
                else if (bb > 0 && cc > 0)
                {
                    o += 2;

                }
            }

            // Residues 4 to 8 form the window numbered 8 for r.
            if ((y + z + bb + cc + dd) >= 3 && 8 > r)
            {
                r = 8;
            }
            if ((y + z + bb + cc + dd) == 2)
            {
                if (y > 0 && z > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (y > 0 && bb > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (y > 0 && cc > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (y > 0 && dd > 0)
                {
                    o += 3;

                }
                else if (z > 0 && bb > 0)
                {
                    o += 1;
                    m += 1;
                }
                else if (z > 0 && cc > 0)
                {
                    o += 1;
                    m += 1;

                }
                else if (z > 0 && dd > 0)
                {
                    o += 2;

                }
                else if (bb > 0 && cc > 0)
                {
                    o += 2;

                }
                else if (bb > 0 && dd > 0)
                {
                    o += 2;

                }
                else if (cc > 0 && dd > 0)
                {
                    o += 2;

                }
            }

            // Residues 5 to 9 form the window numbered 9 for r.
            if ((z + bb + cc + dd + ee) >= 3 && 9 > r)
            {
                r = 9;
            }
            if ((z + bb + cc + dd + ee) == 2)
            {
                if (z > 0 && bb > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (z > 0 && cc > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (z > 0 && dd > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (z > 0 && ee > 0)
                {
                    o += 3;

                }
                else if (bb > 0 && cc > 0)
                {
                    o += 1;
                    m += 1;
                }
                else if (bb > 0 && dd > 0)
                {
                    o += 1;
                    m += 1;

                }
                else if (bb > 0 && ee > 0)
                {
                    o += 2;

                }
                else if (cc > 0 && dd > 0)
                {
                    o += 2;

                }
                else if (cc > 0 && ee > 0)
                {
                    o += 2;

                }
                else if (dd > 0 && ee > 0)
                {
                    o += 2;

                }
            }

            // Residues 6 to 10 form the window numbered 10 for r.
            if ((bb + cc + dd + ee + ff) >= 3 && 10 > r)
            {
                r = 10;
            }
            if ((bb + cc + dd + ee + ff) == 2)
            {
                if (bb > 0 && cc > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (bb > 0 && dd > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (bb > 0 && ee > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (bb > 0 && ff > 0)
                {
                    o += 3;

                }
                else if (cc > 0 && dd > 0)
                {
                    o += 1;
                    m += 1;
                }
                else if (cc > 0 && ee > 0)
                {
                    o += 1;
                    m += 1;

                }
                else if (cc > 0 && ff > 0)
                {
                    o += 2;

                }
                else if (dd > 0 && ee > 0)
                {
                    o += 2;

                }
                else if (dd > 0 && ff > 0)
                {
                    o += 2;

                }
                else if (ee > 0 && ff > 0)
                {
                    o += 2;

                }
            }

            // Residues 7 to 11 form the window numbered 11 for r.
            if ((cc + dd + ee + ff + gg) >= 3 && 11 > r)
            {
                r = 11;
            }
            if ((cc + dd + ee + ff + gg) == 2)
            {
                if (cc > 0 && dd > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (cc > 0 && ee > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (cc > 0 && ff > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (cc > 0 && gg > 0)
                {
                    o += 3;

                }
                else if (dd > 0 && ee > 0)
                {
                    o += 1;
                    m += 1;
                }
                else if (dd > 0 && ff > 0)
                {
                    o += 1;
                    m += 1;

                }
                else if (dd > 0 && gg > 0)
                {
                    o += 2;

                }
                else if (ee > 0 && ff > 0)
                {
                    o += 2;

                }
                else if (ee > 0 && gg > 0)
                {
                    o += 2;

                }
                else if (ff > 0 && gg > 0)
                {
                    o += 2;

                }
            }

            // Residues 8 to 12 form the window numbered 12 for r.
            if ((dd + ee + ff + gg + hh) >= 3 && 12 > r)
            {
                r = 12;
            }
            if ((dd + ee + ff + gg + hh) == 2)
            {
                if (dd > 0 && ee > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (dd > 0 && ff > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (dd > 0 && gg > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (dd > 0 && hh > 0)
                {
                    o += 3;

                }
                else if (ee > 0 && ff > 0)
                {
                    o += 1;
                    m += 1;
                }
                else if (ee > 0 && gg > 0)
                {
                    o += 1;
                    m += 1;

                }
                else if (ee > 0 && hh > 0)
                {
                    o += 2;

                }
                else if (ff > 0 && gg > 0)
                {
                    o += 2;

                }
                else if (ff > 0 && hh > 0)
                {
                    o += 2;

                }
                else if (gg > 0 && hh > 0)
                {
                    o += 2;

                }
            }
            // Residues 9 to 13 form the window numbered 13 for r.
            if ((ee + ff + gg + hh + ii) >= 3 && 13 > r)
            {
                r = 13;
            }
            if ((ee + ff + gg + hh + ii) == 2)
            {
                if (ee > 0 && ff > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (ee > 0 && gg > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (ee > 0 && hh > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (ee > 0 && ii > 0)
                {
                    o += 3;

                }
                else if (ff > 0 && gg > 0)
                {
                    o += 1;
                    m += 1;
                }
                else if (ff > 0 && hh > 0)
                {
                    o += 1;
                    m += 1;

                }
                else if (ff > 0 && ii > 0)
                {
                    o += 2;

                }
                else if (gg > 0 && hh > 0)
                {
                    o += 2;

                }
                else if (gg > 0 && ii > 0)
                {
                    o += 2;

                }
                else if (hh > 0 && ii > 0)
                {
                    o += 2;

                }
            }

            // The wrapped window of residues 10 to 13 and 1 sets r to 14, the largest value r can
            // take. At that value the draw scorer scores no window.
            if ((ff + gg + hh + ii + s) >= 3 && 14 > r)
            {
                r = 14;
            }
            // In the pair table, s takes the fifth place. So ff with s is this window's end pair
            // and adds 3 to o, while gg, hh or ii with s each add 2.
            if ((ff + gg + hh + ii + s) == 2)
            {
                if (ff > 0 && gg > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (ff > 0 && hh > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (ff > 0 && ii > 0)
                {
                    o += 2;
                    m += 1;
                }
                else if (ff > 0 && s > 0)
                {
                    o += 3;

                }
                else if (gg > 0 && hh > 0)
                {
                    o += 1;
                    m += 1;
                }
                else if (gg > 0 && ii > 0)
                {
                    o += 1;
                    m += 1;

                }
                else if (gg > 0 && s > 0)
                {
                    o += 2;

                }
                else if (hh > 0 && ii > 0)
                {
                    o += 2;

                }
                else if (hh > 0 && s > 0)
                {
                    o += 2;

                }
                else if (ii > 0 && s > 0)
                {
                    o += 2;

                }
            }

            // The selector picks which single tally is returned, so every other tally computed
            // in this call is thrown away. A selector that matches none of the four strings
            // returns -1, which callers must tell apart from a real score of 0.
            if (selector == "Sk9SJPnfqmyTc95lin.J4HO97z1JBYSAaz2QO1")
            {
                return m;
            }

            if (selector == "Sk9SJPnfqmyTc95lin.QsodR9abGwhCLpE204M")
            {
                return o;
            }

            if (selector == "Sk9SJPnfqmyTc95lin.Till61Ki9W7XairFsQV")
            {
                return p;
            }

            if (selector == "Sk9SJPnfqmyTc95lin.ZcZcbD3SuaViV3ROJba")
            {
                // This is the selector the draw scorer passes, so its highestWindow is exactly
                // this r.
                return r;
            }

            // This value is reached only when selector matches none of them.
            return -1;
        }

        /// <summary>
        /// Joins the small blind, the big blind and, only when it is above zero, the ante with
        /// slashes. Example: with blinds printing as 1 and 2, no ante gives 1/2, and an ante
        /// printing as 0.5 gives 1/2/0.5.
        /// </summary>
        public string Blinds
        {
            get
            {
                // new decimal() is zero, so a zero or negative ante leaves the string with two
                // parts.
                return this.HandSmallBlindSize.ToString() + "/" + this.HandBigBlindSize.ToString() + ((new decimal()) < this.HandAnteSize ? "/" + this.HandAnteSize.ToString() : "");
            }
        }

        /// <summary>
        /// The three flop accessors share one guard: while the board holds fewer than three cards,
        /// each returns 255 instead of indexing. So a board of one or two entries yields 255 even
        /// for the entries that exist.
        /// </summary>
        public byte BoardCard1
        {
            get
            {
                if (boardCards.Length < 3)
                {
                    return 255;
                }
                // Index 0 is read only once three entries exist, so a shorter array returns 255
                // here instead of throwing.
                return (byte)boardCards[0];
            }
        }

        public byte BoardCard2
        {
            get
            {
                if (boardCards.Length < 3)
                {
                    return 255;
                }
                return (byte)boardCards[1];
            }
        }

        public byte BoardCard3
        {
            get
            {
                if (boardCards.Length < 3)
                {
                    return 255;
                }
                return (byte)boardCards[2];
            }
        }

        /// <summary>
        /// The turn accessor needs a fourth entry. With exactly three board cards it returns 255,
        /// while the flop accessors give real values.
        /// </summary>
        public byte BoardCard4
        {
            get
            {
                if (boardCards.Length < 4)
                {
                    return 255;
                }
                return (byte)boardCards[3];
            }
        }

        /// <summary>
        /// The river accessor needs five entries; entries past the fifth are never read by any of
        /// these accessors.
        /// </summary>
        public byte BoardCard5
        {
            get
            {
                if (boardCards.Length < 5)
                {
                    return 255;
                }
                return (byte)boardCards[4];
            }
        }

        /// <summary>
        /// Maps six Position values to short labels. Any other value falls through the switch and
        /// returns an empty string.
        /// </summary>
        public string GetPositionAbbreviation()
        {
            switch (this.Position)
            {
                case PositionType.EarlyPosition: return "UTG";
                case PositionType.MiddlePosition: return "MP";
                case PositionType.Cutoff: return "CO";
                case PositionType.Button: return "Btn";
                case PositionType.SmallBlind: return "SB";
                case PositionType.BigBlind: return "BB";
            }
            return string.Empty;
        }

        /// <summary>
        /// None returns an empty string, just as a value without a case does, so an empty result
        /// does not tell the two apart.
        /// </summary>
        public string GetPreflopActionAbbreviation()
        {
            switch (this.PreflopActionFacingPlayer)
            {
                case PreflopActionFacingPlayerType.None: return string.Empty;
                case PreflopActionFacingPlayerType.Open: return "FO";
                case PreflopActionFacingPlayerType.ColdCall: return "CC";
                case PreflopActionFacingPlayerType.Iso: return "Iso";
                case PreflopActionFacingPlayerType.Threebet: return "3B";
                case PreflopActionFacingPlayerType.Squeeze: return "Sq";
                case PreflopActionFacingPlayerType.Fourbet: return "4B";
            }
            return string.Empty;
        }
    }
}
