using SelvoLio.HM3;
using System;

namespace SelvoLio.HM2
{
    /// <summary>
    /// Identifies whether the flop is flush-draw heavy or not
    /// </summary>
    public class StatFlushDrawTextureOnFlop : StatBase
    {
        /// <summary>
        /// Is the flop flush-draw heavy or not
        /// </summary>
        private int m_Texture = 0;

        /// <summary>
        /// Process the statistic
        /// </summary>
        /// <param name="playerhand">Hand object to check for stat</param>
        public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
        {
            // Without a flop there are no cards to read, so the texture is left as it was.
            if (playerhand.FlopHappened == false)
            {
                return;
            }

            // Get Flop Card Suits
            int fcs1 = playerhand.FlopCardsAsIntArray[0] < 13 ? 1 : playerhand.FlopCardsAsIntArray[0] < 26 ? 2 : playerhand.FlopCardsAsIntArray[0] < 39 ? 3 : 4;
            // Each card index is mapped to a suit group 1 to 4 by blocks of 13: indices 0 to 12
            // give group 1, 13 to 25 give 2, 26 to 38 give 3, and anything from 39 up gives 4. For
            // example, 27 falls in group 3. Only equality between the groups matters here.
            int fcs2 = playerhand.FlopCardsAsIntArray[1] < 13 ? 1 : playerhand.FlopCardsAsIntArray[1] < 26 ? 2 : playerhand.FlopCardsAsIntArray[1] < 39 ? 3 : 4;
            int fcs3 = playerhand.FlopCardsAsIntArray[2] < 13 ? 1 : playerhand.FlopCardsAsIntArray[2] < 26 ? 2 : playerhand.FlopCardsAsIntArray[2] < 39 ? 3 : 4;

            // All three cards share a group, so the texture is 1 (one-tone).
            if (fcs1 == fcs2 && fcs1 == fcs3)
            {
                m_Texture = 1;
            }
            else if (fcs1 != fcs2 && fcs2 != fcs3 && fcs1 != fcs3)
            {
                // All three groups differ, so the texture is 3 (rainbow). All three pairwise
                // checks are needed, because two unequal pairs alone do not rule out a matching
                // third pair.
                m_Texture = 3;
            }
            else
            {
                // Exactly two cards share a group, so the texture is 2 (two-tone).
                m_Texture = 2;
            }
        }

        /// <summary>
        /// Column Header
        /// </summary>
        public override string Header
        {
            get
            {
                return "F/D"; // F/D
            }
        }

        /// <summary>
        /// Default search criteria
        /// </summary>
        public override string SearchTerms
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// User statistic name
        /// </summary>
        public override string UserStatname
        {
            get
            {
                return "Flush Draw Texture On Flop"; // Flush Draw Texture On Flop
            }
        }

        /// <summary>
        /// Category of statistic
        /// </summary>
        public override StatCategories Category
        {
            get
            {
                return StatCategories.General;
            }
        }

        /// <summary>
        /// Sortable in properties window
        /// </summary>
        public override string NumericalSortKey1
        {
            get
            {
                return "QA"; // QA
            }
        }

        /// <summary>
        /// Mouseover text
        /// </summary>
        public override string HeaderMouseOverText
        {
            get
            {
                return "Flush Draw Texture On Flop"; // Flush Draw Texture On Flop
            }
        }

        /// <summary>
        /// Mouseover text
        /// </summary>
        public override string MouseOverText
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Value of the statistic
        /// </summary>
        public override object Value
        {
            get
            {
                // The value maps 1, 2 and 3 to labels. Because of the final else, the initial 0
                // (no flop processed yet) is shown as "Rainbow".
                if (m_Texture == 1)
                {
                    return "One-tone"; // One-tone
                }
                else if (m_Texture == 2)
                {
                    return "Two-tone"; // Two-tone
                }
                else
                {
                    return "Rainbow"; // Rainbow
                }
            }
        }

        /// <summary>
        /// Denominator
        /// </summary>
        public override object Denominator
        {
            get
            {
                // This is a text label rather than a ratio, so there is no sample size.
                return null;
            }
        }

        /// <summary>
        /// Aggregation type for data
        /// </summary>
        public override StatAggregators Aggregator
        {
            get
            {
                // No aggregation applies, because labels from different hands cannot be averaged.
                return StatAggregators.None;
            }
        }

        /// <summary>
        /// Data Type
        /// </summary>
        public override StatDataTypes DataType
        {
            get
            {
                return StatDataTypes.Text;
            }
        }

        /// <summary>
        /// Clone function
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // The clone starts with the texture back at 0, which reads as "Rainbow" until a flop
            // is processed.
            return new StatFlushDrawTextureOnFlop();
        }
    }
}
