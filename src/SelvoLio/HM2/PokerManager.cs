/*
 * Keeps one process-wide instance that holds the shared lookup tables for poker tables, game
 * infos, players and the selected player's tournaments, plus the current player's name. The static
 * constructor builds that instance once, and callers reach it through Instance.
 */
using System.Collections.Generic;
using LeakBuster;

namespace SelvoLio.HM2
    {
    public sealed class PokerManager
        {
        #region Public Properties

        /// <summary>
        /// Each dictionary is created once in the constructor and returned by reference with no
        /// setter, so callers add and remove entries on it directly. The string-keyed dictionaries
        /// use the default case-sensitive comparer.
        /// </summary>
        public Dictionary<long, IPokerTable> PokerTablesByID {
            get { return pokerTablesByID; }
            }
        public string CurrentPlayer {
            get { return currentPlayer; }
            set { currentPlayer = value; }
            }
        public Dictionary<string, ITournament> SelectedPlayerTourneys {
            get { return selectedPlayerTourneys; }
            }
        public Dictionary<string, IPlayer> Players {
            get {
                return players;
                }
            }
        public Dictionary<long, IGameInfo> GameInfosByID {
            get { return gameInfosByID; }
            }
        #endregion
        public static PokerManager Instance {
            get { return manager; }
            }

        /// <summary>
        /// The constructor is private, so Instance is the only way to get a PokerManager.
        /// </summary>
        PokerManager()
            {
            selectedPlayerTourneys = new Dictionary<string, ITournament>();
            pokerTablesByID = new Dictionary<long, IPokerTable>();
            players = new Dictionary<string, IPlayer>();
            gameInfosByID = new Dictionary<long, IGameInfo>();
            }

        static PokerManager()
            {
            manager = new PokerManager();
            }

        #region Fields

        static PokerManager manager;
        Dictionary<long, IPokerTable> pokerTablesByID;
        string currentPlayer;

        Dictionary<string, ITournament> selectedPlayerTourneys;
        Dictionary<string, IPlayer> players;
        Dictionary<long, IGameInfo> gameInfosByID;
        #endregion
        }
    }
