/*
 * Wraps one byte of encoded actions and answers questions about it through a letter string from
 * HandActionConvert.GetActionString. The string is built lazily on first read and cached, and
 * assigning ActionsValue drops the cache so the next read rebuilds it. Every other property is a
 * StartsWith, EndsWith, Contains or character count over that string, so several can be true at
 * once: Check, CheckRaise and CheckRaiseCall all hold for "XRC".
 */
using System;
using System.Linq;

namespace SelvoLio.HM3
{
    public class HmStreet
    {
        /// <summary>
        /// Raw encoded value, the only input the letter string is derived from.
        /// </summary>
        private byte actionsValue;
        /// <summary>
        /// Cached result of converting actionsValue; null means not yet built, or cleared by the
        /// setter.
        /// </summary>
        private string actionString;

        public string ActionString
        {
            get 
            {
                // Converts only when the cache is empty, so repeated property reads on the same
                // street reuse one string.
                if (actionString == null)
                    actionString = HandActionConvert.GetActionString(ActionsValue);
                return actionString;
            }
        }

        public byte ActionsValue
        {
            get
            {
                return actionsValue;
            }
            set
            {
                actionsValue = value;
                // Clearing the cache keeps ActionString in step with the new byte; without this
                // the old letters would still be returned after a reassignment.
                actionString = null;
            }
        }

        /// <summary>
        /// The prefix properties below look only at the leading letters, so a shorter prefix also
        /// matches longer strings: Bet is true for "B", "BC" and "BF" alike.
        /// </summary>
        public bool Bet
        {
            get
            {
                return this.ActionString.StartsWith("B");
            }
        }

        public bool BetCall
        {
            get
            {
                return this.ActionString.StartsWith("BC");
            }
        }

        public bool BetFold
        {
            get
            {
                return this.ActionString.StartsWith("BF");
            }
        }

        public bool BetOrRaised
        {
            get
            {
                // Unlike Bet and Raise, this scans the whole string, so "XR" counts even though it
                // starts with X.
                if (this.ActionString.Contains("B") || this.ActionString.Contains("R"))
                    return true;
                else
                    return false;
            }
        }

        public bool BetRaise
        {
            get
            {
                return this.ActionString.StartsWith("BR");
            }
        }

        public bool Call
        {
            get
            {
                return this.ActionString.StartsWith("C");
            }
        }

        public bool CallCall
        {
            get
            {
                return this.ActionString.StartsWith("CC");
            }
        }

        public bool CallFold
        {
            get
            {
                return this.ActionString.StartsWith("CF");
            }
        }

        public bool CallRaise
        {
            get
            {
                return this.ActionString.StartsWith("CR");
            }
        }

        public bool Check
        {
            get
            {
                return this.ActionString.StartsWith("X");
            }
        }

        public bool CheckCall
        {
            get
            {
                return this.ActionString.StartsWith("XC");
            }
        }

        public bool CheckFold
        {
            get
            {
                return this.ActionString.StartsWith("XF");
            }
        }

        public bool CheckRaise
        {
            get
            {
                return this.ActionString.StartsWith("XR");
            }
        }

        public bool CheckRaiseCall
        {
            get
            {
                return this.ActionString.StartsWith("XRC");
            }
        }

        public bool CheckRaiseFold
        {
            get
            {
                return this.ActionString.StartsWith("XRF");
            }
        }

        public bool CheckRaiseRaise
        {
            get
            {
                return this.ActionString.StartsWith("XRR");
            }
        }

        public bool EndsWithBet
        {
            get
            {
                return this.ActionString.EndsWith("B");
            }
        }

        public bool EndsWithBetOrRaise
        {
            get
            {
                // True when the last letter is B or R; for "XR" this holds, for "XRC" it does not.
                if (this.EndsWithBet == true)
                    return true;
                else if (this.EndsWithRaise == true)
                    return true;
                else
                    return false;
            }
        }

        public bool EndsWithCall
        {
            get
            {
                return this.ActionString.EndsWith("C");
            }
        }

        public bool EndsWithFold
        {
            get
            {
                return this.ActionString.EndsWith("F");
            }
        }

        public bool EndsWithRaise
        {
            get
            {
                return this.ActionString.EndsWith("R");
            }
        }

        /// <summary>
        /// Suffix tests see only the final letter, so EndsWithFold is true for "XRF" while Fold,
        /// which needs a leading F, is false.
        /// </summary>
        public bool Fold
        {
            get
            {
                return this.ActionString.StartsWith("F");
            }
        }

        public int NumActions
        {
            get
            {
                // One letter per action, so the string length is the action count; an empty string
                // gives zero here and false for every prefix test.
                return this.ActionString.Length;
            }
        }

        public int NumBetsAndRaises
        {
            get
            {
                // The double negative reduces to x == 'B' || x == 'R'; for "BRC" the count is 2.
                return this.ActionString.Count(x => !(x != 'B' && x != 'R'));
            }
        }

        public int NumCalls
        {
            get
            {
                return this.ActionString.Count(x => x == 'C');
            }
        }

        public bool Raise
        {
            get
            {
                return this.ActionString.StartsWith("R");
            }
        }

        public bool RaiseCall
        {
            get
            {
                return this.ActionString.StartsWith("RC");
            }
        }

        public bool RaiseFold
        {
            get
            {
                return this.ActionString.StartsWith("RF");
            }
        }

        public bool RaiseRaise
        {
            get
            {
                return this.ActionString.StartsWith("RR");
            }
        }

        public bool RaiseRaiseCall
        {
            get
            {
                return this.ActionString.StartsWith("RRC");
            }
        }

        public bool RaiseRaiseFold
        {
            get
            {
                return this.ActionString.StartsWith("RRF");
            }
        }

        public bool RaiseRaiseRaise
        {
            get
            {
                return this.ActionString.StartsWith("RRR");
            }
        }

        public HmStreet(byte actionses)
        {
            // Goes through the setter rather than the field so the cache starts cleared; the
            // string is still not built until a property is read.
            ActionsValue = actionses;
        }
    }
}
