// Stands in for the hidden-string accessor of the original build (rUHBvwwu75Tn9nAqTc.u.aph).
// The original text is not recovered: each call returns a marker made from its argument, e.g. "#226166".
namespace rUHBvwwu75Tn9nAqTc
{
    internal static class u
    {
        internal static string aph(int id)
        {
            return "#" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
