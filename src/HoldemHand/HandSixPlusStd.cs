/*
 * Ranks trips above straights by swapping the Straight and Trips codes when a hand type is encoded
 * into a hand value and swapping them back when it is read. The inherited Initialize and Evaluate
 * build values through the virtual HANDTYPE_VALUE, so their values use the swapped codes; the two
 * overrides must stay mirror images.
 */
namespace HoldemHand
{
////////////////////////////////////////////////////////////////////////////////////////
/// @class  HandSixPlusStd
/// 
/// @brief  Diff of Lite version.
///         Standard swaps the Straight/Trips ranking, so Trips rank above Straights.
/// 
////////////////////////////////////////////////////////////////////////////////////////
public class HandSixPlusStd : HandSixPlusLite
{
    public HandSixPlusStd()    {}
    public HandSixPlusStd(string pocket, string board) : base(pocket, board)
    {}
    
    ////////////////////////////////////////////////////////////////////////////////////////
    ///  Adjust mapping
    ////////////////////////////////////////////////////////////////////////////////////////
    protected override uint HANDTYPE_VALUE(HandTypes6Plus ht)
    {
        // Trips (3) is encoded as 4 and Straight (4) as 3, so any trips value compares greater
        // than any straight value.
        if (ht == HandTypes6Plus.Straight)
            ht = HandTypes6Plus.Trips;
        else if (ht == HandTypes6Plus.Trips)
            ht = HandTypes6Plus.Straight;
        return base.HANDTYPE_VALUE(ht);
    }
    
    ////////////////////////////////////////////////////////////////////////////////////////
    /// Reverse our Straight/Trips mapping
    ////////////////////////////////////////////////////////////////////////////////////////
    protected override HandTypes6Plus StoredHandType6Plus
    {
        get
        { 
            HandTypes6Plus ht = base.StoredHandType6Plus;
            // Undoes the encoding swap, so HandTypeValue reports the real hand type.
            switch (ht)
            {
                case HandTypes6Plus.Straight:
                    return HandTypes6Plus.Trips;

                case HandTypes6Plus.Trips:
                    return HandTypes6Plus.Straight;

                default:
                    return ht;
            }
        }
    }

} // class HandSixPlusStd
} // namespace
