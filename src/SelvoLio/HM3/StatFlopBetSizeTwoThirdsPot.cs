
namespace SelvoLio.HM3
{
    /// <summary>
    /// track the percent of flop bets where the player bet between 60% and 70% of the pot size
    /// </summary>
    public class StatFlopBetSizeTwoThirdsPot : StatBase
  {

    /// <summary>
    /// Counts every flop bet the player made, whatever its size; this is the denominator of the
    /// stat.
    /// </summary>
    private int m_NumberOfHandsWherePlayerDetFlopBetAndBetSizeIsRestricted = 0;
    /// <summary>
    /// Counts only flop bets above 60% and up to 70% of the pot after preflop; always less than or
    /// equal to the other counter.
    /// </summary>
    private int m_NumberOfHandsWherePlayerDoesBetFlopAndBetSizeIsRestricted = 0;


      /// <summary>
      /// Interlocked increments keep both counters consistent if hands for one stat instance are
      /// processed on several threads.
      /// </summary>
      public override void ProcessPlayerHand(HM3PlayerHand playerhand)
    {
      //if this was a flop bet
      if (playerhand.BetFlop)
      {
        //collect total # of flop bets for this player in this category
        System.Threading.Interlocked.Increment(ref this.m_NumberOfHandsWherePlayerDetFlopBetAndBetSizeIsRestricted);

        //skip flop bets outside 60% - 70% of the pot
        if ((playerhand.FlopBetAmountInCents <= playerhand.PotSizeAfterPreFlopInCents * .6) ||
          (playerhand.FlopBetAmountInCents > playerhand.PotSizeAfterPreFlopInCents * .70))
        {
        // The bet still counts in the denominator, so out-of-range bets pull the percentage down.
        // Example: pot 1000 cents, a bet of exactly 600 is skipped, 601 to 700 is counted, 701 is
        // skipped.
        return;
        }

        //collect total # of flop bets for this player where the bet size is in range
        System.Threading.Interlocked.Increment(ref this.m_NumberOfHandsWherePlayerDoesBetFlopAndBetSizeIsRestricted);
      }

    }

    public override string Header
    {
      get { return "Flop bet sizes restricted to 1/2 - 2/3 pot"; }
    }

    public override string SearchTerms
    {
      get { return "% of hands where player raises large pre flop and is check-raised on the flop"; }
    }

    public override string UserStatname
    {
      get { return "FlopBetSizeTwoThirdsPot"; }
    }

    public override StatCategories Category
    {
      get { return StatCategories.BetSize; }
    }

    public override string NumericalSortKey1
    {
      get { return "11"; }
    }


    public override string HeaderMouseOverText
    {
      get { return "Percent of single-raised pots flopped when player raises pre flop "; }
    }

    public override string MouseOverText
    {
      get { return "Hands in which the player raised pre flop and then saw a " + 
          "flop:" + this.m_NumberOfHandsWherePlayerDetFlopBetAndBetSizeIsRestricted.ToString(); }
    }

    /// <summary>
    /// Returns a decimal ratio between 0 and 1, such as 3 in-range bets out of 12 flop bets giving
    /// 0.25. With no flop bets it returns decimal.MinValue instead of dividing by zero, so callers
    /// must treat that value as "no data".
    /// </summary>
    public override object Value
    {
      get 
      {

        //calculate the value for this stat
       return this.m_NumberOfHandsWherePlayerDetFlopBetAndBetSizeIsRestricted > 0 ? 1.0m *
            this.m_NumberOfHandsWherePlayerDoesBetFlopAndBetSizeIsRestricted
            / this.m_NumberOfHandsWherePlayerDetFlopBetAndBetSizeIsRestricted : decimal.MinValue;
      }
      
    }

    /// <summary>
    /// Boxed int count of all flop bets, the same base the ratio in Value is divided by.
    /// </summary>
    public override object Denominator
    {
      get 
      {
        
        //get specific denominator for this stat
        return this.m_NumberOfHandsWherePlayerDetFlopBetAndBetSizeIsRestricted;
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
      return new StatFlopBetSizeTwoThirdsPot();
    }


  }
}
