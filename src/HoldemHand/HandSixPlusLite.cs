namespace HoldemHand
{
////////////////////////////////////////////////////////////////////////////////////////
/// @class  HandSixPlusLite
/// 
/// @brief  Experimental class - Lite 6-Plus version.
/// 
////////////////////////////////////////////////////////////////////////////////////////
public class HandSixPlusLite : Hand
{
    ////////////////////////////////////////////////////////////////////////////////////////
    /// hand types - for 6-plus ht map
    ////////////////////////////////////////////////////////////////////////////////////////
    public enum HandTypes6Plus
    {
        /// <summary>
        /// Declaration order is the rank order: each member's ordinal becomes the hand-type field
        /// of the value, so Flush above FullHouse is what makes a flush win here.
        /// </summary>
        HighCard,
        Pair,
        TwoPair,
        Trips,
        Straight,
        FullHouse,
        Flush,
        FourOfAKind,
        StraightFlush,
    }
   
    ////////////////////////////////////////////////////////////////////////////////////////
    /// constructor
    ////////////////////////////////////////////////////////////////////////////////////////
    public HandSixPlusLite()    {}
    public HandSixPlusLite(string pocket, string board) : base(pocket, board)
    {}
                                
    protected uint[] h6PlusHandTypeMap;

    /// <summary>
    /// Bit mask of the five ranks of the short-deck wheel, A-6-7-8-9, using the same rank bit
    /// positions as each 13-bit suit field.
    /// </summary>
    private static readonly uint H6Plus_NINE_STRAIGHT = (1u << RankAce) | (1u << Rank6)|(1u << Rank7)|(1u << Rank8)|(1u << Rank9);
    ////////////////////////////////////////////////////////////////////////////////////////
    // Initialize()
    // A place to plugin your own hand types, if different
    ////////////////////////////////////////////////////////////////////////////////////////
    protected override void Initialize()
    {
        // Indexed by the base Hand.HandTypes ordinal, not by HandTypes6Plus, so slot 5 (base
        // Flush) gets the 6-plus Flush value and slot 6 (base FullHouse) gets the 6-plus FullHouse
        // value.
        h6PlusHandTypeMap = new uint[]
        {
            HANDTYPE_VALUE(HandTypes6Plus.HighCard),
            HANDTYPE_VALUE(HandTypes6Plus.Pair),
            HANDTYPE_VALUE(HandTypes6Plus.TwoPair),
            HANDTYPE_VALUE(HandTypes6Plus.Trips),
            HANDTYPE_VALUE(HandTypes6Plus.Straight),
            HANDTYPE_VALUE(HandTypes6Plus.Flush),
            HANDTYPE_VALUE(HandTypes6Plus.FullHouse),
            HANDTYPE_VALUE(HandTypes6Plus.FourOfAKind),
            HANDTYPE_VALUE(HandTypes6Plus.StraightFlush),
        };
    }
    
    ////////////////////////////////////////////////////////////////////////////////////////
    ///  Override the HANDTYPE_VALUE() to create and index into our hand types
    ////////////////////////////////////////////////////////////////////////////////////////
    protected static uint HANDTYPE_VALUE(uint ht)
    {
        // Places the type ordinal above the card bits, so any higher type outranks every card
        // combination of a lower type when values are compared as plain uints.
        return ht << HANDTYPE_SHIFT;
    }
    /// <summary>
    /// Virtual so a subclass can remap the type before it is shifted; the map built in Initialize
    /// goes through this call too.
    /// </summary>
    protected virtual uint HANDTYPE_VALUE(HandTypes6Plus ht)
    {
        return HANDTYPE_VALUE((uint)ht);
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    /// Return stored 6Plus handtype -- Way Easier to use enum though
    ////////////////////////////////////////////////////////////////////////////////////////
    protected virtual HandTypes6Plus StoredHandType6Plus
    {
        // Decodes the stored value with the 6-plus ordinals, which differ from Hand.HandTypes at
        // Flush and FullHouse.
        get { return (HandTypes6Plus)Hand.HandType(HandValue); }
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    /// Return staandard poker handtype based on the stored _HandType
    ////////////////////////////////////////////////////////////////////////////////////////
    public override Hand.HandTypes HandTypeValue
    {
        get
        {
            switch (StoredHandType6Plus)
            {
                case HandTypes6Plus.Pair:
                    return Hand.HandTypes.Pair;
                case HandTypes6Plus.TwoPair:
                    return Hand.HandTypes.TwoPair;
                case HandTypes6Plus.Trips:
                    return Hand.HandTypes.Trips;
                case HandTypes6Plus.Straight:
                    return Hand.HandTypes.Straight;
                case HandTypes6Plus.FullHouse:
                    return Hand.HandTypes.FullHouse;
                case HandTypes6Plus.Flush:
                    return Hand.HandTypes.Flush;
                case HandTypes6Plus.FourOfAKind:
                    return Hand.HandTypes.FourOfAKind;
                case HandTypes6Plus.StraightFlush:
                    return Hand.HandTypes.StraightFlush;
                default:
                    return Hand.HandTypes.HighCard;
            }
        }
    }
    ////////////////////////////////////////////////////////////////////////////////////////
    /// Straights (A-6-7-8-9)
    ////////////////////////////////////////////////////////////////////////////////////////
    protected override int AceLowStraightRank 
    { 
        // Passes Rank5 to the base evaluator for its ace-low straight handling; the A-6-7-8-9
        // straight itself is detected in Evaluate below.
        get { return Rank5; }
    }

    ////////////////////////////////////////////////////////////////////////////////////////
    /// Lightly super'ed over the orig, to adjust Flush/FourOfAKind, FullHouse
    /// and the A-6-7-8-9 straight
    ////////////////////////////////////////////////////////////////////////////////////////
    public override uint Evaluate(ulong cards, int nCards)
    {
        // The base result uses standard ranking and its own ace-low rule, so it can miss the
        // A-6-7-8-9 straight and ranks full house above flush; the switch below re-ranks it.
        uint handValue = base.Evaluate(cards, nCards);
        HandTypes handType = (HandTypes)HANDVALUE_HANDTYPE(handValue);

        // Keeps only the card bits of the base result so they can be put under a new hand-type
        // field.
        uint cardsMask = Cards(handValue);

        uint clubs    = (uint)(cards >> CLUB_OFFSET)    & 0x1FFF;
        uint diamonds = (uint)(cards >> DIAMOND_OFFSET) & 0x1FFF;
        uint hearts   = (uint)(cards >> HEART_OFFSET)   & 0x1FFF;
        uint spades   = (uint)(cards >> SPADE_OFFSET)   & 0x1FFF;

        uint combined = clubs | diamonds | hearts | spades;
        // Number of distinct ranks held; five are needed before any A-6-7-8-9 straight can exist.
        uint HandBits = nBitsTable[(int)combined];

        switch (handType)
        {
            /////////////////////////////////////////////////////////////////
            ///  Check if our Flush/Quads holds an A-6-7-8-9
            ///  straight flush,...if so then return
            ///  that value, else our hand
            /////////////////////////////////////////////////////////////////
            case HandTypes.Flush:
            case HandTypes.FourOfAKind:
            // Quads may sit beside a suited A-6-7-8-9 among seven cards, and that straight flush
            // must outrank them.
            if (HandBits >= 5)
            {
                if ((spades & H6Plus_NINE_STRAIGHT) == H6Plus_NINE_STRAIGHT)
                    return (HANDTYPE_VALUE(HandTypes6Plus.StraightFlush) + TOP_CARD_VALUE(Rank9));
                else if ((clubs & H6Plus_NINE_STRAIGHT) == H6Plus_NINE_STRAIGHT)
                    return (HANDTYPE_VALUE(HandTypes6Plus.StraightFlush) + TOP_CARD_VALUE(Rank9));
                else if ((diamonds & H6Plus_NINE_STRAIGHT) == H6Plus_NINE_STRAIGHT)
                    return (HANDTYPE_VALUE(HandTypes6Plus.StraightFlush) + TOP_CARD_VALUE(Rank9));
                else if ((hearts & H6Plus_NINE_STRAIGHT) == H6Plus_NINE_STRAIGHT)
                    return (HANDTYPE_VALUE(HandTypes6Plus.StraightFlush) + TOP_CARD_VALUE(Rank9));
            }
            // No suited wheel found: keep the base cards under the remapped type.
            return (h6PlusHandTypeMap[(int)handType] + cardsMask);  // NON Adjusted case

            /////////////////////////////////////////////////////////////////
            ///  Check FullHouse for a Flush or an A-6-7-8-9 straight flush
            /////////////////////////////////////////////////////////////////
            case HandTypes.FullHouse:
            // The base evaluator prefers a full house over a flush, so a flush in the same cards
            // must be found here and promoted above it.
            if (HandBits >= 5)
            {
                // At most one suit can hold five or more of seven cards, so the first suit that
                // qualifies settles the result.
                if (nBitsTable[(int)spades] >= 5)
                {
                    if ((spades & H6Plus_NINE_STRAIGHT) == H6Plus_NINE_STRAIGHT)
                        return (HANDTYPE_VALUE(HandTypes6Plus.StraightFlush) + TOP_CARD_VALUE(Rank9));
                    // Scores the flush on its best five cards of that suit, since the base cards
                    // describe the full house.
                    return (HANDTYPE_VALUE(HandTypes6Plus.Flush) + topFiveCardsTable[(int)spades]);
                }

                if (nBitsTable[(int)clubs] >= 5)
                {
                    if ((clubs & H6Plus_NINE_STRAIGHT) == H6Plus_NINE_STRAIGHT)
                        return (HANDTYPE_VALUE(HandTypes6Plus.StraightFlush) + TOP_CARD_VALUE(Rank9));
                   return (HANDTYPE_VALUE(HandTypes6Plus.Flush) + topFiveCardsTable[(int)clubs]);
                }

                if (nBitsTable[(int)diamonds] >= 5)
                {
                    if ((diamonds & H6Plus_NINE_STRAIGHT) == H6Plus_NINE_STRAIGHT)
                        return (HANDTYPE_VALUE(HandTypes6Plus.StraightFlush) + TOP_CARD_VALUE(Rank9));
                    return (HANDTYPE_VALUE(HandTypes6Plus.Flush) + topFiveCardsTable[(int)diamonds]);
                }

                if (nBitsTable[(int)hearts] >= 5)
                {
                    if ((hearts & H6Plus_NINE_STRAIGHT) == H6Plus_NINE_STRAIGHT)
                        return (HANDTYPE_VALUE(HandTypes6Plus.StraightFlush) + TOP_CARD_VALUE(Rank9));
                    return (HANDTYPE_VALUE(HandTypes6Plus.Flush) + topFiveCardsTable[(int)hearts]);
                }
            }

            return (HANDTYPE_VALUE(HandTypes6Plus.FullHouse) + cardsMask);  // NON Adjusted case
            
            /////////////////////////////////////////////////////////////////
            ///  A-6-7-8-9 straight check
            /////////////////////////////////////////////////////////////////
            case HandTypes.HighCard:
            case HandTypes.Pair:
            case HandTypes.TwoPair:
            case HandTypes.Trips:
            // A-6-7-8-9 with no five suited cards: the better of that straight and the base hand is
            // kept, so in the standard variant, which ranks trips above straights, trips stay trips.
            if ((combined & H6Plus_NINE_STRAIGHT) == H6Plus_NINE_STRAIGHT)
            {
                uint nineStraightValue = HANDTYPE_VALUE(HandTypes6Plus.Straight) + TOP_CARD_VALUE(Rank9);
                uint baseTypeValue = h6PlusHandTypeMap[(int)handType] + cardsMask;
                return (nineStraightValue > baseTypeValue ? nineStraightValue : baseTypeValue);
            }
            else return (h6PlusHandTypeMap[(int)handType] + cardsMask);  // NON Adjusted case
            
            case HandTypes.Straight:  // Our own special Ace-low, Straight
            case HandTypes.StraightFlush:
            // The base already found a regular straight or straight flush, which ranks at least as
            // high as A-6-7-8-9, so the type is remapped; trips beside it (ranks held in three
            // suits) are valued as the base values trips, and the better of the two is kept, so in
            // the standard variant trips stay trips.
            uint tripsBits = (clubs & diamonds & (hearts | spades)) | (hearts & spades & (clubs | diamonds));
            uint tripsValue = tripsBits == 0 ? 0 : HANDTYPE_VALUE(HandTypes6Plus.Trips) + topFiveCardsTable[(int)tripsBits] + ((topFiveCardsTable[(int)(combined & ~tripsBits)] >> 4) & 0xFF00);
            uint straightValue = h6PlusHandTypeMap[(int)handType] + cardsMask;
            return (tripsValue > straightValue ? tripsValue : straightValue);

            /////////////////////////////////////////////////////////////////
            default:
            break;
        }
        // Reached only for a base hand type outside the cases above.
        return 0;
    }
}
} // namespace
