/*
 * Maps a hand's short string to one of 169 fixed records of five integers: a position from 1 to
 * 169, an offset, and three values named vsPair, vsSuited and vsOffsuit. The static constructor
 * builds the whole table once, before any member of the type is first used. It is the only place
 * rows are created, because the instance constructor is private. From is the single entry point:
 * it calls ToShortString on a Cards value and returns the shared record stored under that string.
 * Records are never changed after construction, so every caller sees the same values for the same
 * key.
 */
using System;
using System.Collections.Generic;
using HoldemHand;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Each instance is one read-only row of the lookup table. The fields are written only in the
    /// private constructor and the getters only read them, so a row keeps its table values for the
    /// life of the process. Two calls to From that produce the same short string return the very
    /// same object, so comparing results by reference gives the same answer as comparing their
    /// keys.
    /// </summary>
    public class EVCardsOffset
    {
        /// <summary>
        /// Position of the row, from 1 for AA to 169 for 32s, following the order the entries are
        /// written in. Rows 1 to 91 are the 13 pairs and 78 unpaired keys without a suffix, and
        /// rows 92 to 169 are the 78 keys ending in 's'. Nothing checks that this number matches
        /// the entry's place, so inserting a row means renumbering every row after it by hand.
        /// </summary>
        private int index;

        /// <summary>
        /// Starts at 0 for AA and grows by a fixed step per row: 507 up to KK (6591 = 13 × 507),
        /// then 416 up to AKs (6591 + 78 × 416 = 39039), then 832 to the end (39039 + 77 × 832 =
        /// 103103 for 32s). The value is stored rather than computed, so editing one row does not
        /// shift the offsets of the rows after it.
        /// </summary>
        private int offset;

        /// <summary>
        /// Grows by 3 per row from AA (0) up to KK (39), by 2 from there up to AKs (39 + 78 × 2 =
        /// 195), and by 4 after that. For example, AQs = 195 + 4 = 199, and 32s = 195 + 77 × 4 =
        /// 503.
        /// </summary>
        private int vsPair;

        /// <summary>
        /// Grows by 2 per row from AA (0) all the way to AKs (91 rows in, 91 × 2 = 182), then by 3
        /// to the end, so 32s = 182 + 77 × 3 = 413. Unlike the other three table values, its step
        /// does not change at KK, so it has only two step sizes instead of three.
        /// </summary>
        private int vsSuited;

        /// <summary>
        /// Grows by 4 per row from AA (0) up to KK (52), by 3 from there up to AKs (52 + 78 × 3 =
        /// 286), and by 7 after that. For example, AQs = 286 + 7 = 293, and 32s = 286 + 77 × 7 =
        /// 825.
        /// </summary>
        private int vsOffsuit;

        /// <summary>
        /// Shared by every caller and filled only by the static constructor; no member of the type
        /// adds, removes or replaces entries afterwards. It uses the default string comparer, so a
        /// key matches only on exact, case-sensitive characters.
        /// </summary>
        private static Dictionary<string, EVCardsOffset> offsets;

        /// <summary>
        /// Read-only access to the row position; there is no setter, so the number written in the
        /// static table is the one every caller sees.
        /// </summary>
        public int Index
        {
            // NoInlining makes the JIT emit a real call for this getter instead of copying its
            // body into callers. The same attribute is on every method, accessor and constructor
            // of the type, so none of them is inlined.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.index;
            }
        }

        /// <summary>
        /// Returns the stored offset as written in the table; it is not derived from Index at read
        /// time, so the two can only disagree if a table row is edited inconsistently.
        /// </summary>
        public int Offset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.offset;
            }
        }

        /// <summary>
        /// Returns the row's vsOffsuit value unchanged; its step per row is 4, then 3, then 7, as
        /// described on the field.
        /// </summary>
        public int VsOffsuit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.vsOffsuit;
            }
        }

        /// <summary>
        /// Returns the row's vsPair value unchanged; its step per row is 3, then 2, then 4, as
        /// described on the field.
        /// </summary>
        public int VsPair
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.vsPair;
            }
        }

        /// <summary>
        /// Returns the row's vsSuited value unchanged; its step per row is 2, then 3, with only one
        /// change point at AKs.
        /// </summary>
        public int VsSuited
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.vsSuited;
            }
        }

        /// <summary>
        /// Runs once, before the first access to any member of the type, and the runtime makes
        /// other threads wait until it finishes, so From never sees a half-filled table. If
        /// anything here throws, for example on a repeated key, the type becomes unusable: every
        /// later access raises TypeInitializationException instead of returning a row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static EVCardsOffset()
        {
            // The collection initializer calls Add for each pair, and Add throws on a key that is
            // already present, so each of the 169 keys must appear exactly once. Keys put the
            // higher rank first and use 'T' for ten. Rows are grouped by first rank from A down to
            // 2: the pair, then each lower second rank (A3 before A2). After 22, all 's' keys
            // follow in the same order. Each value equals the previous row's value plus a step
            // that changes only at KK and at AKs. For example, KQ offset = 6591 + 416 = 7007, and
            // AQs offset = 39039 + 832 = 39871.
            offsets = new Dictionary<string, EVCardsOffset>
            {
                {
                    "AA",
                    new EVCardsOffset(1,
                    0,
                    0,
                    0,
                    0)
                },
                {
                    "AK",
                    new EVCardsOffset(2,
                    507,
                    3,
                    2,
                    4)
                },
                {
                    "AQ",
                    new EVCardsOffset(3,
                    1014,
                    6,
                    4,
                    8)
                },
                {
                    "AJ",
                    new EVCardsOffset(4,
                    1521,
                    9,
                    6,
                    12)
                },
                {
                    "AT",
                    new EVCardsOffset(5,
                    2028,
                    12,
                    8,
                    16)
                },
                {
                    "A9",
                    new EVCardsOffset(6,
                    2535,
                    15,
                    10,
                    20)
                },
                {
                    "A8",
                    new EVCardsOffset(7,
                    3042,
                    18,
                    12,
                    24)
                },
                {
                    "A7",
                    new EVCardsOffset(8,
                    3549,
                    21,
                    14,
                    28)
                },
                {
                    "A6",
                    new EVCardsOffset(9,
                    4056,
                    24,
                    16,
                    32)
                },
                {
                    "A5",
                    new EVCardsOffset(10,
                    4563,
                    27,
                    18,
                    36)
                },
                {
                    "A4",
                    new EVCardsOffset(11,
                    5070,
                    30,
                    20,
                    40)
                },
                {
                    "A3",
                    new EVCardsOffset(12,
                    5577,
                    33,
                    22,
                    44)
                },
                {
                    "A2",
                    new EVCardsOffset(13,
                    6084,
                    36,
                    24,
                    48)
                },
                {
                    "KK",
                    new EVCardsOffset(14,
                    6591,
                    39,
                    26,
                    52)
                },
                {
                    "KQ",
                    new EVCardsOffset(15,
                    7007,
                    41,
                    28,
                    55)
                },
                {
                    "KJ",
                    new EVCardsOffset(16,
                    7423,
                    43,
                    30,
                    58)
                },
                {
                    "KT",
                    new EVCardsOffset(17,
                    7839,
                    45,
                    32,
                    61)
                },
                {
                    "K9",
                    new EVCardsOffset(18,
                    8255,
                    47,
                    34,
                    64)
                },
                {
                    "K8",
                    new EVCardsOffset(19,
                    8671,
                    49,
                    36,
                    67)
                },
                {
                    "K7",
                    new EVCardsOffset(20,
                    9087,
                    51,
                    38,
                    70)
                },
                {
                    "K6",
                    new EVCardsOffset(21,
                    9503,
                    53,
                    40,
                    73)
                },
                {
                    "K5",
                    new EVCardsOffset(22,
                    9919,
                    55,
                    42,
                    76)
                },
                {
                    "K4",
                    new EVCardsOffset(23,
                    10335,
                    57,
                    44,
                    79)
                },
                {
                    "K3",
                    new EVCardsOffset(24,
                    10751,
                    59,
                    46,
                    82)
                },
                {
                    "K2",
                    new EVCardsOffset(25,
                    11167,
                    61,
                    48,
                    85)
                },
                {
                    "QQ",
                    new EVCardsOffset(26,
                    11583,
                    63,
                    50,
                    88)
                },
                {
                    "QJ",
                    new EVCardsOffset(27,
                    11999,
                    65,
                    52,
                    91)
                },
                {
                    "QT",
                    new EVCardsOffset(28,
                    12415,
                    67,
                    54,
                    94)
                },
                {
                    "Q9",
                    new EVCardsOffset(29,
                    12831,
                    69,
                    56,
                    97)
                },
                {
                    "Q8",
                    new EVCardsOffset(30,
                    13247,
                    71,
                    58,
                    100)
                },
                {
                    "Q7",
                    new EVCardsOffset(31,
                    13663,
                    73,
                    60,
                    103)
                },
                {
                    "Q6",
                    new EVCardsOffset(32,
                    14079,
                    75,
                    62,
                    106)
                },
                {
                    "Q5",
                    new EVCardsOffset(33,
                    14495,
                    77,
                    64,
                    109)
                },
                {
                    "Q4",
                    new EVCardsOffset(34,
                    14911,
                    79,
                    66,
                    112)
                },
                {
                    "Q3",
                    new EVCardsOffset(35,
                    15327,
                    81,
                    68,
                    115)
                },
                {
                    "Q2",
                    new EVCardsOffset(36,
                    15743,
                    83,
                    70,
                    118)
                },
                {
                    "JJ",
                    new EVCardsOffset(37,
                    16159,
                    85,
                    72,
                    121)
                },
                {
                    "JT",
                    new EVCardsOffset(38,
                    16575,
                    87,
                    74,
                    124)
                },
                {
                    "J9",
                    new EVCardsOffset(39,
                    16991,
                    89,
                    76,
                    127)
                },
                {
                    "J8",
                    new EVCardsOffset(40,
                    17407,
                    91,
                    78,
                    130)
                },
                {
                    "J7",
                    new EVCardsOffset(41,
                    17823,
                    93,
                    80,
                    133)
                },
                {
                    "J6",
                    new EVCardsOffset(42,
                    18239,
                    95,
                    82,
                    136)
                },
                {
                    "J5",
                    new EVCardsOffset(43,
                    18655,
                    97,
                    84,
                    139)
                },
                {
                    "J4",
                    new EVCardsOffset(44,
                    19071,
                    99,
                    86,
                    142)
                },
                {
                    "J3",
                    new EVCardsOffset(45,
                    19487,
                    101,
                    88,
                    145)
                },
                {
                    "J2",
                    new EVCardsOffset(46,
                    19903,
                    103,
                    90,
                    148)
                },
                {
                    "TT",
                    new EVCardsOffset(47,
                    20319,
                    105,
                    92,
                    151)
                },
                {
                    "T9",
                    new EVCardsOffset(48,
                    20735,
                    107,
                    94,
                    154)
                },
                {
                    "T8",
                    new EVCardsOffset(49,
                    21151,
                    109,
                    96,
                    157)
                },
                {
                    "T7",
                    new EVCardsOffset(50,
                    21567,
                    111,
                    98,
                    160)
                },
                {
                    "T6",
                    new EVCardsOffset(51,
                    21983,
                    113,
                    100,
                    163)
                },
                {
                    "T5",
                    new EVCardsOffset(52,
                    22399,
                    115,
                    102,
                    166)
                },
                {
                    "T4",
                    new EVCardsOffset(53,
                    22815,
                    117,
                    104,
                    169)
                },
                {
                    "T3",
                    new EVCardsOffset(54,
                    23231,
                    119,
                    106,
                    172)
                },
                {
                    "T2",
                    new EVCardsOffset(55,
                    23647,
                    121,
                    108,
                    175)
                },
                {
                    "99",
                    new EVCardsOffset(56,
                    24063,
                    123,
                    110,
                    178)
                },
                {
                    "98",
                    new EVCardsOffset(57,
                    24479,
                    125,
                    112,
                    181)
                },
                {
                    "97",
                    new EVCardsOffset(58,
                    24895,
                    127,
                    114,
                    184)
                },
                {
                    "96",
                    new EVCardsOffset(59,
                    25311,
                    129,
                    116,
                    187)
                },
                {
                    "95",
                    new EVCardsOffset(60,
                    25727,
                    131,
                    118,
                    190)
                },
                {
                    "94",
                    new EVCardsOffset(61,
                    26143,
                    133,
                    120,
                    193)
                },
                {
                    "93",
                    new EVCardsOffset(62,
                    26559,
                    135,
                    122,
                    196)
                },
                {
                    "92",
                    new EVCardsOffset(63,
                    26975,
                    137,
                    124,
                    199)
                },
                {
                    "88",
                    new EVCardsOffset(64,
                    27391,
                    139,
                    126,
                    202)
                },
                {
                    "87",
                    new EVCardsOffset(65,
                    27807,
                    141,
                    128,
                    205)
                },
                {
                    "86",
                    new EVCardsOffset(66,
                    28223,
                    143,
                    130,
                    208)
                },
                {
                    "85",
                    new EVCardsOffset(67,
                    28639,
                    145,
                    132,
                    211)
                },
                {
                    "84",
                    new EVCardsOffset(68,
                    29055,
                    147,
                    134,
                    214)
                },
                {
                    "83",
                    new EVCardsOffset(69,
                    29471,
                    149,
                    136,
                    217)
                },
                {
                    "82",
                    new EVCardsOffset(70,
                    29887,
                    151,
                    138,
                    220)
                },
                {
                    "77",
                    new EVCardsOffset(71,
                    30303,
                    153,
                    140,
                    223)
                },
                {
                    "76",
                    new EVCardsOffset(72,
                    30719,
                    155,
                    142,
                    226)
                },
                {
                    "75",
                    new EVCardsOffset(73,
                    31135,
                    157,
                    144,
                    229)
                },
                {
                    "74",
                    new EVCardsOffset(74,
                    31551,
                    159,
                    146,
                    232)
                },
                {
                    "73",
                    new EVCardsOffset(75,
                    31967,
                    161,
                    148,
                    235)
                },
                {
                    "72",
                    new EVCardsOffset(76,
                    32383,
                    163,
                    150,
                    238)
                },
                {
                    "66",
                    new EVCardsOffset(77,
                    32799,
                    165,
                    152,
                    241)
                },
                {
                    "65",
                    new EVCardsOffset(78,
                    33215,
                    167,
                    154,
                    244)
                },
                {
                    "64",
                    new EVCardsOffset(79,
                    33631,
                    169,
                    156,
                    247)
                },
                {
                    "63",
                    new EVCardsOffset(80,
                    34047,
                    171,
                    158,
                    250)
                },
                {
                    "62",
                    new EVCardsOffset(81,
                    34463,
                    173,
                    160,
                    253)
                },
                {
                    "55",
                    new EVCardsOffset(82,
                    34879,
                    175,
                    162,
                    256)
                },
                {
                    "54",
                    new EVCardsOffset(83,
                    35295,
                    177,
                    164,
                    259)
                },
                {
                    "53",
                    new EVCardsOffset(84,
                    35711,
                    179,
                    166,
                    262)
                },
                {
                    "52",
                    new EVCardsOffset(85,
                    36127,
                    181,
                    168,
                    265)
                },
                {
                    "44",
                    new EVCardsOffset(86,
                    36543,
                    183,
                    170,
                    268)
                },
                {
                    "43",
                    new EVCardsOffset(87,
                    36959,
                    185,
                    172,
                    271)
                },
                {
                    "42",
                    new EVCardsOffset(88,
                    37375,
                    187,
                    174,
                    274)
                },
                {
                    "33",
                    new EVCardsOffset(89,
                    37791,
                    189,
                    176,
                    277)
                },
                {
                    "32",
                    new EVCardsOffset(90,
                    38207,
                    191,
                    178,
                    280)
                },
                {
                    "22",
                    new EVCardsOffset(91,
                    38623,
                    193,
                    180,
                    283)
                },
                {
                    "AKs",
                    new EVCardsOffset(92,
                    39039,
                    195,
                    182,
                    286)
                },
                {
                    "AQs",
                    new EVCardsOffset(93,
                    39871,
                    199,
                    185,
                    293)
                },
                {
                    "AJs",
                    new EVCardsOffset(94,
                    40703,
                    203,
                    188,
                    300)
                },
                {
                    "ATs",
                    new EVCardsOffset(95,
                    41535,
                    207,
                    191,
                    307)
                },
                {
                    "A9s",
                    new EVCardsOffset(96,
                    42367,
                    211,
                    194,
                    314)
                },
                {
                    "A8s",
                    new EVCardsOffset(97,
                    43199,
                    215,
                    197,
                    321)
                },
                {
                    "A7s",
                    new EVCardsOffset(98,
                    44031,
                    219,
                    200,
                    328)
                },
                {
                    "A6s",
                    new EVCardsOffset(99,
                    44863,
                    223,
                    203,
                    335)
                },
                {
                    "A5s",
                    new EVCardsOffset(100,
                    45695,
                    227,
                    206,
                    342)
                },
                {
                    "A4s",
                    new EVCardsOffset(101,
                    46527,
                    231,
                    209,
                    349)
                },
                {
                    "A3s",
                    new EVCardsOffset(102,
                    47359,
                    235,
                    212,
                    356)
                },
                {
                    "A2s",
                    new EVCardsOffset(103,
                    48191,
                    239,
                    215,
                    363)
                },
                {
                    "KQs",
                    new EVCardsOffset(104,
                    49023,
                    243,
                    218,
                    370)
                },
                {
                    "KJs",
                    new EVCardsOffset(105,
                    49855,
                    247,
                    221,
                    377)
                },
                {
                    "KTs",
                    new EVCardsOffset(106,
                    50687,
                    251,
                    224,
                    384)
                },
                {
                    "K9s",
                    new EVCardsOffset(107,
                    51519,
                    255,
                    227,
                    391)
                },
                {
                    "K8s",
                    new EVCardsOffset(108,
                    52351,
                    259,
                    230,
                    398)
                },
                {
                    "K7s",
                    new EVCardsOffset(109,
                    53183,
                    263,
                    233,
                    405)
                },
                {
                    "K6s",
                    new EVCardsOffset(110,
                    54015,
                    267,
                    236,
                    412)
                },
                {
                    "K5s",
                    new EVCardsOffset(111,
                    54847,
                    271,
                    239,
                    419)
                },
                {
                    "K4s",
                    new EVCardsOffset(112,
                    55679,
                    275,
                    242,
                    426)
                },
                {
                    "K3s",
                    new EVCardsOffset(113,
                    56511,
                    279,
                    245,
                    433)
                },
                {
                    "K2s",
                    new EVCardsOffset(114,
                    57343,
                    283,
                    248,
                    440)
                },
                {
                    "QJs",
                    new EVCardsOffset(115,
                    58175,
                    287,
                    251,
                    447)
                },
                {
                    "QTs",
                    new EVCardsOffset(116,
                    59007,
                    291,
                    254,
                    454)
                },
                {
                    "Q9s",
                    new EVCardsOffset(117,
                    59839,
                    295,
                    257,
                    461)
                },
                {
                    "Q8s",
                    new EVCardsOffset(118,
                    60671,
                    299,
                    260,
                    468)
                },
                {
                    "Q7s",
                    new EVCardsOffset(119,
                    61503,
                    303,
                    263,
                    475)
                },
                {
                    "Q6s",
                    new EVCardsOffset(120,
                    62335,
                    307,
                    266,
                    482)
                },
                {
                    "Q5s",
                    new EVCardsOffset(121,
                    63167,
                    311,
                    269,
                    489)
                },
                {
                    "Q4s",
                    new EVCardsOffset(122,
                    63999,
                    315,
                    272,
                    496)
                },
                {
                    "Q3s",
                    new EVCardsOffset(123,
                    64831,
                    319,
                    275,
                    503)
                },
                {
                    "Q2s",
                    new EVCardsOffset(124,
                    65663,
                    323,
                    278,
                    510)
                },
                {
                    "JTs",
                    new EVCardsOffset(125,
                    66495,
                    327,
                    281,
                    517)
                },
                {
                    "J9s",
                    new EVCardsOffset(126,
                    67327,
                    331,
                    284,
                    524)
                },
                {
                    "J8s",
                    new EVCardsOffset(127,
                    68159,
                    335,
                    287,
                    531)
                },
                {
                    "J7s",
                    new EVCardsOffset(128,
                    68991,
                    339,
                    290,
                    538)
                },
                {
                    "J6s",
                    new EVCardsOffset(129,
                    69823,
                    343,
                    293,
                    545)
                },
                {
                    "J5s",
                    new EVCardsOffset(130,
                    70655,
                    347,
                    296,
                    552)
                },
                {
                    "J4s",
                    new EVCardsOffset(131,
                    71487,
                    351,
                    299,
                    559)
                },
                {
                    "J3s",
                    new EVCardsOffset(132,
                    72319,
                    355,
                    302,
                    566)
                },
                {
                    "J2s",
                    new EVCardsOffset(133,
                    73151,
                    359,
                    305,
                    573)
                },
                {
                    "T9s",
                    new EVCardsOffset(134,
                    73983,
                    363,
                    308,
                    580)
                },
                {
                    "T8s",
                    new EVCardsOffset(135,
                    74815,
                    367,
                    311,
                    587)
                },
                {
                    "T7s",
                    new EVCardsOffset(136,
                    75647,
                    371,
                    314,
                    594)
                },
                {
                    "T6s",
                    new EVCardsOffset(137,
                    76479,
                    375,
                    317,
                    601)
                },
                {
                    "T5s",
                    new EVCardsOffset(138,
                    77311,
                    379,
                    320,
                    608)
                },
                {
                    "T4s",
                    new EVCardsOffset(139,
                    78143,
                    383,
                    323,
                    615)
                },
                {
                    "T3s",
                    new EVCardsOffset(140,
                    78975,
                    387,
                    326,
                    622)
                },
                {
                    "T2s",
                    new EVCardsOffset(141,
                    79807,
                    391,
                    329,
                    629)
                },
                {
                    "98s",
                    new EVCardsOffset(142,
                    80639,
                    395,
                    332,
                    636)
                },
                {
                    "97s",
                    new EVCardsOffset(143,
                    81471,
                    399,
                    335,
                    643)
                },
                {
                    "96s",
                    new EVCardsOffset(144,
                    82303,
                    403,
                    338,
                    650)
                },
                {
                    "95s",
                    new EVCardsOffset(145,
                    83135,
                    407,
                    341,
                    657)
                },
                {
                    "94s",
                    new EVCardsOffset(146,
                    83967,
                    411,
                    344,
                    664)
                },
                {
                    "93s",
                    new EVCardsOffset(147,
                    84799,
                    415,
                    347,
                    671)
                },
                {
                    "92s",
                    new EVCardsOffset(148,
                    85631,
                    419,
                    350,
                    678)
                },
                {
                    "87s",
                    new EVCardsOffset(149,
                    86463,
                    423,
                    353,
                    685)
                },
                {
                    "86s",
                    new EVCardsOffset(150,
                    87295,
                    427,
                    356,
                    692)
                },
                {
                    "85s",
                    new EVCardsOffset(151,
                    88127,
                    431,
                    359,
                    699)
                },
                {
                    "84s",
                    new EVCardsOffset(152,
                    88959,
                    435,
                    362,
                    706)
                },
                {
                    "83s",
                    new EVCardsOffset(153,
                    89791,
                    439,
                    365,
                    713)
                },
                {
                    "82s",
                    new EVCardsOffset(154,
                    90623,
                    443,
                    368,
                    720)
                },
                {
                    "76s",
                    new EVCardsOffset(155,
                    91455,
                    447,
                    371,
                    727)
                },
                {
                    "75s",
                    new EVCardsOffset(156,
                    92287,
                    451,
                    374,
                    734)
                },
                {
                    "74s",
                    new EVCardsOffset(157,
                    93119,
                    455,
                    377,
                    741)
                },
                {
                    "73s",
                    new EVCardsOffset(158,
                    93951,
                    459,
                    380,
                    748)
                },
                {
                    "72s",
                    new EVCardsOffset(159,
                    94783,
                    463,
                    383,
                    755)
                },
                {
                    "65s",
                    new EVCardsOffset(160,
                    95615,
                    467,
                    386,
                    762)
                },
                {
                    "64s",
                    new EVCardsOffset(161,
                    96447,
                    471,
                    389,
                    769)
                },
                {
                    "63s",
                    new EVCardsOffset(162,
                    97279,
                    475,
                    392,
                    776)
                },
                {
                    "62s",
                    new EVCardsOffset(163,
                    98111,
                    479,
                    395,
                    783)
                },
                {
                    "54s",
                    new EVCardsOffset(164,
                    98943,
                    483,
                    398,
                    790)
                },
                {
                    "53s",
                    new EVCardsOffset(165,
                    99775,
                    487,
                    401,
                    797)
                },
                {
                    "52s",
                    new EVCardsOffset(166,
                    100607,
                    491,
                    404,
                    804)
                },
                {
                    "43s",
                    new EVCardsOffset(167,
                    101439,
                    495,
                    407,
                    811)
                },
                {
                    "42s",
                    new EVCardsOffset(168,
                    102271,
                    499,
                    410,
                    818)
                },
                {
                    "32s",
                    new EVCardsOffset(169,
                    103103,
                    503,
                    413,
                    825)
                }
            };
        }

        /// <summary>
        /// Private, so rows can only come from the static table and no caller can build a row whose
        /// values break the step pattern. It stores the five arguments as given, with no check of
        /// range, order or consistency with other rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private EVCardsOffset(int index, int offset, int vsPair, int vsSuited, int vsOffsuit)
        {
            // All five parameters are int, so swapping two of them in a table entry still
            // compiles. The order here is index, offset, vsPair, vsSuited, vsOffsuit, which
            // differs from the order in which the properties are declared above.
            this.index = index;
            this.offset = offset;
            this.vsPair = vsPair;
            this.vsSuited = vsSuited;
            this.vsOffsuit = vsOffsuit;
        }

        /// <summary>
        /// Returns the shared row itself, not a copy. Each call costs one ToShortString call and
        /// one hash lookup, with nothing cached beyond the dictionary. To reach a row, the string
        /// must use the table's spelling exactly. For example, "AK" reaches row 2 with offset 507,
        /// while "AKs" reaches row 92 with offset 39039.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static EVCardsOffset From(Cards cards)
        {
            // The dictionary indexer throws KeyNotFoundException when the short string is not one
            // of the 169 keys. For example, that happens for a differently cased rank or a suffix
            // other than "s". The lookup also fails when cards is null, because ToShortString is
            // called on it.
            return offsets[cards.ToShortString()];
        }
    }
}
