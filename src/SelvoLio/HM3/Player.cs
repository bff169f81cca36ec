/*
 * Holds one player's identity, site and hand counts as plain get/set pairs, plus a key built from
 * name and site and a list of alias players. The constructor sets the name to empty and the alias
 * list to a new empty list, so neither starts null. The setters accept null, though. No field is
 * checked or derived from another apart from the combined key.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using SelvoLio.HM3;

namespace SelvoLio.HM3
{
	public class Player
	{
		private string _playerName;

		private int _playerId;

		private short _pokerSiteId;

		private int _cashHands;

		private int _tourneyHands;

		private short _optimizationStatus;

		/// <summary>
		/// Other Player objects listed as aliases of this one. Each is a full Player with its own
		/// alias list, so aliases can nest.
		/// </summary>
		private List<Player> playerAliases;

		public string PlayerName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _playerName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_playerName = value;
			}
		}

		public int PlayerId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _playerId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_playerId = value;
			}
		}

		public short PokerSiteId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _pokerSiteId;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_pokerSiteId = value;
			}
		}

		public int CashHands
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _cashHands;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_cashHands = value;
			}
		}

		public int TourneyHands
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _tourneyHands;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_tourneyHands = value;
			}
		}

		public short OptimizationStatus
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return _optimizationStatus;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_optimizationStatus = value;
			}
		}

		/// <summary>
		/// The key is rebuilt on every read, so it follows later changes to PlayerName or
		/// PokerSiteId.
		/// </summary>
		public string PlayerNameAndSiteIdentifier
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Builds a key like "name_3"; a name containing "_" makes the split point
				// ambiguous.
				string playerName = PlayerName;
				short pokerSiteId = PokerSiteId;
				return playerName + "_" + pokerSiteId;
			}
		}

		public List<Player> AliasPlayers
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return playerAliases;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				playerAliases = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Player()
		{
			// A new player with name "" and site 0 gives the key "_0".
			_playerName = string.Empty;
			// Each Player gets its own list, so adding an alias to one player never shows up on
			// another.
			playerAliases = new List<Player>();
		}
	}
}
