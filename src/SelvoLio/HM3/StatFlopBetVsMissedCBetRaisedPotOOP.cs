
namespace SelvoLio.HM3
{
    /// <summary>
    /// track the percent of time the player continues (with any bet size) relative to when continuation bets are missed
    /// </summary>
    public class StatFlopBetVsMissedCBetRaisedPotOOP : StatBase
  {

    /// <summary>
    /// Missed continuation bets out of position on flop and turn only; no river case is tracked, so
    /// one hand adds at most two.
    /// </summary>
    private int m_NumberOfCBetChecks = 0;
    /// <summary>
    /// Bets made in answer to those checks; never more than the denominator.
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
      /// Out of position the response is looked for one street later: a flop check pairs with
      /// BetTurn and a turn check with BetRiver.
      /// </summary>
      public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {

            //collect total # of hands for this player in this category where CBetting stats are relevant
            // ... this player would be open-raising a pot and not be in the blinds
            if (playerhand.FirstThreeBetPositionType == 0)
            {
             
                //track against flop check
                if (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsOutOfPosition)
                {

                    // A flop check counts even when the hand never reaches the turn, so it stays
                    // in the denominator without a matching bet.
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
      get { return "% CBet vs missed cbet OOP"; }
    }

    public override string SearchTerms
    {
      get { return "% of hands where player raises large pre flop and is check-raised on the flop"; }
    }

    public override string UserStatname
    {
      get { return "FlopBetvsMissedCbetOOP"; }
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
    /// Example: 1 turn bet after 4 out-of-position checks gives 0.25; decimal.MinValue when nothing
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
      return new StatFlopBetVsMissedCBetRaisedPotOOP();
    }


  }
}
