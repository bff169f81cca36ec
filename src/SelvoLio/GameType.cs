/*
 * Lists game variants, each with a Description attribute from System.ComponentModel that holds its
 * display text. The specific variants combine a limit (NL, PL or FL), a game family and a table
 * speed. AllGames, AllHoldem, AllOmaha, AllOmahaHi and AllOmahaHiLo are broad categories, going by
 * their description text.
 */
using System.ComponentModel;

namespace SelvoLio
{
    public enum GameType
    {
        /// <summary>
        /// At -1, this catch-all sits outside the range of the specific variants, which starts at
        /// 0.
        /// </summary>
        [Description("GameType_AllGames")]
        AllGames = -1,

        [Description("NL Holdem")]
        HoldemNL = 0,
        [Description("PL Holdem")]
        HoldemPL = 1,
        [Description("FL Holdem")]
        HoldemFL = 2,

        /// <summary>
        /// From here on no values are explicit, so each member is one more than the previous one:
        /// OmahaNL is 3 and AllOmahaHiLo ends at 32. Inserting a member shifts every number after
        /// it.
        /// </summary>
        [Description("NL Omaha")]
        OmahaNL,
        [Description("PL Omaha")]
        OmahaPL,
        [Description("FL Omaha")]
        OmahaFL,

        [Description("NL Holdem Rush")]
        HoldemNLRush,
        [Description("PL Holdem Rush")]
        HoldemPLRush,
        [Description("FL Holdem Rush")]
        HoldemFLRush ,

        [Description("NL Omaha Rush")]
        OmahaNLRush,
        [Description("PL Omaha Rush")]
        OmahaPLRush,
        [Description("FL Omaha Rush")]
        OmahaFLRush,

        [Description("NL Holdem CAP")]
        HoldemNLCAP,

        [Description("NL Omaha H/L")]
        OmahaHiLoNL,
        [Description("PL Omaha H/L")]
        OmahaHiLoPL,
        [Description("FL Omaha H/L")]
        OmahaHiLoFL,

        [Description("NL Omaha H/L Rush")]
        OmahaHiLoNLRush,
        [Description("PL Omaha H/L Rush")]
        OmahaHiLoPLRush,
        [Description("FL Omaha H/L Rush")]
        OmahaHiLoFLRush,

        /// <summary>
        /// OmahaPLCAP is 19; AllHoldem and AllOmaha follow at 20 and 21, between the specific
        /// games.
        /// </summary>
        [Description("PL Omaha CAP")]
        OmahaPLCAP,

        [Description("Holdem")]
        AllHoldem,
        [Description("Omaha")]
        AllOmaha,

        [Description("NL Holdem Fast")]
        HoldemNLFast,
        [Description("PL Holdem Fast")]
        HoldemPLFast,
        [Description("FL Holdem Fast")]
        HoldemFLFast,

        [Description("NL Omaha Fast")]
        OmahaNLFast,
        [Description("PL Omaha Fast")]
        OmahaPLFast,
        [Description("FL Omaha Fast")]
        OmahaFLFast,
        /// <summary>
        /// The Hi/Lo Fast group runs PL (28), FL (29), then NL (30), so numeric order here does not
        /// follow the NL-first order used elsewhere.
        /// </summary>
        [Description("PL Omaha H/L Fast")]
        OmahaHiLoPLFast,
        [Description("FL Omaha H/L Fast")]
        OmahaHiLoFLFast,
        [Description("NL Omaha H/L Fast")]
        OmahaHiLoNLFast,
        /// <summary>
        /// AllOmahaHi (31) and AllOmahaHiLo (32) close the list as broad Omaha categories.
        /// </summary>
        [Description("Omaha Hi")]
        AllOmahaHi,
        [Description("Omaha H/L")]
        AllOmahaHiLo
    }
}
