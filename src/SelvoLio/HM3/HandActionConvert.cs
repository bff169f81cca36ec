using System.Collections.Generic;

namespace SelvoLio.HM3
{
    /// <summary>
    /// Turns the one-byte action code of a street into its letter sequence: F fold, X check,
    /// C call, B bet, R raise. Codes number every sequence in length-then-letter order
    /// (0 = "", 1 = "F" ... 5 = "R", 6 = "FF" ...); 255 means no action.
    /// </summary>
    public static class HandActionConvert
    {
        private const string Letters = "FXCBR";

        private static readonly string[] actionStrings = BuildActionStrings();

        public static string GetActionString(byte actionsValue)
        {
            return actionsValue == 255 ? string.Empty : actionStrings[actionsValue];
        }

        private static string[] BuildActionStrings()
        {
            var result = new List<string> { string.Empty };
            for (int start = 0; result.Count < 255; start++)
                foreach (var letter in Letters)
                    result.Add(result[start] + letter);
            return result.GetRange(0, 255).ToArray();
        }
    }
}
