// Stands in for the hidden-string accessor of the original build (StringTable.Get).
// The original text is not recovered: each call returns a marker made from its argument, e.g. "#1596".
namespace ElviTor
{
    internal static class StringTable
    {
        internal static string Get(int id)
        {
            return "#" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
