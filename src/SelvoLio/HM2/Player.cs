/*
 * Represents a player record on one poker site, with hand counts, icon and note-load flags. A
 * negative site ID marks an aggregate player, whose cash and tournament hand counts are summed
 * from its alias players instead of read from the stored fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LeakBuster;


namespace SelvoLio.HM2
    {
    public class Player : IPlayer
        {
        #region Public Properties

        public List<IPlayer> AliasPlayers { get; set; }

        /// <summary>
        /// When PokerSite_ID is negative and the alias list is set, returns the sum of each alias's
        /// CashHands; otherwise returns the stored value. The setter always writes the field, but
        /// an aggregate ignores that field on read.
        /// </summary>
        public int CashHands {
            get {
                if (PokerSite_ID < 0 && AliasPlayers != null)
                    return AliasPlayers.Sum((player) => player.CashHands);
                return cash_hands;
                }
            set {
                cash_hands = value;
                }
            }


        public int Icon {
            get {
                return icon;
                }
            set {
                icon = value;
                }
            }


        public bool IconLoaded {
            get {
                return icon_loaded;
                }
            set {
                icon_loaded = value;
                }
            }


        public bool NotesLoaded {
            get {
                return notes_loaded;
                }
            set {
                notes_loaded = value;
                }
            }


        public short OptimizationStatus {
            get {
                return optimization_status;
                }
            set {
                optimization_status = value;
                }
            }


        public int Player_ID {
            get {
                return player_id;
                }
            set {
                player_id = value;
                }
            }


        public string PlayerName {
            get {
                return player_name;
                }
            set {
                player_name = value;
                }
            }


        /// <summary>
        /// Joins the name and the site ID with an underscore, so name "abc" on site 2 gives "abc_2"
        /// and an aggregate with ID -1 gives "abc_-1".
        /// </summary>
        public string PlayerNameAndSiteIdentifier {
            get {
                return PlayerName + "_" + PokerSite_ID.ToString();
                }
            }


        public PokerSiteType PokerSite {
            get {
                // Enum.ToObject does not check that the ID is a defined member, so an unknown ID
                // yields an unnamed PokerSiteType value rather than throwing.
                return (PokerSiteType) Enum.ToObject(typeof(PokerSiteType), PokerSite_ID);
                }
            }


        public short PokerSite_ID {
            get {
                return pokerSite_id;
                }
            set {
                pokerSite_id = value;
                }
            }


        public int TourneyHands {
            get {
                if (PokerSite_ID < 0 && AliasPlayers != null)
                    return AliasPlayers.Sum((player) => player.TourneyHands);
                return tourney_hands;
                }
            set {
                tourney_hands = value;
                }
            }

        #endregion

        public Player()
            {
            // Starting with an empty list rather than null lets the hand-count getters sum the
            // aliases when the site ID is negative. The name starts as an empty string and the
            // icon as -1.
            AliasPlayers = new List<IPlayer>();
            PlayerName = String.Empty;
            Icon = -1;
            }

        public override string ToString()
            {
            return PlayerName;
            }

        #region Fields

        int cash_hands;
        int icon;
        bool icon_loaded;
        bool notes_loaded;
        short optimization_status;
        int player_id;
        string player_name;
        short pokerSite_id;
        int tourney_hands;

        #endregion //Fields
        }
    }
