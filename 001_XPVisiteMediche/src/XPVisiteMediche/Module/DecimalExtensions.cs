/*
 * Strips trailing zeros from a decimal's scale by dividing by one, keeping its value.
 */
namespace XPVisiteMediche.Module
{
	public static class DecimalExtensions
	{
        public static decimal Normalize(this decimal value)
        {
            return value / 1.00000000000000000000000000000000000m;
        }
    }
}
