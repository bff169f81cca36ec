/*
 * Describes a hand's game type as text, and looks it up only when asked. ProcessPlayerHand stores
 * just the game type id. When Value is read, it finds that id in
 * PokerManager.Instance.GameInfosByID and adds a suffix chosen by the Omaha, Omaha Hi/Lo and
 * Hold'em tests. It caches the result with its id, so repeated reads for the same id skip the
 * lookup. Clone and the constructor start with an empty cache marked by id -1.
 */
using SelvoLio.HM3;
namespace SelvoLio.HM2
{
	public class StatGameTypeDescription : StatBase
	{
		/// <summary>
		/// Id whose text is in cachedDescription. It starts at -1, so the first read misses the
		/// cache unless gameTypeId is itself -1, in which case the empty initial description comes
		/// back.
		/// </summary>
		private int cachedGameTypeId;

		private string cachedDescription;

		/// <summary>
		/// Id from the latest processed hand; zero until ProcessPlayerHand runs.
		/// </summary>
		private int gameTypeId;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ProcessPlayerHand(IHM2PlayerHand playerhand)
		{
			// Stores only the id here; the table lookup and string building wait until Value is
			// read.
			gameTypeId = playerhand.GameInfo.GameType_ID;
		}

		public override string Header
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245600);
			}
		}

		public override string SearchTerms
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245622);
			}
		}

		public override string UserStatname
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245694);
			}
		}

		public override StatCategories Category
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return StatCategories.General;
			}
		}

		public override string NumericalSortKey1
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(107468);
			}
		}

		public override string HeaderMouseOverText
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245740);
			}
		}

		public override string MouseOverText
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return "";
			}
		}

		public override object Value
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Cache hit: the same id as the last successful lookup returns the stored text
				// without touching the game table.
				if (cachedGameTypeId == gameTypeId)
				{
					return cachedDescription;
				}
				// An unknown id returns null and leaves the cache as it was, so a later read
				// retries the lookup.
				if (!PokerManager.Instance.GameInfosByID.ContainsKey(gameTypeId))
				{
					return null;
				}
				// The entry is cast directly, so every entry in GameInfosByID reached here has to
				// be a GameInfo.
				GameInfo gameInfo = (GameInfo)PokerManager.Instance.GameInfosByID[gameTypeId];
				// Checked in order: IsOmaha, then IsOmahaHiLo, then IsHoldem, each adding its own
				// fixed string to GameTypeDescription. Any other game keeps GameTypeDescription
				// unchanged. Because IsOmaha is tested first, a game that passes both Omaha tests
				// gets the first suffix.
				string description = (!gameInfo.IsOmaha()) ? (gameInfo.IsOmahaHiLo() ? (gameInfo.GameTypeDescription + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245812)) : ((!gameInfo.IsHoldem()) ? gameInfo.GameTypeDescription : (gameInfo.GameTypeDescription + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245822)))) : (gameInfo.GameTypeDescription + tDcs4aLBWEVucwcxOhN.lypW9YLunjHhLnZY06o.U8G9dPAPRkg(245796));
				// Caches the text under this id; a later read with the same gameTypeId returns it
				// directly.
				cachedDescription = description;
				cachedGameTypeId = gameTypeId;
				return description;
			}
		}

		public override object Denominator
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		public override StatAggregators Aggregator
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return StatAggregators.None;
			}
		}

		public override StatDataTypes DataType
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return StatDataTypes.Text;
			}
		}

		public override StatSortComparers SortComparer
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return StatSortComparers.GameTypeDescription;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return new StatGameTypeDescription();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public StatGameTypeDescription()
		{
			SelvoLio.Runtime.RuntimeInitializer.Initialize();
			// -1 marks the cache as empty until the first successful lookup fills it.
			cachedGameTypeId = -1;
			cachedDescription = string.Empty;
		}
	}
}
