/*
 * Keeps one shared set of in-memory lookup tables: tournaments by string id, players by name,
 * poker tables and game infos by long id, and the name of the current player. The first read of
 * Instance builds the object, and every later read returns that same object. The private
 * constructor creates each dictionary once. The properties hand out those dictionary objects
 * themselves, so callers fill and empty the shared maps directly rather than through methods of
 * this class.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SelvoLio.HM3
{
	public sealed class PokerManager
	{
		private static PokerManager pokerManagerInstance;

		private Dictionary<string, ITournament> _tournamentsById;

		private readonly Dictionary<string, Player> _playersByName;

		/// <summary>
		/// A plain string, not a Player. Setting it does not check it against the Players
		/// dictionary.
		/// </summary>
		private string _currentPlayer;

		private readonly Dictionary<long, PokerTable> _pokerTablesById;

		private readonly Dictionary<long, GameInfo> _gameInfosById;

		public static PokerManager Instance
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The instance is built on the first read of Instance, not when the type loads.
				if (pokerManagerInstance == null)
				{
					pokerManagerInstance = new PokerManager();
				}
				return pokerManagerInstance;
			}
		}

		public Dictionary<string, Player> Players => _playersByName;

		public string CurrentPlayer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _currentPlayer;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_currentPlayer = value;
			}
		}

		public Dictionary<long, PokerTable> PokerTablesById => _pokerTablesById;

		public Dictionary<long, GameInfo> GameInfosById => _gameInfosById;

		/// <summary>
		/// Returns the same dictionary object as _tournamentsById, so entries added through either
		/// are the same entries.
		/// </summary>
		public Dictionary<string, ITournament> SelectedPlayerTournaments => _tournamentsById;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private PokerManager()
		{
			_tournamentsById = new Dictionary<string, ITournament>();
			_playersByName = new Dictionary<string, Player>();
			_pokerTablesById = new Dictionary<long, PokerTable>();
			_gameInfosById = new Dictionary<long, GameInfo>();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static PokerManager()
		{
		}
	}
}
