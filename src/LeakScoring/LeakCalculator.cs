/*
 * Scoring helpers that turn leak figures into an adjusted leak, a graded score, an importance band
 * and a severity. Adjust scales a cumulative leak by a sample-size indicator picked from the
 * action type, and for action type 7 also from a pot-raise type, which then picks a multiplier
 * before a small-sample damping; Percentage normalizes a leak by a count. InterpolateScore places
 * a scored leak on a line between two bounds looked up by display name in the win or loss table,
 * ImportanceFromScore cuts a score into bands, and the two Severity methods reduce an importance
 * or two flags to a severity. Besides the two read-only tables no state is shared, so calls can
 * come in any order.
 */
using StringLookup;
using LeakBuster.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LeakScoring
{
    class LeakCalculator
    {
        /// <summary>
        /// Per-name bound pairs for the win case (data 2 in InterpolateScore): Item1 is the score
        /// at a scored leak of 0 and Item2 the score at 6. Keys come from a string table by number;
        /// index initializers assign through the indexer, so if two lookups returned the same
        /// string the later pair would silently replace the earlier one instead of throwing.
        /// </summary>
        static readonly Dictionary<string, Tuple<int, int>> winRules = new Dictionary<string, Tuple<int, int>>
        {
                    [StringTable.Lookup(27084)] = Tuple.Create(-1800, 20),
                    [StringTable.Lookup(27098)] = Tuple.Create(-1750, 80),
                    [StringTable.Lookup(27110)] = Tuple.Create(-1450, 440),
                    [StringTable.Lookup(27142)] = Tuple.Create(-1590, 260),
                    [StringTable.Lookup(27156)] = Tuple.Create(-1630, 180),
                    [StringTable.Lookup(27186)] = Tuple.Create(-1530, 360),
                    [StringTable.Lookup(27210)] = Tuple.Create(-1570, 280),
                    [StringTable.Lookup(27222)] = Tuple.Create(-1730, 120),
                    [StringTable.Lookup(27236)] = Tuple.Create(-1950, -100),
                    [StringTable.Lookup(27250)] = Tuple.Create(-1930, -20),
                    [StringTable.Lookup(27264)] = Tuple.Create(-1850, -5),
                    [StringTable.Lookup(27274)] = Tuple.Create(-1850, -5),
                    [StringTable.Lookup(27286)] = Tuple.Create(-1610, 240),
                    [StringTable.Lookup(27308)] = Tuple.Create(-1610, 200),
                    [StringTable.Lookup(27330)] = Tuple.Create(-1650, 200),
                    [StringTable.Lookup(27354)] = Tuple.Create(-1590, 260),
                    [StringTable.Lookup(21152)] = Tuple.Create(-450, 1000),
                    [StringTable.Lookup(27378)] = Tuple.Create(-1430, 460),
                    [StringTable.Lookup(27402)] = Tuple.Create(-1630, 220),
                    [StringTable.Lookup(27440)] = Tuple.Create(-1710, 140),
                    [StringTable.Lookup(27482)] = Tuple.Create(-1550, 250),
                    [StringTable.Lookup(27504)] = Tuple.Create(-1510, 280),
                    [StringTable.Lookup(27532)] = Tuple.Create(-1510, 340),
                    [StringTable.Lookup(27562)] = Tuple.Create(-1350, 540),
                    [StringTable.Lookup(27592)] = Tuple.Create(-1410, 480),
                    [StringTable.Lookup(27622)] = Tuple.Create(-1410, 360),
                    [StringTable.Lookup(27644)] = Tuple.Create(-1400, 350),
                    [StringTable.Lookup(27704)] = Tuple.Create(-1910, -60),
                    [StringTable.Lookup(27750)] = Tuple.Create(-1510, 380),
                    [StringTable.Lookup(27786)] = Tuple.Create(-1350, 540),
                    [StringTable.Lookup(27822)] = Tuple.Create(-1490, 400),
                    [StringTable.Lookup(27858)] = Tuple.Create(-1350, 540)
        };

        /// <summary>
        /// Bound pairs for the loss case (data 3), keyed the same way; it holds every winRules key
        /// plus one more, and several pairs differ from their win counterparts, so the same name
        /// can grade differently by outcome.
        /// </summary>
        static readonly Dictionary<string, Tuple<int, int>> losseRules = new Dictionary<string, Tuple<int, int>>
        {
                    [StringTable.Lookup(27084)] = Tuple.Create(-1800, 50),
                    [StringTable.Lookup(27098)] = Tuple.Create(-1750, 100),
                    [StringTable.Lookup(27110)] = Tuple.Create(-1450, 440),
                    [StringTable.Lookup(27142)] = Tuple.Create(-1590, 260),
                    [StringTable.Lookup(27156)] = Tuple.Create(-1630, 220),
                    [StringTable.Lookup(27186)] = Tuple.Create(-1530, 360),
                    [StringTable.Lookup(27210)] = Tuple.Create(-1570, 280),
                    [StringTable.Lookup(27222)] = Tuple.Create(-1730, 120),
                    [StringTable.Lookup(27236)] = Tuple.Create(-1950, -100),
                    [StringTable.Lookup(27250)] = Tuple.Create(-1930, -80),
                    [StringTable.Lookup(27264)] = Tuple.Create(-1850, 0),
                    [StringTable.Lookup(27274)] = Tuple.Create(-1850, 0),
                    [StringTable.Lookup(27286)] = Tuple.Create(-1610, 240),
                    [StringTable.Lookup(27308)] = Tuple.Create(-1610, 200),
                    [StringTable.Lookup(27330)] = Tuple.Create(-1650, 200),
                    [StringTable.Lookup(27354)] = Tuple.Create(-1590, 260),
                    [StringTable.Lookup(21152)] = Tuple.Create(-450, 1000),
                    [StringTable.Lookup(27378)] = Tuple.Create(-1430, 460),
                    [StringTable.Lookup(27402)] = Tuple.Create(-1630, 220),
                    [StringTable.Lookup(27440)] = Tuple.Create(-1710, 140),
                    [StringTable.Lookup(27482)] = Tuple.Create(-1550, 300),
                    [StringTable.Lookup(27504)] = Tuple.Create(-1510, 340),
                    [StringTable.Lookup(27532)] = Tuple.Create(-1510, 340),
                    [StringTable.Lookup(27562)] = Tuple.Create(-1350, 540),
                    [StringTable.Lookup(27592)] = Tuple.Create(-1410, 480),
                    [StringTable.Lookup(27622)] = Tuple.Create(-1410, 480),
                    [StringTable.Lookup(27644)] = Tuple.Create(-1400, 490),
                    [StringTable.Lookup(27704)] = Tuple.Create(-1910, -60),
                    [StringTable.Lookup(27750)] = Tuple.Create(-1510, 380),
                    [StringTable.Lookup(27786)] = Tuple.Create(-1350, 540),
                    [StringTable.Lookup(27822)] = Tuple.Create(-1490, 400),
                    [StringTable.Lookup(27858)] = Tuple.Create(-1350, 540),
                    [StringTable.Lookup(28050)] = Tuple.Create(-1610, 240)
        };

        /// <summary>
        /// Expresses a leak as a percentage of a count: leak 3 over count 12 gives 25.
        /// </summary>
        public static double Percentage(double cumulativeLeak, int potRaiseCount)
        {
            // A zero or negative count returns 0 instead of dividing by zero or flipping the sign.
            if (potRaiseCount <= 0)
            {
                return 0;
            }
            return (100.0 * cumulativeLeak) / potRaiseCount;
        }

        /// <summary>
        /// Passes pot-raise type 0, so with action type 7 the indicator stays at 100 and the
        /// multiplier at index 0 is 0, making the result zero; other action types get only the
        /// hand-count scaling.
        /// </summary>
        public static double AdjustByCategory(double cumulativeLeak, int actionType, int extraCount)
        {
            return Adjust(cumulativeLeak, actionType, 0, extraCount);
        }

        /// <summary>
        /// Forwards unchanged; the caller's pot-raise type selects both the type-7 indicator and
        /// the type-7 multiplier.
        /// </summary>
        public static double AdjustByCategoryAndCount(double cumulativeLeak, int actionType, int potRaiseType, int handsPlayed)
        {
            return Adjust(cumulativeLeak, actionType, potRaiseType, handsPlayed);
        }

        /// <summary>
        /// Scales a cumulative leak in up to three steps: a sample-size indicator against the hand
        /// count, then for action type 7 a per-pot-raise-type multiplier, then a damping for nine
        /// or fewer hands. Action types other than 4 to 8 come back unchanged.
        /// </summary>
        private static double Adjust(double cumulativeLeak, int actionType, int potRaiseType, int handsPlayed)
        {
            int indicator = 0;
            // Base indicator per action type; any type outside 4 to 8 gets 0, which skips the
            // hand-count scaling below.
            switch (actionType)
             {
             case 4:
                 indicator = 50;
                 break;
             case 5:
                 indicator = 200;
                 break;
             case 6:
                 indicator = 40;
                 break;
             case 7:
                 indicator = 100;
                 break;
             case 8:
                 indicator = 30;
                 break;
             default:
                 indicator = 0;
                  break;
             }

            if (actionType == 7)
            {
                // Action type 7 only: a listed pot-raise type replaces the base of 100, while
                // unlisted ones such as 0, 12 or 13 keep 100.
                switch (potRaiseType)
                {
                    case 1:
                        indicator = 300;
                        break;
                    case 2:
                        indicator = 500;
                        break;
                    case 3:
                        indicator = 2000;
                        break;
                    case 4:
                        indicator = 300;
                        break;
                    case 5:
                        indicator = 10000;
                        break;
                    case 6:
                        indicator = 5000;
                        break;
                    case 7:
                        indicator = 2500;
                        break;
                    case 8:
                        indicator = 2000;
                        break;
                    case 9:
                        indicator = 500;
                        break;
                    case 10:
                        indicator = 3000;
                        break;
                    case 11:
                        indicator = 600;
                        break;
                    case 14:
                        indicator = 300;
                        break;
                    case 16:
                        indicator = 100;
                        break;
                    case 18:
                        indicator = 1000;
                        break;
                    case 19:
                        indicator = 600;
                        break;
                    case 21:
                        indicator = 2000;
                        break;
                    case 22:
                        indicator = 600;
                        break;
                    case 23:
                        indicator = 600;
                        break;
                    case 25:
                        indicator = 100;
                        break;
                    case 26:
                        indicator = 100;
                        break;
                    case 27:
                        indicator = 100;
                        break;
                    case 28:
                        indicator = 100;
                        break;
                    case 29:
                        indicator = 600;
                        break;
                    case 31:
                        indicator = 1000;
                        break;
                    case 33:
                        indicator = 4000;
                        break;
                    case 40:
                        indicator = 500;
                        break;
                    case 41:
                        indicator = 2000;
                        break;
                    case 44:
                        indicator = 800;
                        break;
                    case 45:
                        indicator = 600;
                        break;
                    case 46:
                        indicator = 15;
                        break;
                    case 49:
                        indicator = 15;
                        break;
                    case 50:
                        indicator = 49;
                        break;
                    case 51:
                        indicator = 199;
                        break;
                    case 52:
                        indicator = 49;
                        break;
                }
            }

            if (indicator != 0)
            {
                // Indicators under 600 scale only when fewer hands than the indicator were played,
                // shrinking the leak toward zero; from 600 up they always scale, so more hands
                // than the indicator enlarge it. Example: indicator 50, 25 hands, leak -200 gives
                // -100; indicator 2000, 4000 hands, leak -100 gives -200. Zero hands with scaling
                // applied yields 0.
                if (handsPlayed < indicator || indicator >= 600)
                {
                    cumulativeLeak = (cumulativeLeak * handsPlayed) / indicator;
                }
            }

            if (actionType == 7)
            {
                // Multiplier table indexed by pot-raise type, 53 entries for types 0 to 52; any
                // type outside that range throws IndexOutOfRangeException. It is rebuilt on every
                // call, so the overwrites below never carry into the next call.
                double[] checkImpairment = { 0, 1.5, 1.5, 2.5,
                    1.6, 1.7, 1.6, 1.6,
                    1.8, 1.8, 2, 2.2,
                    1.5, 1.5, 2, 1.6,
                    2, 2, 1.4, 1.6,
                    1.4, 2, 0, 1.7,
                    1.6, 1.7, 0, 0,
                    0, 0, 0, 0,
                    0, 0, 2, 1.7,
                    1.7, 2, 1.7, 1.6,
                    1.8, 1.7, 1.6, 2,
                    0, 0, 1, 1.7,
                    1.7, 1.6, 2, 1.7,
                    1.6};
                // These slots depend on the already-scaled leak: at or below the threshold the
                // multiplier is 0, above it a fixed factor. Example for type 26: -60 becomes -120,
                // while -80 becomes 0.
                checkImpairment[22] = cumulativeLeak <= -250 ? 0 : 1.6;
                checkImpairment[26] = cumulativeLeak <= -75 ? 0 : 2;
                checkImpairment[27] = cumulativeLeak <= -75 ? 0 : 2;
                checkImpairment[28] = cumulativeLeak <= -75 ? 0 : 1.5;
                checkImpairment[29] = cumulativeLeak <= -250 ? 0 : 1.6;
                checkImpairment[30] = cumulativeLeak <= -250 ? 0 : 1.8;
                checkImpairment[31] = cumulativeLeak <= -100 ? 0 : 2;
                checkImpairment[32] = cumulativeLeak <= -50 ? 0 : 2;
                checkImpairment[33] = cumulativeLeak <= -75 ? 0 : 2.4;
                checkImpairment[44] = cumulativeLeak <= -75 ? 0 : 1.8;
                checkImpairment[45] = cumulativeLeak <= -75 ? 0 : 1.8;
                cumulativeLeak *= checkImpairment[potRaiseType];


                // Nine or fewer hands damp the result by hands/10, e.g. 4 hands multiply by 0.4;
                // dividing by 10.0 keeps the factor from truncating to 0 in integer division.
                if (handsPlayed <= 9)
                {
                    cumulativeLeak *= handsPlayed / 10.0;
                }
            }
            return cumulativeLeak;
        }

        /// <summary>
        /// Cuts a score into bands that include their upper bound: up to -830 is Critical, then
        /// -600, -350, -170 and 0 are the upper bounds of the next four bands; anything above 0,
        /// and NaN since every comparison fails, gives None. Example: -600 is VeryImportant, -599.9
        /// is Important.
        /// </summary>
        public static LeakImportance ImportanceFromScore(double score)
        {
            if (score <= -830)
            {
                return LeakImportance.Critical;
            }
            if (score > -830 && score <= -600)
            {
                return LeakImportance.VeryImportant;
            }
            if (score > -600 && score <= -350)
            {
                return LeakImportance.Important;
            }
            if (score > -350 && score <= -170)
            {
                return LeakImportance.SomeWhatImportant;
            }
            if (score > -170 && score <= 0)
            {
                return LeakImportance.NeedsAttention;
            }

            return LeakImportance.None;
        }

        /// <summary>
        /// Maps scoredLeak linearly between a name's two bounds: result = before + (after - before)
        /// * scoredLeak / 6, so 0 lands on before and 6 on after; values outside 0 to 6
        /// extrapolate, as nothing clamps them.
        /// </summary>
        public static double InterpolateScore(int data, string displayName, double scoredLeak, LeakSeverity severity)
        {
            Dictionary<string, Tuple<int, int>> dictionaryToUse;
            // Only data 2 (win table) and 3 (loss table) are accepted; anything else throws before
            // any lookup.
            switch (data)
            {
                case 2:
                    {
                        dictionaryToUse = winRules;
                    }
                    break;
                case 3:
                    {
                        dictionaryToUse = losseRules;
                        // Loss names are cut before the last occurrence of a looked-up separator
                        // to form the key; if the separator is absent, LastIndexOf gives -1 and
                        // Substring throws ArgumentOutOfRangeException, and a null name throws
                        // before that.
                        displayName = displayName.Substring(0, displayName.LastIndexOf(StringTable.Lookup(21282)));
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException(StringTable.Lookup(37242));
            }
           
            double beforeForGrade = 0;
            double afterForGrade = 0;

            // A name absent from the chosen table leaves both bounds at 0, so the result is 0 for
            // non-Leak severity and -200 + 33.3 * scoredLeak for Leak.
            if (dictionaryToUse.TryGetValue(displayName, out Tuple<int,int> data1))
            {
                beforeForGrade = data1.Item1;
                afterForGrade = data1.Item2;
            }

            // Leak severity lowers the starting bound by 200, which also widens the step. Example:
            // pair (-1800, 20) with Leak gives before -2000, step 2020/12 ≈ 168.33, and scoredLeak
            // 3 yields -2000 + 1010 = -990.
            if (severity == LeakSeverity.Leak)
            {
                beforeForGrade -= 200;
            }
            double difference = (afterForGrade - beforeForGrade) / 12;

            double result = beforeForGrade + 2 * difference * scoredLeak;

            return result;
        }

        /// <summary>
        /// Collapses importance to severity; combined with ImportanceFromScore, scores up to -170
        /// become Leak, those above -170 up to 0 become PotentialLeak, and the rest NotLeak.
        /// </summary>
        public static LeakSeverity SeverityFromImportance(LeakImportance importance)
        {
            switch (importance)
            {
                case LeakImportance.Critical:
                case LeakImportance.VeryImportant:
                case LeakImportance.Important:
                case LeakImportance.SomeWhatImportant:
                    return LeakSeverity.Leak;
                case LeakImportance.NeedsAttention:
                    return LeakSeverity.PotentialLeak;
                default:
                    return LeakSeverity.NotLeak;
            }
        }

        /// <summary>
        /// Leak takes precedence: when both flags are true the result is Leak.
        /// </summary>
        public static LeakSeverity SeverityFromFlags(bool isLeak, bool isPotentialLeak)
        {
            if (isLeak)
            {
                return LeakSeverity.Leak;
            }
            if (isPotentialLeak)
            {
                return LeakSeverity.PotentialLeak;
            }
            return LeakSeverity.NotLeak;
        }
    }
}
