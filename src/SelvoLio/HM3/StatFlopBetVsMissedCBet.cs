
namespace SelvoLio.HM3
{
    /// <summary>
    /// track the percent of time the player continues (with any bet size) relative to when continuation bets are missed
    /// </summary>
    public class StatFlopBetVsMissedCBet : StatBase
  {

    /// <summary>
    /// Hands where the opponent checked the flop continuation bet while the player was in position;
    /// the denominator.
    /// </summary>
    private int m_NumberOfCBetChecks = 0;
    /// <summary>
    /// Of those hands, the ones where the player bet the flop; BetFlop is only looked at inside the
    /// in-position check.
    /// </summary>
    private int m_NumberOfFlopCallsAtMissedCBets = 0;



      public override StatCategories Category
      {
          get
          {
              return StatCategories.vsMissedCbet;
          }
      }


      /// <summary>
      /// Only the in-position flop case is counted here, with no filter on how the pot was opened.
      /// </summary>
      public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {

      //collect total # of hands for this player where the opponent missed the flop continuation bet and player is in position
      if (playerhand.OpponentCheckedFlopContinuationBetAndPlayerIsInPosition)
      {
        System.Threading.Interlocked.Increment(ref this.m_NumberOfCBetChecks);

        //if this was a flop bet
        if (playerhand.BetFlop)
        {
          // Nested under the check so the numerator never exceeds the denominator.
          System.Threading.Interlocked.Increment(ref this.m_NumberOfFlopCallsAtMissedCBets);
        }

      }
    }

    public override string Header
    {
      get { return "Flop bet vs missed CBet"; }
    }

    public override string SearchTerms
    {
      get { return "% of hands where player raises large pre flop and is check-raised on the flop"; }
    }

    public override string UserStatname
    {
      get { return "FlopBetvsMissedCbet"; }
    }


    public override string NumericalSortKey1
    {
      get { return "20A"; }
    }


    public override string HeaderMouseOverText
    {
      get { return "Percent of single-raised pots flopped when player raises pre flop and gets check-raised"; }
    }

    public override string MouseOverText
    {
      get { return ""; }
    }

    /// <summary>
    /// Example: 4 flop bets after 10 missed continuation bets gives 0.4; with no qualifying hands
    /// it returns decimal.MinValue.
    /// </summary>
    public override object Value
    {
      get 
      {

        //calculate the value for this stat
        return this.m_NumberOfCBetChecks > 0 ? 1.0m * this.m_NumberOfFlopCallsAtMissedCBets / this.m_NumberOfCBetChecks : decimal.MinValue;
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
      return new StatFlopBetVsMissedCBet();
    }


  }
}
