/*
 * Builds three static lookup tables keyed by PostflopAnalysisStepSpot, all filled once by the
 * static constructor before any static member of the class is first used. AdviceBySpot gives each
 * of 19 spots an array of one to four HandPredicate delegates, ExplanationBySpot gives the same 19
 * spots a text, and SummaryBySpot gives texts for only six of them. The texts come either from
 * StringLookup.StringTable.Lookup with a numeric key or from methods on
 * IDQBrdVjZr5nJSO3JxE.AdviceTexts, and each is fetched once here rather than on every lookup.
 */
using System.Collections.Generic;
using HandFiltering;
using LeakBuster.Models;
using SelvoLio;

namespace PokerLeakRules;

internal partial class PreflopLeakChecks
{
	/// <summary>
	/// The runtime runs this once per application domain, thread-safely, before the first static
	/// access. Each table uses a collection initializer, which calls Add, so a spot listed twice in
	/// one table throws ArgumentException here; that surfaces as TypeInitializationException and
	/// leaves the whole class unusable for the rest of the process.
	/// </summary>
	static PreflopLeakChecks()
	{
		// A static constructor has no instance, so every method group bound here must be a static
		// method. The size in new HandPredicate[n] must equal the number of entries in its braces
		// or the code will not compile, so adding a predicate to a spot also means raising n; for
		// example Preflop_2_Calling3BetsOutOfPosition2277 lists four predicates under
		// HandPredicate[4]. Within each array the predicates keep the order written here.
		AdviceBySpot = new Dictionary<PostflopAnalysisStepSpot, HandPredicate[]>
		{
			{
				PostflopAnalysisStepSpot.Preflop_1_4BetBluffingTooOften,
				new HandPredicate[2]
				{
					new HandPredicate(IsFourBetLeak),
					new HandPredicate(IsFourBetAllInSpot)
				}
			},
			{
				PostflopAnalysisStepSpot.Preflop_2_Calling3BetsOutOfPosition2277,
				new HandPredicate[4]
				{
					new HandPredicate(IsOutOfPositionThreeBetSpot),
					new HandPredicate(IsThreeBetStraightDrawSpot),
					new HandPredicate(IsDeepStackedThreeBetCallSpot),
					new HandPredicate(IsFoldedToThreeBetSpot)
				}
			},
			{
				PostflopAnalysisStepSpot.Preflop_3_3BetsOutOfPositionWithMarginalHands,
				new HandPredicate[2]
				{
					new HandPredicate(IsThreeBetOutOfPosition),
					new HandPredicate(IsShortStackThreeBetOutOfPosition)
				}
			},
			{
				PostflopAnalysisStepSpot.Preflop_4_OpenRaisingDominatedAcesInEarlyPosition,
				new HandPredicate[2]
				{
					new HandPredicate(IsUnraisedVpipPfrSpot),
					new HandPredicate(ShouldContinuationBetFlop)
				}
			},
			{
				PostflopAnalysisStepSpot.Preflop_5_OverIsolatingLimpersFromPositionWithMarginalHands,
				new HandPredicate[2]
				{
					new HandPredicate(CanRaiseFromStealPosition),
					new HandPredicate(CanFlopContinuationBet)
				}
			},
			{
				PostflopAnalysisStepSpot.Flop_1_CallingAFlopRaiseWithPocketPairsThatArentOverPairsOnCoordinatedBoards,
				new HandPredicate[3]
				{
					new HandPredicate(VpipSetOrTripsSpot),
					new HandPredicate(VpipSetOrTripsOutOfPosition),
					new HandPredicate(VpipSetOrTripsAllInOutOfPosition)
				}
			},
			{
				PostflopAnalysisStepSpot.Flop_2_CallingAFlopRaiseWithOverPairsOnCoordinatedBoards,
				new HandPredicate[2]
				{
					new HandPredicate(TwoPairVpipSpot),
					new HandPredicate(TwoPairOutOfPositionVpip)
				}
			},
			{
				PostflopAnalysisStepSpot.Flop_3_CheckCallWithMiddleOrBottomPair,
				new HandPredicate[4]
				{
					new HandPredicate(VpipWithMadeFlopHand),
					new HandPredicate(PfrWithMadeFlopHand),
					new HandPredicate(VpipWithPreflopActionPrefix),
					new HandPredicate(VpipStraightDrawsAgainstNuts)
				}
			},
			{
				PostflopAnalysisStepSpot.Flop_4_CheckCallWithMiddleOrBottomPairIn3BetPotNotAs3Bettor,
				new HandPredicate[2]
				{
					new HandPredicate(IsCalledThreeBetLeak),
					new HandPredicate(CalledThreeBetWithListedHoleCards)
				}
			},
			{
				PostflopAnalysisStepSpot.Flop_5_CheckCallWithMiddleOrBottomPairIn3BetPotAs3Bettor,
				new HandPredicate[2]
				{
					new HandPredicate(MatchesPreflopLimpSpot),
					new HandPredicate(IsWeakFlopCallLeak)
				}
			},
			{
				PostflopAnalysisStepSpot.Flop_6_CheckAndCallOOPWithFlushDraw,
				new HandPredicate[2]
				{
					new HandPredicate(IsRiverFlushDrawOutOfPosition),
					new HandPredicate(IsRiverFlushDrawOopBlank)
				}
			},
			{
				PostflopAnalysisStepSpot.Flop_7_Flopping2PairOr3OfAKind,
				new HandPredicate[1]
				{
					new HandPredicate(ShouldBetFlopDraw)
				}
			},
			{
				PostflopAnalysisStepSpot.Turn_1_CheckCallMiddleOrBottomPairOnTheTurn,
				new HandPredicate[3]
				{
					new HandPredicate(IsTurnMadeHandWithDraw),
					new HandPredicate(IsFlopDrawWithTurnFlush),
					new HandPredicate(MatchesFlopMadeHandSpot)
				}
			},
			{
				PostflopAnalysisStepSpot.Turn_2_CheckCallingWithDrawsOnTheTurn,
				new HandPredicate[2]
				{
					new HandPredicate(MatchesFlushDrawSpot),
					new HandPredicate(MatchesTurnStraightDrawSpot)
				}
			},
			{
				PostflopAnalysisStepSpot.Turn_3_CallWithSmallPairsOnTheTurn,
				new HandPredicate[3]
				{
					new HandPredicate(MatchesHoleCardTurnDrawSpot),
					new HandPredicate(MatchesTurnFlushDrawNutsSpot),
					new HandPredicate(MatchesHoleCardPairSpot)
				}
			},
			{
				PostflopAnalysisStepSpot.River_1_BetCheckBluffedRiverOnDrawHeavyBoard,
				new HandPredicate[1]
				{
					new HandPredicate(IsRiverOverpairVpip)
				}
			},
			{
				PostflopAnalysisStepSpot.River_2_FlopTopPairOrOverPairTurnAndRiverAreChecked,
				new HandPredicate[1]
				{
					new HandPredicate(ShouldAvoidBluffRaise)
				}
			},
			{
				PostflopAnalysisStepSpot.River_3_CheckCallingWithWeakMadeHandsOnAll3Streets,
				new HandPredicate[2]
				{
					new HandPredicate(IsRiverTripsOnBoard),
					new HandPredicate(IsFlopTripsBoard)
				}
			},
			{
				PostflopAnalysisStepSpot.River_4_BetSizingOnTheRiverIsTooSmall,
				new HandPredicate[1]
				{
					new HandPredicate(IsThinRiverValueBet)
				}
			}
		};

		// The keys match AdviceBySpot one for one, so every spot that has predicates also has an
		// explanation. The two text sources are mixed from spot to spot; both kinds of call run
		// during type initialization, so an exception from either one makes the static constructor
		// fail.
		ExplanationBySpot = new Dictionary<PostflopAnalysisStepSpot, string>
		{
			{
				PostflopAnalysisStepSpot.Preflop_1_4BetBluffingTooOften,
				IDQBrdVjZr5nJSO3JxE.AdviceTexts.ufWvMjGi9b()
			},
			{
				PostflopAnalysisStepSpot.Preflop_2_Calling3BetsOutOfPosition2277,
				StringLookup.StringTable.Lookup(33858)
			},
			{
				PostflopAnalysisStepSpot.Preflop_3_3BetsOutOfPositionWithMarginalHands,
				IDQBrdVjZr5nJSO3JxE.AdviceTexts.KU5vYGuEvB()
			},
			{
				PostflopAnalysisStepSpot.Preflop_4_OpenRaisingDominatedAcesInEarlyPosition,
				IDQBrdVjZr5nJSO3JxE.AdviceTexts.mUMvt5KysA()
			},
			{
				PostflopAnalysisStepSpot.Preflop_5_OverIsolatingLimpersFromPositionWithMarginalHands,
				StringLookup.StringTable.Lookup(33944)
			},
			{
				PostflopAnalysisStepSpot.Flop_1_CallingAFlopRaiseWithPocketPairsThatArentOverPairsOnCoordinatedBoards,
				IDQBrdVjZr5nJSO3JxE.AdviceTexts.bKSvEwOOr4()
			},
			{
				PostflopAnalysisStepSpot.Flop_2_CallingAFlopRaiseWithOverPairsOnCoordinatedBoards,
				IDQBrdVjZr5nJSO3JxE.AdviceTexts.oiAv4NK58r()
			},
			{
				PostflopAnalysisStepSpot.Flop_3_CheckCallWithMiddleOrBottomPair,
				StringLookup.StringTable.Lookup(34060)
			},
			{
				PostflopAnalysisStepSpot.Flop_4_CheckCallWithMiddleOrBottomPairIn3BetPotNotAs3Bettor,
				StringLookup.StringTable.Lookup(34138)
			},
			{
				PostflopAnalysisStepSpot.Flop_5_CheckCallWithMiddleOrBottomPairIn3BetPotAs3Bettor,
				StringLookup.StringTable.Lookup(34284)
			},
			{
				PostflopAnalysisStepSpot.Flop_6_CheckAndCallOOPWithFlushDraw,
				StringLookup.StringTable.Lookup(34430)
			},
			{
				PostflopAnalysisStepSpot.Flop_7_Flopping2PairOr3OfAKind,
				StringLookup.StringTable.Lookup(34506)
			},
			{
				PostflopAnalysisStepSpot.Turn_1_CheckCallMiddleOrBottomPairOnTheTurn,
				StringLookup.StringTable.Lookup(34708)
			},
			{
				PostflopAnalysisStepSpot.Turn_2_CheckCallingWithDrawsOnTheTurn,
				StringLookup.StringTable.Lookup(34800)
			},
			{
				PostflopAnalysisStepSpot.Turn_3_CallWithSmallPairsOnTheTurn,
				StringLookup.StringTable.Lookup(34876)
			},
			{
				PostflopAnalysisStepSpot.River_1_BetCheckBluffedRiverOnDrawHeavyBoard,
				StringLookup.StringTable.Lookup(34958)
			},
			{
				PostflopAnalysisStepSpot.River_2_FlopTopPairOrOverPairTurnAndRiverAreChecked,
				StringLookup.StringTable.Lookup(35048)
			},
			{
				PostflopAnalysisStepSpot.River_3_CheckCallingWithWeakMadeHandsOnAll3Streets,
				IDQBrdVjZr5nJSO3JxE.AdviceTexts.xfjvSJJrEX()
			},
			{
				PostflopAnalysisStepSpot.River_4_BetSizingOnTheRiverIsTooSmall,
				StringLookup.StringTable.Lookup(35210)
			}
		};

		// Only Preflop_1, Preflop_3, Preflop_4, Flop_1, Flop_2 and River_3 have summaries. Reading
		// any of the other 13 spots with the indexer throws KeyNotFoundException, so lookups in
		// this table need TryGetValue or ContainsKey.
		SummaryBySpot = new Dictionary<PostflopAnalysisStepSpot, string>
		{
			{
				PostflopAnalysisStepSpot.Preflop_1_4BetBluffingTooOften,
				StringLookup.StringTable.Lookup(4938)
			},
			{
				PostflopAnalysisStepSpot.Preflop_3_3BetsOutOfPositionWithMarginalHands,
				StringLookup.StringTable.Lookup(5086)
			},
			{
				PostflopAnalysisStepSpot.Preflop_4_OpenRaisingDominatedAcesInEarlyPosition,
				StringLookup.StringTable.Lookup(5270)
			},
			{
				PostflopAnalysisStepSpot.Flop_1_CallingAFlopRaiseWithPocketPairsThatArentOverPairsOnCoordinatedBoards,
				StringLookup.StringTable.Lookup(5848)
			},
			{
				PostflopAnalysisStepSpot.Flop_2_CallingAFlopRaiseWithOverPairsOnCoordinatedBoards,
				StringLookup.StringTable.Lookup(5624)
			},
			{
				PostflopAnalysisStepSpot.River_3_CheckCallingWithWeakMadeHandsOnAll3Streets,
				StringLookup.StringTable.Lookup(5458)
			}
		};
	}
}
