
namespace SelvoLio.HM3
{
    /// <summary>
    /// track the percent of time the player continues (with any bet size) relative to when continuation bets are missed
    /// </summary>
    public class StatFlopBetVsMissedCBetRaisedPot : StatBase
  {

    /// <summary>
    /// One shared count of missed continuation bets across flop, turn and river, in and out of
    /// position; a single hand can add up to five.
    /// </summary>
    private int m_NumberOfCBetChecks = 0;
    /// <summary>
    /// Matching count of bets made after those checks; every increment is nested under a check
    /// increment, so it never exceeds the denominator.
    /// </summary>
    private int m_NumberOfCBetCallsOrRaises = 0;



      public override StatCategories Category
      {
          get
          {
              return StatCategories.vsMissedCbet;
          }
      }


      /// <summary>
      /// Only hands with FirstThreeBetPositionType UNOPENED_POT are counted; all others leave both
      /// counters unchanged.
      /// </summary>
      public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {

            //collect total # of hands for this player in this category where CBetting stats are relevant
            // ... this player would be open-raising a pot and not be in the blinds
            if (playerhand.FirstThreeBetPositionType == 0)
            {
                //track against flop check
                if (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsInPosition)
                {

                    System.Threading.Interlocked.Increment(ref this.m_NumberOfCBetChecks);

                    //if this was a flop bet
                    if (playerhand.BetFlop)
                    {
                        System.Threading.Interlocked.Increment(ref this.m_NumberOfCBetCallsOrRaises);
                    }

                }

                //track against turn check
                if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsInPosition)
                {

                    System.Threading.Interlocked.Increment(ref this.m_NumberOfCBetChecks);

                    //if this was a turn bet
                    if (playerhand.BetTurn)
                    {
                        System.Threading.Interlocked.Increment(ref this.m_NumberOfCBetCallsOrRaises);
                    }


                }


                //track against river check
                if (playerhand.OpponentCheckedRiverContinuationBetAndPlayerIsInPosition)
                {

                    System.Threading.Interlocked.Increment(ref this.m_NumberOfCBetChecks);

                    //if this was a river bet
                    if (playerhand.BetRiver)
                    {
                        System.Threading.Interlocked.Increment(ref this.m_NumberOfCBetCallsOrRaises);
                    }

                }


                //track against flop check
                if (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition)
                {

                    // Out of position the flop check is answered by a turn bet, one street later
                    // than in the in-position case, so BetTurn is tested here.
                    System.Threading.Interlocked.Increment(ref this.m_NumberOfCBetChecks);

                    //if this was a turn bet
                    if (playerhand.BetTurn)
                    {
                        System.Threading.Interlocked.Increment(ref this.m_NumberOfCBetCallsOrRaises);
                    }


                }


                //track against turn check
                if (playerhand.OpponentCheckedTurnContinuationBetAndPlayerIsOutOfPosition)
                {

                    // Likewise a turn check out of position is answered by a river bet.
                    System.Threading.Interlocked.Increment(ref this.m_NumberOfCBetChecks);

                    //if this was a river bet
                    if (playerhand.BetRiver)
                    {
                        System.Threading.Interlocked.Increment(ref this.m_NumberOfCBetCallsOrRaises);
                    }

                }



            }

        }

    public override string Header
    {
      get { return "% CBet vs missed cbet"; }
    }

    public override string SearchTerms
    {
      get { return "% of hands where player raises large pre flop and is check-raised on the flop"; }
    }

    public override string UserStatname
    {
      get { return "FlopBetvsMissedCbetRaisedPot"; }
    }


    public override string NumericalSortKey1
    {
      get { return "20X"; }
    }


    public override string HeaderMouseOverText
    {
      get { return "% of time player bet missed cbet on any street when he raised pre-flow"; }
    }

    public override string MouseOverText
    {
      get { return ""; }
    }

    /// <summary>
    /// Example: a hand with checked flop and turn in position plus a flop bet adds 2 to the
    /// denominator and 1 to the numerator, giving 0.5 alone. Returns decimal.MinValue when nothing
    /// qualified.
    /// </summary>
    public override object Value
    {
      get 
      {

        //calculate the value for this stat
        return this.m_NumberOfCBetChecks > 0 ? 1.0m * this.m_NumberOfCBetCallsOrRaises / this.m_NumberOfCBetChecks : decimal.MinValue;
      }
      
    }

    public override object Denominator
    {
      get 
      {
        
        //get specific denominator for this stat
        return this.m_NumberOfCBetChecks;
      }

    }

    public override StatAggregators Aggregator
    {
      get { return StatAggregators.Average; }
    }

    public override StatDataTypes DataType
    {
      get { return StatDataTypes.Percentage; }
    }


    /// <summary>
    /// returns a new instance of this stat
    /// </summary>
    /// <returns></returns>
    public override object Clone()
    {
      // Returns a fresh instance with zeroed counters instead of copying the counts of this one.
      return new StatFlopBetVsMissedCBetRaisedPot();
    }


  }
}
