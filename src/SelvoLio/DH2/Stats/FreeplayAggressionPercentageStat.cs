/*
 * Measures how often a player who faced one or more limpers preflop went on to bet or raise on a
 * later street. ProcessHand filters on the preflop facing action and counts the hand in the
 * denominator if any postflop street was seen. It adds at most one to the numerator, however many
 * streets show aggression. Counters use Interlocked and are zeroed by Reset and copied by Clone.
 */
using System.Threading;

namespace SelvoLio.DH2.Stats
{
    [DHStat("FreeplayAggressionPercentage")]
    public class FreeplayAggressionPercentageStat : DHBaseStat
    {
        private int freeplayAggressionPercentageNum;
        private int freeplayAggressionPercentageDenom;

        public override StatDataType DataType
        {
            get { return StatDataType.Percentage; }
        }

        public override string ReportColumnResourceKey
        {
            get { return Strings.StatNameFreeplayAggressionPercentage; }
        }


        public override object Value
        {
            get
            {
                // Returns 0 rather than dividing when no limped hand reached a postflop street.
                return (this.freeplayAggressionPercentageDenom > 0 ? (double)this.freeplayAggressionPercentageNum / this.freeplayAggressionPercentageDenom : 0);
            }
        }

        public override object Numerator
        {
            get
            {
                return this.freeplayAggressionPercentageNum;
            }

        }

        public override object Denominator
        {
            get
            {
                return this.freeplayAggressionPercentageDenom;
            }

        }

        public override bool ProcessHand(DHPlayerHand playerHand)
        {
            // Hands not facing a limp are rejected with false. Every other hand returns true even
            // if no flop was seen, in which case neither counter moves.
            if (playerHand.PreflopFacingAction != EnumFacingPreflop.Limper &&
                playerHand.PreflopFacingAction != EnumFacingPreflop.MultipleLimpers)
                return false;

            //Counting denominator
            if (playerHand.SawFlop || playerHand.SawTurn || playerHand.SawRiver)
            {
                Interlocked.Increment(ref this.freeplayAggressionPercentageDenom);
            }

            //Counting numerator
            var streetsSeen =
                new[] {
                    new {
                        Saw = playerHand.SawFlop,
                        Actions = playerHand.FlopActions,
                    },
                    new
                    {
                        Saw = playerHand.SawTurn,
                        Actions = playerHand.TurnActions,
                    },
                    new {
                        Saw = playerHand.SawRiver,
                        Actions = playerHand.RiverActions,
                    }
                };

            foreach (var street in streetsSeen)
            {
                if (street.Saw)
                {
                    if (street.Actions.Contains(Strings.Bet) ||
                        street.Actions.Contains(Strings.Raise))
                    {
                        Interlocked.Increment(ref this.freeplayAggressionPercentageNum);
                        // Stopping at the first aggressive street keeps each hand to one numerator
                        // count. For example, a check on the flop followed by bets on the turn and
                        // river adds 1, not 2.
                        break;
                    }
                }
            }

            return true;
        }

        public override void Reset()
        {
            Interlocked.Exchange(ref this.freeplayAggressionPercentageNum, 0);
            Interlocked.Exchange(ref this.freeplayAggressionPercentageDenom, 0);
        }

        public override DHBaseStat Clone()
        {
            FreeplayAggressionPercentageStat stat = (FreeplayAggressionPercentageStat)base.Clone();

            stat.freeplayAggressionPercentageNum = this.freeplayAggressionPercentageNum;
            stat.freeplayAggressionPercentageDenom = this.freeplayAggressionPercentageDenom;

            return stat;
        }
    }
}
