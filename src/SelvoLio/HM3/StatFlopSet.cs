/*
 * Tracks how often a player who saw the flop flopped a set, relative to the set chances their hole
 * cards gave. ProcessPlayerHand compares HoleCards characters to add zero, one or two chances per
 * hand. It then adds one hit when FloppedSet is true, and a second when a double-paired holding
 * had both pair characters show up on the flop. Value divides hits by chances.
 */
using System;


using System.Linq;

using System.Threading;



namespace SelvoLio.HM3

{
    public class StatFlopSet : StatBase

    {

        /// <summary>
        /// Number of set chances seen so far; a single hand can add zero, one or two.
        /// </summary>
        private int holecardpossiblesetcount = 0;

        /// <summary>
        /// Number of sets hit; it can rise by two in one hand.
        /// </summary>
        private int actioncount = 0;



        public override void ProcessPlayerHand(HM3PlayerHand playerhand)

        {

            // Hands that never reached the flop add nothing to either counter.
            if (!playerhand.SawFlop)

            {

                return;

            }



            var holecards = playerhand.HoleCards.ToCharArray();


            bool ispocketpairwithsecondsetpossible = false;


            // Four or more characters take this branch; shorter strings fall to the two-character
            // pair check below.
            if (holecards.Length >= 4)

            {

                // When the first four characters are all the same, none of the inner branches run
                // and the hand adds no chance.
                if ((holecards[0] != holecards[1]) || (holecards[0] != holecards[2]) || (holecards[0] != holecards[3]))

                {

                    // Three equal characters at positions 0 to 2, or at positions 1 to 3, count as
                    // a single chance.
                    if ((holecards[0] == holecards[1] && holecards[0] == holecards[2]) || (holecards[1] == holecards[2] && holecards[1] == holecards[3]))

                    {

                        Interlocked.Increment(ref holecardpossiblesetcount);

                    }

                    else if (holecards[0] == holecards[1] && holecards[2] == holecards[3])

                    {

                        // Two separate pairs, as in "7788", give two chances.
                        Interlocked.Increment(ref holecardpossiblesetcount);

                        Interlocked.Increment(ref holecardpossiblesetcount);


                        if (playerhand.FloppedSet)

                        {

                            // Takes the first six characters of BoardCards, so it needs at least
                            // six. It removes the letters d, c, h and T and trims outer spaces
                            // before the search.
                            var flop = playerhand.BoardCards.Substring(0, 6).Replace("d", "").Replace("c", "").Replace("h", "").Replace("T", "").Trim();


                            // Both pair characters must appear. For example, "7788" with a
                            // stripped flop holding both 7 and 8 marks a second hit.
                            if (flop.Contains(holecards[0].ToString()) && flop.Contains(holecards[2].ToString()))

                            {

                                ispocketpairwithsecondsetpossible = true;

                            }

                        }

                    }

                    else if (holecards[0] == holecards[1] || holecards[2] == holecards[3])

                    {

                        Interlocked.Increment(ref holecardpossiblesetcount);

                    }

                }

            }

            else

            {

                // Strings of two or three characters count one chance when the first two match;
                // shorter strings count none.
                if (holecards.Length >= 2)

                {

                    if (holecards[0] == holecards[1])

                    {

                        Interlocked.Increment(ref holecardpossiblesetcount);

                    }

                }

            }



            // The hit is counted from FloppedSet alone, independent of which chance branch ran
            // above.
            if (playerhand.FloppedSet)

            {

                Interlocked.Increment(ref this.actioncount);

            }



            if (ispocketpairwithsecondsetpossible)

            {

                Interlocked.Increment(ref this.actioncount);

            }

        }



        public override string Header

        {

            get { return "Set"; }

        }





        public override string SearchTerms

        {

            get { return "FlopSet"; }

        }



        public override string UserStatname

        {

            get { return "Flop Set %"; }

        }





        public override StatCategories Category

        {

            get { return StatCategories.General; }

        }



        public override string NumericalSortKey1

        {

            get { return "2cA7A7a5b"; }

        }



        public override string HeaderMouseOverText

        {

            get { return "Flop Set %"; }

        }



        public override string MouseOverText

        {

            get { return "Flop Set % (Possible/Actual)\r\n\r\n" + this.holecardpossiblesetcount.ToString() + " / " + this.actioncount.ToString(); }

        }

        public override object Value

        {

            // For example, 2 hits over 8 chances gives 0.25m. With no chances, decimal.MinValue is
            // returned.
            get { return (this.holecardpossiblesetcount > 0 ? (decimal)this.actioncount * 1.0m / (decimal)this.holecardpossiblesetcount : decimal.MinValue); }

        }

        public override object Denominator

        {

            get { return this.holecardpossiblesetcount; }

        }

        public override StatAggregators Aggregator

        {

            get { return StatAggregators.Average; }

        }

        public override StatDataTypes DataType

        {

            get { return StatDataTypes.Percentage; }

        }



        public override object Clone()

        {

            return new StatFlopSet();

        }

    }

}
