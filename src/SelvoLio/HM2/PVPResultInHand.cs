/*
 * Holds one opponent and the decimal amount won against that opponent as plain get/set properties
 * with no checks.
 */
using System;
using LeakBuster;


namespace SelvoLio.HM2
    {
    public class PVPResultInHand : IPVPResultInHand
        {
        #region Public Properties

        public IPlayer Opponent {
            get {
                return opponent;
                }
            set {
                opponent = value;
                }
            }

        /// <summary>
        /// A new instance starts with a null opponent and an amount of zero.
        /// </summary>
        public decimal AmountWon {
            get {
                return amountWon;
                }
            set {
                amountWon = value;
                }
            }
        #endregion
        public PVPResultInHand(){
                }

        #region Fields

        IPlayer opponent;
        decimal amountWon;
        #endregion
        }
    }
