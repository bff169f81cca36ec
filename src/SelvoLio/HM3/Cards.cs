using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Class represents collection of cards where each individual card is defined by Card
    /// Represents an individual hand that can be played in poker using 2 cards
    /// </summary>
    public partial class Cards : IEnumerable<Card>
    {
        /// <summary>
        /// Hand groups by string table id: the first entry is the group name, the others are the hands in the group
        /// </summary>
        private static readonly int[][] handGroupIds = new int[][]
        {
            new int[] { 6680, 5836 },
            new int[] { 6706, 5844, 5852, 5860 },
            new int[] { 6728, 5868, 5876, 5884, 5892 },
            new int[] { 6756, 5900, 5908, 5916, 5924, 5932 },
            new int[] { 6778, 5940, 5950, 5960, 5970 },
            new int[] { 6808, 5980, 5990, 6000, 6010, 6020, 6030, 6040, 6050, 6060 },
            new int[] { 6846, 6070, 6080, 6090, 6100, 6110, 6120, 6130, 6140 },
            new int[] { 6886, 6150, 6160, 6170, 6180, 6190, 6200, 6210, 6220 },
            new int[] { 6926, 6230, 6240, 6250, 6260, 6270, 6280, 6290, 6300, 6310, 6320 },
            new int[] { 6952, 6330, 6340, 6350, 6360, 6370, 6380, 6390, 6400, 6410 },
            new int[] { 6998, 6420, 6430, 6440, 6450, 6460, 6470, 6480, 6490 },
            new int[] { 7046, 6500, 6510, 6520, 6530, 6540, 6550, 6560, 6570 },
            new int[] { 7094, 6580, 6590, 6600, 6610, 6620, 6630, 6640, 6650, 6660, 6670 }
        };

        /// <summary>
        /// Internal collection of Card
        /// </summary>
        List<Card> lstCards => _myCards;

        /// <summary>
        /// Number of cards in hand ( 2 for single individual hand )
        /// </summary>
        public int CardCount
        {
            // Inlining is disabled on this getter and on HandGroup, so each access stays a real
            // call to this method.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return lstCards.Count;
            }
        }

        /// <summary>
        /// Calculates the hand group of current hand based on it's members
        /// </summary>
        public string HandGroup
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Matching is by exact string equality, so this text must use the same form as the
                // strings stored under the member ids.
                string shortString = ToShortString();
                if (shortString != null)
                {
                    // Groups are tried in table order and the first match wins, so a hand listed
                    // in two groups always gets the earlier group's name.
                    foreach (int[] group in handGroupIds)
                    {
                        for (int i = 1; i < group.Length; i++)
                        {
                            // Index 0 of each row is the group name, so the scan starts at 1 and
                            // compares the hand only against the member entries.
                            if (shortString == ProtectedStrings.Get(group[i]))
                                return ProtectedStrings.Get(group[0]);
                        }
                    }
                }
                // Reached when the short string is null or matches no listed hand; the fallback
                // name then depends only on whether the hand is suited.
                return IsSuited ? ProtectedStrings.Get(7176) : ProtectedStrings.Get(7128);
            }
        }
    }
}
