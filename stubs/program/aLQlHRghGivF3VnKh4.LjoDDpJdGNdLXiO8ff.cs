// Stands in for the hidden-string accessor of the original build (aLQlHRghGivF3VnKh4.LjoDDpJdGNdLXiO8ff.mIaCoLHVw).
// The original text is not recovered: each call returns a marker made from its argument, e.g. "#1596".
namespace aLQlHRghGivF3VnKh4
{
    internal static class LjoDDpJdGNdLXiO8ff
    {
        internal static string mIaCoLHVw(int id)
        {
            return "#" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
