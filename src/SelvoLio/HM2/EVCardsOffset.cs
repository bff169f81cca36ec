/*
 * Maps a two-card string key to a fixed record of five integers. A static constructor fills one
 * shared dictionary, keyed by strings such as "2c3c", before any static member is used. The
 * constructor is private and is called only from that table, so every instance in the program is
 * one of its entries. Callers go through From, which turns a Cards value into its short string and
 * looks the record up by exact match. Each record's five values are set once in the constructor
 * and exposed only through getter-only properties.
 */
using System;
using System.Collections.Generic;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Holds one table entry. Because the constructor is private, new records can only be added by
    /// editing the table in the static constructor, not by code outside the class.
    /// </summary>
    public class EVCardsOffset
    {
        /// <summary>
        /// Shared lookup table, assigned once in the static constructor and afterwards only read,
        /// through From. Every instance lives here, keyed by its card string.
        /// </summary>
        static Dictionary<string, EVCardsOffset> offsetsByCards;
        /// <summary>
        /// Position of the entry in the table. The entries run from 1 to 169 in the order they are
        /// listed, with no gaps or repeats.
        /// </summary>
        int index;
        /// <summary>
        /// Second constructor argument. It is 0 for the first key and never decreases further down
        /// the table; for example, the first three keys have 0, 507 and 1014.
        /// </summary>
        int offset;
        /// <summary>
        /// This field and the next two hold the third to fifth constructor arguments. Like the
        /// offset, each is 0 for the first key "2c2d" and never decreases in later entries.
        /// </summary>
        int vsPair;
        int vsSuited;
        int vsOffsuit;

        /// <summary>
        /// All five getters follow the same pattern: a plain field read with no computation. What a
        /// caller sees is therefore exactly the number written in the table entry.
        /// </summary>
        public int Index
        {
            // NoInlining tells the JIT to keep each getter as a real call instead of folding it
            // into the caller. It has no effect on the value that is returned.
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get
            {
                return index;
            }
        }

        /// <summary>
        /// For the key "2c3c" this returns 1521, taken straight from that table entry.
        /// </summary>
        public int Offset
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get
            {
                return offset;
            }
        }

        /// <summary>
        /// For the key "2c3c" this returns 9.
        /// </summary>
        public int VsPair
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get
            {
                return vsPair;
            }
        }

        /// <summary>
        /// For the key "2c3c" this returns 6.
        /// </summary>
        public int VsSuited
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get
            {
                return vsSuited;
            }
        }

        /// <summary>
        /// For the key "2c3c" this returns 12.
        /// </summary>
        public int VsOffsuit
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get
            {
                return vsOffsuit;
            }
        }

        /// <summary>
        /// Only the collection initializer in the static constructor calls this. The arguments are
        /// stored as given with no range or consistency check, so a mistyped table number reaches
        /// callers unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]EVCardsOffset(int index, int offset,
               int vsPair, int vsSuited, int vsOffsuit)
        {
            // The fields are assigned only here, which is what keeps each record fixed once the
            // table is built.
            this.index = index;
            this.offset = offset;
            this.vsPair = vsPair;
            this.vsSuited = vsSuited;
            this.vsOffsuit = vsOffsuit;
        }

        /// <summary>
        /// Looks a record up by the exact string from Cards.ToShortString, so that string must
        /// match the keys in card order and letter case. For example, "2c2d" is a key but "2d2c" is
        /// not. If the short string is "2c3c", the result is the entry with Index 4, Offset 1521,
        /// VsPair 9, VsSuited 6 and VsOffsuit 12. A null cards argument fails with
        /// NullReferenceException, because ToShortString is called on it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static EVCardsOffset From(Cards cards)
        {
            // The dictionary indexer is used rather than TryGetValue. A string not in the table
            // therefore throws KeyNotFoundException to the caller instead of returning null, and a
            // null string throws ArgumentNullException.
            return offsetsByCards[cards.ToShortString()];
        }

        /// <summary>
        /// Runs once, before the first use of From or any other static member. If it throws, the
        /// type stays unusable, and every later use raises TypeInitializationException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]static EVCardsOffset()
        {
            // The collection initializer calls Add for each pair, so a repeated key throws
            // ArgumentException during type initialization; keep every key unique when editing.
            // Every key starts with a club card: 2c, 3c, 4c or 5c. Under each first card, the
            // second cards run through ranks 2 to A, with suits c, d, h and s for each rank. Under
            // 2c the other three twos come first; under 3c, 4c and 5c the key's own rank is left
            // out. The last entry, "5c8d", has index 169.
            offsetsByCards = new Dictionary<string, EVCardsOffset>
            {
                // index, offset, vsPair, vsSuited, vsOffsuit
                { "2c2d", new EVCardsOffset(1,0,0,0,0) },
                { "2c2h", new EVCardsOffset(2, 507, 3, 2, 4) },
                { "2c2s", new EVCardsOffset(3, 1014, 6, 4, 8) },
                { "2c3c", new EVCardsOffset(4, 1521, 9, 6, 12) },
                { "2c3d", new EVCardsOffset(5, 2028, 12, 8, 16) },
                { "2c3h", new EVCardsOffset(6, 2535, 15, 10, 20) },
                { "2c3s", new EVCardsOffset(7, 3042, 18, 12, 24) },
                { "2c4c", new EVCardsOffset(8, 3549, 21, 14, 28) },
                { "2c4d", new EVCardsOffset(9, 4056, 24, 16, 32) },
                { "2c4h", new EVCardsOffset(10, 4563, 27, 18, 36) },
                { "2c4s", new EVCardsOffset(11, 5070, 30, 20, 40) },
                { "2c5c", new EVCardsOffset(12, 5577, 33, 22, 44) },
                { "2c5d", new EVCardsOffset(13, 6084, 36, 24, 48) },
                { "2c5h", new EVCardsOffset(14, 6591, 39, 26, 52) },
                { "2c5s", new EVCardsOffset(15, 7007, 41, 28, 55) },
                { "2c6c", new EVCardsOffset(16, 7423, 43, 30, 58) },
                { "2c6d", new EVCardsOffset(17, 7839, 45, 32, 61) },
                { "2c6h", new EVCardsOffset(18, 8255, 47, 34, 64) },
                { "2c6s", new EVCardsOffset(19, 8671, 49, 36, 67) },
                { "2c7c", new EVCardsOffset(20, 9087, 51, 38, 70) },
                { "2c7d", new EVCardsOffset(21, 9503, 53, 40, 73) },
                { "2c7h", new EVCardsOffset(22, 9919, 55, 42, 76) },
                { "2c7s", new EVCardsOffset(23, 10335, 57, 44, 79) },
                { "2c8c", new EVCardsOffset(24, 10751, 59, 46, 82) },
                { "2c8d", new EVCardsOffset(25, 11167, 61, 48, 85) },
                { "2c8h", new EVCardsOffset(26, 11583, 63, 50, 88) },
                { "2c8s", new EVCardsOffset(27, 11999, 65, 52, 91) },
                { "2c9c", new EVCardsOffset(28, 12415, 67, 54, 94) },
                { "2c9d", new EVCardsOffset(29, 12831, 69, 56, 97) },
                { "2c9h", new EVCardsOffset(30, 13247, 71, 58, 100) },
                { "2c9s", new EVCardsOffset(31, 13663, 73, 60, 103) },
                { "2cTc", new EVCardsOffset(32, 14079, 75, 62, 106) },
                { "2cTd", new EVCardsOffset(33, 14495, 77, 64, 109) },
                { "2cTh", new EVCardsOffset(34, 14911, 79, 66, 112) },
                { "2cTs", new EVCardsOffset(35, 15327, 81, 68, 115) },
                { "2cJc", new EVCardsOffset(36, 15743, 83, 70, 118) },
                { "2cJd", new EVCardsOffset(37, 16159, 85, 72, 121) },
                { "2cJh", new EVCardsOffset(38, 16575, 87, 74, 124) },
                { "2cJs", new EVCardsOffset(39, 16991, 89, 76, 127) },
                { "2cQc", new EVCardsOffset(40, 17407, 91, 78, 130) },
                { "2cQd", new EVCardsOffset(41, 17823, 93, 80, 133) },
                { "2cQh", new EVCardsOffset(42, 18239, 95, 82, 136) },
                { "2cQs", new EVCardsOffset(43, 18655, 97, 84, 139) },
                { "2cKc", new EVCardsOffset(44, 19071, 99, 86, 142) },
                { "2cKd", new EVCardsOffset(45, 19487, 101, 88, 145) },
                { "2cKh", new EVCardsOffset(46, 19903, 103, 90, 148) },
                { "2cKs", new EVCardsOffset(47, 20319, 105, 92, 151) },
                { "2cAc", new EVCardsOffset(48, 20735, 107, 94, 154) },
                { "2cAd", new EVCardsOffset(49, 21151, 109, 96, 157) },
                { "2cAh", new EVCardsOffset(50, 21567, 111, 98, 160) },
                { "2cAs", new EVCardsOffset(51, 21983, 113, 100, 163) },
                { "3c2c", new EVCardsOffset(52, 22399, 115, 102, 166) },
                { "3c2d", new EVCardsOffset(53, 22815, 117, 104, 169) },
                { "3c2h", new EVCardsOffset(54, 23231, 119, 106, 172) },
                { "3c2s", new EVCardsOffset(55, 23647, 121, 108, 175) },
                { "3c4c", new EVCardsOffset(56, 24063, 123, 110, 178) },
                { "3c4d", new EVCardsOffset(57, 24479, 125, 112, 181) },
                { "3c4h", new EVCardsOffset(58, 24895, 127, 114, 184) },
                { "3c4s", new EVCardsOffset(59, 25311, 129, 116, 187) },
                { "3c5c", new EVCardsOffset(60, 25727, 131, 118, 190) },
                { "3c5d", new EVCardsOffset(61, 26143, 133, 120, 193) },
                { "3c5h", new EVCardsOffset(62, 26559, 135, 122, 196) },
                { "3c5s", new EVCardsOffset(63, 26975, 137, 124, 199) },
                { "3c6c", new EVCardsOffset(64, 27391, 139, 126, 202) },
                { "3c6d", new EVCardsOffset(65, 27807, 141, 128, 205) },
                { "3c6h", new EVCardsOffset(66, 28223, 143, 130, 208) },
                { "3c6s", new EVCardsOffset(67, 28639, 145, 132, 211) },
                { "3c7c", new EVCardsOffset(68, 29055, 147, 134, 214) },
                { "3c7d", new EVCardsOffset(69, 29471, 149, 136, 217) },
                { "3c7h", new EVCardsOffset(70, 29887, 151, 138, 220) },
                { "3c7s", new EVCardsOffset(71, 30303, 153, 140, 223) },
                { "3c8c", new EVCardsOffset(72, 30719, 155, 142, 226) },
                { "3c8d", new EVCardsOffset(73, 31135, 157, 144, 229) },
                { "3c8h", new EVCardsOffset(74, 31551, 159, 146, 232) },
                { "3c8s", new EVCardsOffset(75, 31967, 161, 148, 235) },
                { "3c9c", new EVCardsOffset(76, 32383, 163, 150, 238) },
                { "3c9d", new EVCardsOffset(77, 32799, 165, 152, 241) },
                { "3c9h", new EVCardsOffset(78, 33215, 167, 154, 244) },
                { "3c9s", new EVCardsOffset(79, 33631, 169, 156, 247) },
                { "3cTc", new EVCardsOffset(80, 34047, 171, 158, 250) },
                { "3cTd", new EVCardsOffset(81, 34463, 173, 160, 253) },
                { "3cTh", new EVCardsOffset(82, 34879, 175, 162, 256) },
                { "3cTs", new EVCardsOffset(83, 35295, 177, 164, 259) },
                { "3cJc", new EVCardsOffset(84, 35711, 179, 166, 262) },
                { "3cJd", new EVCardsOffset(85, 36127, 181, 168, 265) },
                { "3cJh", new EVCardsOffset(86, 36543, 183, 170, 268) },
                { "3cJs", new EVCardsOffset(87, 36959, 185, 172, 271) },
                { "3cQc", new EVCardsOffset(88, 37375, 187, 174, 274) },
                { "3cQd", new EVCardsOffset(89, 37791, 189, 176, 277) },
                { "3cQh", new EVCardsOffset(90, 38207, 191, 178, 280) },
                { "3cQs", new EVCardsOffset(91, 38623, 193, 180, 283) },
                { "3cKc", new EVCardsOffset(92, 39039, 195, 182, 286) },
                { "3cKd", new EVCardsOffset(93, 39871, 199, 185, 293) },
                { "3cKh", new EVCardsOffset(94, 40703, 203, 188, 300) },
                { "3cKs", new EVCardsOffset(95, 41535, 207, 191, 307) },
                { "3cAc", new EVCardsOffset(96, 42367, 211, 194, 314) },
                { "3cAd", new EVCardsOffset(97, 43199, 215, 197, 321) },
                { "3cAh", new EVCardsOffset(98, 44031, 219, 200, 328) },
                { "3cAs", new EVCardsOffset(99, 44863, 223, 203, 335) },
                { "4c2c", new EVCardsOffset(100, 45695, 227, 206, 342) },
                { "4c2d", new EVCardsOffset(101, 46527, 231, 209, 349) },
                { "4c2h", new EVCardsOffset(102, 47359, 235, 212, 356) },
                { "4c2s", new EVCardsOffset(103, 48191, 239, 215, 363) },
                { "4c3c", new EVCardsOffset(104, 49023, 243, 218, 370) },
                { "4c3d", new EVCardsOffset(105, 49855, 247, 221, 377) },
                { "4c3h", new EVCardsOffset(106, 50687, 251, 224, 384) },
                { "4c3s", new EVCardsOffset(107, 51519, 255, 227, 391) },
                { "4c5c", new EVCardsOffset(108, 52351, 259, 230, 398) },
                { "4c5d", new EVCardsOffset(109, 53183, 263, 233, 405) },
                { "4c5h", new EVCardsOffset(110, 54015, 267, 236, 412) },
                { "4c5s", new EVCardsOffset(111, 54847, 271, 239, 419) },
                { "4c6c", new EVCardsOffset(112, 55679, 275, 242, 426) },
                { "4c6d", new EVCardsOffset(113, 56511, 279, 245, 433) },
                { "4c6h", new EVCardsOffset(114, 57343, 283, 248, 440) },
                { "4c6s", new EVCardsOffset(115, 58175, 287, 251, 447) },
                { "4c7c", new EVCardsOffset(116, 59007, 291, 254, 454) },
                { "4c7d", new EVCardsOffset(117, 59839, 295, 257, 461) },
                { "4c7h", new EVCardsOffset(118, 60671, 299, 260, 468) },
                { "4c7s", new EVCardsOffset(119, 61503, 303, 263, 475) },
                { "4c8c", new EVCardsOffset(120, 62335, 307, 266, 482) },
                { "4c8d", new EVCardsOffset(121, 63167, 311, 269, 489) },
                { "4c8h", new EVCardsOffset(122, 63999, 315, 272, 496) },
                { "4c8s", new EVCardsOffset(123, 64831, 319, 275, 503) },
                { "4c9c", new EVCardsOffset(124, 65663, 323, 278, 510) },
                { "4c9d", new EVCardsOffset(125, 66495, 327, 281, 517) },
                { "4c9h", new EVCardsOffset(126, 67327, 331, 284, 524) },
                { "4c9s", new EVCardsOffset(127, 68159, 335, 287, 531) },
                { "4cTc", new EVCardsOffset(128, 68991, 339, 290, 538) },
                { "4cTd", new EVCardsOffset(129, 69823, 343, 293, 545) },
                { "4cTh", new EVCardsOffset(130, 70655, 347, 296, 552) },
                { "4cTs", new EVCardsOffset(131, 71487, 351, 299, 559) },
                { "4cJc", new EVCardsOffset(132, 72319, 355, 302, 566) },
                { "4cJd", new EVCardsOffset(133, 73151, 359, 305, 573) },
                { "4cJh", new EVCardsOffset(134, 73983, 363, 308, 580) },
                { "4cJs", new EVCardsOffset(135, 74815, 367, 311, 587) },
                { "4cQc", new EVCardsOffset(136, 75647, 371, 314, 594) },
                { "4cQd", new EVCardsOffset(137, 76479, 375, 317, 601) },
                { "4cQh", new EVCardsOffset(138, 77311, 379, 320, 608) },
                { "4cQs", new EVCardsOffset(139, 78143, 383, 323, 615) },
                { "4cKc", new EVCardsOffset(140, 78975, 387, 326, 622) },
                { "4cKd", new EVCardsOffset(141, 79807, 391, 329, 629) },
                { "4cKh", new EVCardsOffset(142, 80639, 395, 332, 636) },
                { "4cKs", new EVCardsOffset(143, 81471, 399, 335, 643) },
                { "4cAc", new EVCardsOffset(144, 82303, 403, 338, 650) },
                { "4cAd", new EVCardsOffset(145, 83135, 407, 341, 657) },
                { "4cAh", new EVCardsOffset(146, 83967, 411, 344, 664) },
                { "4cAs", new EVCardsOffset(147, 84799, 415, 347, 671) },
                { "5c2c", new EVCardsOffset(148, 85631, 419, 350, 678) },
                { "5c2d", new EVCardsOffset(149, 86463, 423, 353, 685) },
                { "5c2h", new EVCardsOffset(150, 87295, 427, 356, 692) },
                { "5c2s", new EVCardsOffset(151, 88127, 431, 359, 699) },
                { "5c3c", new EVCardsOffset(152, 88959, 435, 362, 706) },
                { "5c3d", new EVCardsOffset(153, 89791, 439, 365, 713) },
                { "5c3h", new EVCardsOffset(154, 90623, 443, 368, 720) },
                { "5c3s", new EVCardsOffset(155, 91455, 447, 371, 727) },
                { "5c4c", new EVCardsOffset(156, 92287, 451, 374, 734) },
                { "5c4d", new EVCardsOffset(157, 93119, 455, 377, 741) },
                { "5c4h", new EVCardsOffset(158, 93951, 459, 380, 748) },
                { "5c4s", new EVCardsOffset(159, 94783, 463, 383, 755) },
                { "5c6c", new EVCardsOffset(160, 95615, 467, 386, 762) },
                { "5c6d", new EVCardsOffset(161, 96447, 471, 389, 769) },
                { "5c6h", new EVCardsOffset(162, 97279, 475, 392, 776) },
                { "5c6s", new EVCardsOffset(163, 98111, 479, 395, 783) },
                { "5c7c", new EVCardsOffset(164, 98943, 483, 398, 790) },
                { "5c7d", new EVCardsOffset(165, 99775, 487, 401, 797) },
                { "5c7h", new EVCardsOffset(166, 100607, 491, 404, 804) },
                { "5c7s", new EVCardsOffset(167, 101439, 495, 407, 811) },
                { "5c8c", new EVCardsOffset(168, 102271, 499, 410, 818) },
                { "5c8d", new EVCardsOffset(169, 103103, 503, 413, 825) }
            };
        }
    }
}
