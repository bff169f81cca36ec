/*
 * Converts two kinds of position input to the Position enum: free text is parsed by name, and
 * PositionType values are looked up in a fixed static map.
 */
namespace PositionMapping
{
    using LeakBuster.Models;
    using LeakBuster.Properties;
    using SelvoLio;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    internal class PositionParser
    {
        /// <summary>
        /// Seven PositionType values are mapped; any other value falls through to Unknown in
        /// ToPosition.
        /// </summary>
        private static Dictionary<PositionType, Position> positionMap = new Dictionary<PositionType, Position> { 
            { 
                PositionType.NoPositionType,
                Position.Unknown
            },
            { 
                PositionType.EarlyPosition,
                Position.EP
            },
            { 
                PositionType.MiddlePosition,
                Position.MP
            },
            { 
                PositionType.Cutoff,
                Position.CO
            },
            { 
                PositionType.Button,
                Position.BTN
            },
            { 
                PositionType.SmallBlind,
                Position.SB
            },
            { 
                PositionType.BigBlind,
                Position.BB
            }
        };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Position ParsePosition(string text)
        {
            // Null, empty or whitespace text yields All. Non-blank text that is not a Position
            // name yields Unknown, so the two cases stay distinct.
            if (string.IsNullOrWhiteSpace(text))
            {
                return Position.All;
            }
            Position result = new Position();
            // This TryParse overload is case-sensitive, so "BTN" gives Position.BTN but "btn"
            // gives Unknown; numeric strings also parse, even to values with no named member.
            return (Enum.TryParse<Position>(text, out result) ? result : Position.Unknown);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Position ToPosition(PositionType positionType)
        {
            Position position;
            if (positionMap.TryGetValue(positionType, out position))
            {
                return position;
            }
            return Position.Unknown;
        }
    }
}
