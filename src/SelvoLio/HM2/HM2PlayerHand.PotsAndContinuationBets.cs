/*
 * Reports read-only facts about one player's hand, recomputed on every read from the flop, turn
 * and river records, the pot snapshot taken after each street, the stack and net result, the board
 * and hole card bytes, and the game's big blind. Most boolean getters return false when the street
 * record is null. Otherwise they compare a numeric situation id, or test how the street's action
 * string begins or what its second character is. Amount getters return 0 for a missing street, and
 * money is converted from cents by dividing by 100 or by the big blind. The card getters call
 * SortHoleCards before reading the hole card fields; apart from that call, every getter here only
 * reads state.
 */
using SelvoLio.HM2;
using SessionRecords;
using System;
using System.Runtime.CompilerServices;
using tDcs4aLBWEVucwcxOhN;

namespace SelvoLio.HM2
{
	internal partial class HM2PlayerHand : IHM2PlayerHand
	{
		/// <summary>
		/// True only when a turn record exists and its situation id is 2. The three getters below
		/// split this same case by how the turn action string begins.
		/// </summary>
		public bool TurnFacingDonkBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null)
				{
					return turn.turn_situation_id == 2;
				}
				return false;
			}
		}

		public bool TurnFoldvsDonkBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Repeats the id check from TurnFacingDonkBet, so fold, call and raise can never
				// be true without it. The prefix comes from the lookup keyed 4488, which every
				// StartsWith-based Fold getter in this file uses, on the turn and river alike.
				if (turn != null && turn.turn_situation_id == 2)
				{
					return turn.turn_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488));
				}
				return false;
			}
		}

		public bool TurnCallvsDonkBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null && turn.turn_situation_id == 2)
				{
					// Call getters use key 4494, which CallRiver also tests.
					return turn.turn_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494));
				}
				return false;
			}
		}

		public bool TurnRaisevsDonkBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null && turn.turn_situation_id == 2)
				{
					// Uses key 4500. An action string that starts with none of the three prefixes
					// leaves all three getters false, even while TurnFacingDonkBet is true.
					return turn.turn_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
				}
				return false;
			}
		}

		/// <summary>
		/// Follows the same pattern as the id 2 group, keyed on situation id 3. The three getters
		/// below add the same 4488, 4494 and 4500 prefix tests.
		/// </summary>
		public bool TurnFacingBetAndRaise
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null)
				{
					return turn.turn_situation_id == 3;
				}
				return false;
			}
		}

		public bool TurnFoldvsBetAndRaise
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null && turn.turn_situation_id == 3)
				{
					// The gate and prefix key match the id 2 group; only the situation id differs.
					return turn.turn_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488));
				}
				return false;
			}
		}

		public bool TurnCallvsBetAndRaise
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null && turn.turn_situation_id == 3)
				{
					return turn.turn_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494));
				}
				return false;
			}
		}

		public bool TurnRaisevsBetAndRaise
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null && turn.turn_situation_id == 3)
				{
					return turn.turn_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
				}
				return false;
			}
		}

		/// <summary>
		/// Same pattern again, keyed on situation id 4, with the fold, call and raise split below.
		/// </summary>
		public bool TurnFacingBetAndCall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null)
				{
					return turn.turn_situation_id == 4;
				}
				return false;
			}
		}

		public bool TurnFoldvsBetAndCall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null && turn.turn_situation_id == 4)
				{
					return turn.turn_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488));
				}
				return false;
			}
		}

		public bool TurnCallvsBetAndCall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null && turn.turn_situation_id == 4)
				{
					return turn.turn_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494));
				}
				return false;
			}
		}

		public bool TurnRaisevsBetAndCall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null && turn.turn_situation_id == 4)
				{
					return turn.turn_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
				}
				return false;
			}
		}

		/// <summary>
		/// Id 5 has no fold, call or raise split; this getter only reports the id.
		/// </summary>
		public bool TurnDonkBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null)
				{
					return turn.turn_situation_id == 5;
				}
				return false;
			}
		}

		/// <summary>
		/// River id 1 has its own group, whose fold, call and raise getters test a single character
		/// rather than a prefix.
		/// </summary>
		public bool RiverCheckRaiseOccured
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null)
				{
					return river.river_situation_id == 1;
				}
				return false;
			}
		}

		public bool RiverFoldvsCheckRaise
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The Length > 1 check guards index 1, so an action string of zero or one
				// character yields false instead of an IndexOutOfRangeException. The string is
				// fetched twice, once for the length and once for the character.
				if (river != null && river.river_situation_id == 1 && river.river_action_string().Length > 1)
				{
					return river.river_action_string()[1] == 'F';
				}
				return false;
			}
		}

		public bool RiverCallvsCheckRaise
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null && river.river_situation_id == 1 && river.river_action_string().Length > 1)
				{
					// Reads the same second character. A 'C' there makes only this getter of the
					// three true.
					return river.river_action_string()[1] == 'C';
				}
				return false;
			}
		}

		public bool RiverRaisevsCheckRaise
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null && river.river_situation_id == 1 && river.river_action_string().Length > 1)
				{
					// An 'R' in the second position selects this case. Any character other than
					// 'F', 'C' or 'R' leaves all three check-raise getters false.
					return river.river_action_string()[1] == 'R';
				}
				return false;
			}
		}

		/// <summary>
		/// River ids 2 to 4 mirror the turn groups above, using the same three prefix keys, and id
		/// 5 again stands alone.
		/// </summary>
		public bool RiverFacingDonkBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null)
				{
					return river.river_situation_id == 2;
				}
				return false;
			}
		}

		public bool RiverFoldvsDonkBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null && river.river_situation_id == 2)
				{
					// The river fold, call and raise tests use the same keys 4488, 4494 and 4500
					// as the turn.
					return river.river_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488));
				}
				return false;
			}
		}

		public bool RiverCallvsDonkBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null && river.river_situation_id == 2)
				{
					return river.river_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494));
				}
				return false;
			}
		}

		public bool RiverRaisevsDonkBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null && river.river_situation_id == 2)
				{
					return river.river_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
				}
				return false;
			}
		}

		public bool RiverFacingBetAndRaise
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null)
				{
					return river.river_situation_id == 3;
				}
				return false;
			}
		}

		public bool RiverFoldvsBetAndRaise
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null && river.river_situation_id == 3)
				{
					return river.river_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488));
				}
				return false;
			}
		}

		public bool RiverCallvsBetAndRaise
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null && river.river_situation_id == 3)
				{
					return river.river_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494));
				}
				return false;
			}
		}

		public bool RiverRaisevsBetAndRaise
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null && river.river_situation_id == 3)
				{
					return river.river_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
				}
				return false;
			}
		}

		public bool RiverFacingBetAndCall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null)
				{
					return river.river_situation_id == 4;
				}
				return false;
			}
		}

		public bool RiverFoldvsBetAndCall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null && river.river_situation_id == 4)
				{
					return river.river_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4488));
				}
				return false;
			}
		}

		public bool RiverCallvsBetAndCall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null && river.river_situation_id == 4)
				{
					return river.river_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494));
				}
				return false;
			}
		}

		public bool RiverRaisevsBetAndCall
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null && river.river_situation_id == 4)
				{
					return river.river_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4500));
				}
				return false;
			}
		}

		public bool RiverDonkBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null)
				{
					return river.river_situation_id == 5;
				}
				return false;
			}
		}

		/// <summary>
		/// Requires a strictly positive net result, so a break-even hand with netAmountWonInCents
		/// of 0 counts as not won.
		/// </summary>
		public bool WonHand
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return netAmountWonInCents > 0;
			}
		}

		public short RiverStackToPotRatio
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// When the pot after the turn is 0 or less, this returns -1 instead of dividing.
				if (potSizeAfterTurnInCents > 0)
				{
					// Subtracts from the starting stack every amount put in before the river: the
					// three preflop amounts plus the flop and turn bet and call amounts, with a
					// missing street contributing 0. The remainder is divided by the pot after the
					// turn using long integer division, which truncates, and the quotient is cast
					// to short. Example: a stack of 10000 minus preflop posted 100, preflop call
					// 200, flop bet 300 and turn call 400 leaves 9000. A pot of 3000 then gives 3,
					// and a pot of 4000 gives 2.
					return (short)((stackSizeInCents - preflopBetAmountInCents - preflopCallAmountInCents - preflopPostedAmountInCents - ((flop != null) ? flop.flop_betamountincents : 0) - ((flop != null) ? flop.flop_callamountincents : 0) - ((turn != null) ? turn.turn_betamountincents : 0) - ((turn != null) ? turn.turn_callamountincents : 0)) / potSizeAfterTurnInCents);
				}
				return -1;
			}
		}

		public bool wentBustoOnThisHand
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// True when the net loss equals the whole starting stack, for example a stack of
				// 5000 with a net of -5000. A stack of 0 with a net of 0 also matches.
				return netAmountWonInCents == stackSizeInCents * -1;
			}
		}

		public string HoleCardString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Cards cards = new Cards();
				// SortHoleCards runs before the four card fields are read. A field equal to
				// byte.MaxValue marks an empty slot and is skipped, so a hand with two known cards
				// yields a two-card string.
				SortHoleCards();
				if (holeCard1 != byte.MaxValue)
				{
					cards.AddCard(new Card(holeCard1));
				}
				if (holeCard2 != byte.MaxValue)
				{
					cards.AddCard(new Card(holeCard2));
				}
				if (holeCard3 != byte.MaxValue)
				{
					cards.AddCard(new Card(holeCard3));
				}
				if (holeCard4 != byte.MaxValue)
				{
					cards.AddCard(new Card(holeCard4));
				}
				// ToShortString formats only the cards added above, in the order the fields hold
				// after sorting.
				return cards.ToShortString();
			}
		}

		public string HandGroup
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Cards cards = new Cards();
				// Same card collection as HoleCardString. Keep the SortHoleCards call first so that
				// the fields it prepares are already set before they are read.
				SortHoleCards();
				if (holeCard1 != byte.MaxValue)
				{
					cards.AddCard(new Card(holeCard1));
				}
				if (holeCard2 != byte.MaxValue)
				{
					cards.AddCard(new Card(holeCard2));
				}
				if (holeCard3 != byte.MaxValue)
				{
					cards.AddCard(new Card(holeCard3));
				}
				if (holeCard4 != byte.MaxValue)
				{
					cards.AddCard(new Card(holeCard4));
				}
				// Only this final read differs from HoleCardString.
				return cards.HandGroup;
			}
		}

		public string HandGroupOmaha
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				Cards cards = new Cards();
				SortHoleCards();
				if (holeCard1 != byte.MaxValue)
				{
					cards.AddCard(new Card(holeCard1));
				}
				if (holeCard2 != byte.MaxValue)
				{
					cards.AddCard(new Card(holeCard2));
				}
				if (holeCard3 != byte.MaxValue)
				{
					cards.AddCard(new Card(holeCard3));
				}
				if (holeCard4 != byte.MaxValue)
				{
					cards.AddCard(new Card(holeCard4));
				}
				// Gathers the cards the same way as HandGroup but reads HandGroupOmaha from the
				// collection. Fields equal to byte.MaxValue are again left out, so the collection
				// holds only the filled slots.
				return cards.HandGroupOmaha;
			}
		}

		public bool TurnOverCard
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Returns false without touching boardCards when TurnHappened is false.
				if (!TurnHappened)
				{
					return false;
				}
				// Each card's rank is its byte value modulo 13. A flop card with residue 0 ends
				// the check with false; otherwise the loop keeps the highest flop residue.
				int highestFlopRank = 0;
				for (int i = 0; i < 3; i++)
				{
					// Indexes 0 to 2 of boardCards hold the flop. The array must hold at least
					// four entries here and at least five for the river check, or an
					// IndexOutOfRangeException is thrown.
					int flopRank = boardCards[i] % 13;
					if (flopRank == 0)
					{
						return false;
					}
					if (flopRank > highestFlopRank)
					{
						highestFlopRank = flopRank;
					}
				}
				// A turn residue of 0 returns true without comparing; any other turn residue must
				// be strictly higher. Example: flop bytes 5, 18 and 30 give residues 5, 5 and 4,
				// so the highest is 5. A turn byte of 20 gives 7 and returns true, 31 gives 5 and
				// returns false because ties do not count, and 26 gives 0 and returns true.
				int turnRank = boardCards[3] % 13;
				if (turnRank != 0)
				{
					return turnRank > highestFlopRank;
				}
				return true;
			}
		}

		public bool RiverOverCard
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Runs the same test as TurnOverCard, but is gated on RiverHappened and compares
				// boardCards[4] with the flop. The turn card at index 3 is not considered.
				if (!RiverHappened)
				{
					return false;
				}
				int highestFlopRank = 0;
				for (int i = 0; i < 3; i++)
				{
					int flopRank = boardCards[i] % 13;
					if (flopRank == 0)
					{
						return false;
					}
					if (flopRank > highestFlopRank)
					{
						highestFlopRank = flopRank;
					}
				}
				int riverRank = boardCards[4] % 13;
				if (riverRank != 0)
				{
					return riverRank > highestFlopRank;
				}
				return true;
			}
		}

		public long StackSizeInBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Long division truncates: 2550 cents with a 100-cent big blind gives 25. A
				// BigBlindInCents of 0 throws DivideByZeroException here and in FinalPotSizeInBB.
				return stackSizeInCents / gameInfo.BigBlindInCents;
			}
		}

		public long FinalPotSizeInBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Uses the largest figure from FinalPotSizeInCents, truncated to whole big blinds.
				return FinalPotSizeInCents / gameInfo.BigBlindInCents;
			}
		}

		public double FlopPotSizeInBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The double getters keep fractions, so 250 cents with a 100-cent big blind gives
				// 2.5. Each street's size is the snapshot taken after the previous street, so the
				// flop size is the pot after preflop. With a zero big blind these return infinity
				// or NaN rather than throwing.
				return (double)potSizeAfterPreflopInCents / (double)gameInfo.BigBlindInCents;
			}
		}

		public double TurnPotSizeInBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (double)potSizeAfterFlopInCents / (double)gameInfo.BigBlindInCents;
			}
		}

		public double RiverPotSizeInBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (double)potSizeAfterTurnInCents / (double)gameInfo.BigBlindInCents;
			}
		}

		public double AfterRiverPotSizeInBB
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (double)potSizeAfterRiverInCents / (double)gameInfo.BigBlindInCents;
			}
		}

		public decimal PotSizeAfterPreflop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The divisor new decimal(1000, 0, 0, false, 1) is 1000 with scale 1, which is
				// 100.0, so 12345 cents become 123.45. All four streets use the same divisor.
				return (decimal)potSizeAfterPreflopInCents / new decimal(1000, 0, 0, isNegative: false, 1);
			}
		}

		public decimal PotSizeAfterFlop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (decimal)potSizeAfterFlopInCents / new decimal(1000, 0, 0, isNegative: false, 1);
			}
		}

		public decimal PotSizeAfterTurn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (decimal)potSizeAfterTurnInCents / new decimal(1000, 0, 0, isNegative: false, 1);
			}
		}

		public decimal PotSizeAfterRiver
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (decimal)potSizeAfterRiverInCents / new decimal(1000, 0, 0, isNegative: false, 1);
			}
		}

		/// <summary>
		/// These four getters return the raw cent values, unchanged, that the decimal and big blind
		/// conversions above are built on.
		/// </summary>
		public long PotSizeAfterPreflopInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return potSizeAfterPreflopInCents;
			}
		}

		public long PotSizeAfterFlopInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return potSizeAfterFlopInCents;
			}
		}

		public long PotSizeAfterTurnInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return potSizeAfterTurnInCents;
			}
		}

		public long PotSizeAfterRiverInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return potSizeAfterRiverInCents;
			}
		}

		public short EquityPCTWhenAllin
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return equityPctWhenAllIn;
			}
		}

		public bool CallRiver
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// With no river record there is no river call.
				if (river == null)
				{
					return false;
				}
				// True when the river action string starts with the 4494 prefix used by the call
				// getters. Failing that, it tests the prefix keyed 395612, fetching the string
				// again for the second test.
				if (!river.river_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(4494)))
				{
					return river.river_action_string().StartsWith(lypW9YLunjHhLnZY06o.U8G9dPAPRkg(395612));
				}
				return true;
			}
		}

		public long FlopCallAmountInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// All six amount getters report 0 for a street with no record, so a caller cannot
				// tell a missing street from one where nothing was put in.
				if (flop != null)
				{
					return flop.flop_callamountincents;
				}
				return 0L;
			}
		}

		public long FlopBetAmountInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (flop != null)
				{
					return flop.flop_betamountincents;
				}
				return 0L;
			}
		}

		public long TurnCallAmountInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null)
				{
					return turn.turn_callamountincents;
				}
				return 0L;
			}
		}

		public long TurnBetAmountInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null)
				{
					return turn.turn_betamountincents;
				}
				return 0L;
			}
		}

		public long RiverCallAmountInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null)
				{
					return river.river_callamountincents;
				}
				return 0L;
			}
		}

		public long RiverBetAmountInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null)
				{
					return river.river_betamountincents;
				}
				return 0L;
			}
		}

		public long FinalPotSizeInCents
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Starts at 0 and keeps the largest of the four pot snapshots and the absolute net
				// result, so a record where all of these are zero returns 0. Example: preflop 300,
				// flop 900, turn and river 0, and net -1200 give 1200. The net result wins
				// whenever it exceeds every recorded pot.
				long largestPot = 0L;
				if (potSizeAfterRiverInCents > largestPot)
				{
					largestPot = potSizeAfterRiverInCents;
				}
				if (potSizeAfterTurnInCents > largestPot)
				{
					largestPot = potSizeAfterTurnInCents;
				}
				if (potSizeAfterFlopInCents > largestPot)
				{
					largestPot = potSizeAfterFlopInCents;
				}
				if (potSizeAfterPreflopInCents > largestPot)
				{
					largestPot = potSizeAfterPreflopInCents;
				}
				if (Math.Abs(netAmountWonInCents) > largestPot)
				{
					largestPot = Math.Abs(netAmountWonInCents);
				}
				return largestPot;
			}
		}

		public bool HeroSawFlop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The Hero getters test whether a per-street record exists, while SawFlop, SawTurn
				// and SawRiver below compare maxStreetSeen. The two sets can disagree when one
				// source is filled and the other is not.
				return flop != null;
			}
		}

		public bool HeroSawTurn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return turn != null;
			}
		}

		public bool HeroSawRiver
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return river != null;
			}
		}

		public bool SawFlop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Compares with >= against the StreetType value cast to byte, so a later street
				// also counts.
				return maxStreetSeen >= (byte)StreetType.Flop;
			}
		}

		public bool SawTurn
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return maxStreetSeen >= (byte)StreetType.Turn;
			}
		}

		public bool SawRiver
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return maxStreetSeen >= (byte)StreetType.River;
			}
		}

		public bool SawShowdown
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Uses equality rather than >=, so only a maxStreetSeen equal to Showdown counts.
				return maxStreetSeen == (byte)StreetType.Showdown;
			}
		}

		public bool FlopContinuationBetMade
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The Made getters test continuation-bet id 1. Ids 3, 4 and 5 drive the Folded,
				// Called and Raised getters below.
				if (flop != null)
				{
					return flop.flop_continuationbetsituation_id == 1;
				}
				return false;
			}
		}

		public bool TurnContinuationBetMade
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null)
				{
					return turn.turn_continuationbetsituation_id == 1;
				}
				return false;
			}
		}

		public bool RiverContinuationBetMade
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null)
				{
					return river.river_continuationbetsituation_id == 1;
				}
				return false;
			}
		}

		public bool FacingFlopContinuationBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// True for ids 3, 4 or 5, exactly the ids the Folded, Called and Raised getters
				// test, so this is true whenever any one of those is.
				if (flop == null)
				{
					return false;
				}
				if (flop.flop_continuationbetsituation_id != 4 && flop.flop_continuationbetsituation_id != 3)
				{
					return flop.flop_continuationbetsituation_id == 5;
				}
				return true;
			}
		}

		public bool FacingTurnContinuationBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Applies the same three-id rule to the turn record.
				if (turn == null)
				{
					return false;
				}
				if (turn.turn_continuationbetsituation_id != 4 && turn.turn_continuationbetsituation_id != 3)
				{
					return turn.turn_continuationbetsituation_id == 5;
				}
				return true;
			}
		}

		public bool FacingRiverContinuationBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Applies the same three-id rule to the river record.
				if (river == null)
				{
					return false;
				}
				if (river.river_continuationbetsituation_id != 4 && river.river_continuationbetsituation_id != 3)
				{
					return river.river_continuationbetsituation_id == 5;
				}
				return true;
			}
		}

		public bool FoldedToFlopContinuationBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Tests id 3 alone; FacingFlopContinuationBet already includes it.
				if (flop != null)
				{
					return flop.flop_continuationbetsituation_id == 3;
				}
				return false;
			}
		}

		public bool FoldedToTurnContinuationBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null)
				{
					return turn.turn_continuationbetsituation_id == 3;
				}
				return false;
			}
		}

		public bool FoldedToRiverContinuationBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null)
				{
					return river.river_continuationbetsituation_id == 3;
				}
				return false;
			}
		}

		public bool CalledFlopContinuationBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Tests id 4 alone, the second id in the Facing set.
				if (flop != null)
				{
					return flop.flop_continuationbetsituation_id == 4;
				}
				return false;
			}
		}

		public bool CalledTurnContinuationBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null)
				{
					return turn.turn_continuationbetsituation_id == 4;
				}
				return false;
			}
		}

		public bool CalledRiverContinuationBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null)
				{
					return river.river_continuationbetsituation_id == 4;
				}
				return false;
			}
		}

		public bool RaisedFlopContinuationBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Tests id 5 alone, the last id in the Facing set.
				if (flop != null)
				{
					return flop.flop_continuationbetsituation_id == 5;
				}
				return false;
			}
		}

		public bool RaisedTurnContinuationBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (turn != null)
				{
					return turn.turn_continuationbetsituation_id == 5;
				}
				return false;
			}
		}

		public bool RaisedRiverContinuationBet
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (river != null)
				{
					return river.river_continuationbetsituation_id == 5;
				}
				return false;
			}
		}
	}
}
