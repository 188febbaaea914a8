// Stands in for the hidden-string accessor of the original build (StringLookup.Strings.aph).
// The original text is not recovered: each call returns a marker made from its argument, e.g. "#52484".
namespace StringLookup
{
    internal static class Strings
    {
        internal static string aph(int id)
        {
            return "#" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
