/*
 * Turns an intermediate boolean result into the T or B token that CalculateFormula reads back.
 */
namespace Logic
{
    internal static class Extensions
    {

        public static string ToToken(this bool s)
        {
            if (s)
                return "T";
            return "B";
        }
    }
}
