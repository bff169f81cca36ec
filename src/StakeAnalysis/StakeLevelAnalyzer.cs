/*
 * Sorts hands into two stake buckets by big blind size and returns the bucket that covers more
 * hands.
 */
using System.Collections.Generic;
using LeakBuster.Models;
using SelvoLio;

namespace StakeAnalysis
{
    internal class StakeLevelAnalyzer
    {
        public static MostPlayedStakeLevel DominantLevel(List<ILeakBusterHand> hands)
        {
          var counter = new Dictionary<MostPlayedStakeLevel, int>
          {
            { MostPlayedStakeLevel.NL25AndLower, 0 },
            { MostPlayedStakeLevel.HigherThanNL25, 0 }
          };

          foreach (var hand in hands)
          {
            MostPlayedStakeLevel selection = ClassifyLevel(hand);

            counter[selection]++;
          }

          // HigherThanNL25 wins only with a strictly larger count, so a tie, including an empty
          // list, returns NL25AndLower.
          if (counter[MostPlayedStakeLevel.NL25AndLower] < counter[MostPlayedStakeLevel.HigherThanNL25])
          {
            return MostPlayedStakeLevel.HigherThanNL25;
          }
          else
          {
            return MostPlayedStakeLevel.NL25AndLower;
          }
        }

        public static MostPlayedStakeLevel ClassifyLevel(ILeakBusterHand hand)
        {
          // A big blind of 0.25 scales to 25 and lands in NL25AndLower, while 0.50 scales to 50
          // and goes to HigherThanNL25.
          if (hand.HandBigBlindSize * 100 <= 25.0m)
          {
            return MostPlayedStakeLevel.NL25AndLower;
          }

          return MostPlayedStakeLevel.HigherThanNL25;
        }
    }
}
