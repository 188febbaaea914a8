// Stands in for the hidden-string accessor of the original build (ElviTor.frmNavigateHistory.BytePackFrame2).
// The original text is not recovered: each call returns a marker made from its arguments, e.g. "#-7269_1704365848".
namespace ElviTor
{
    internal static class frmNavigateHistory
    {
        internal static string BytePackFrame2(int id, int key)
        {
            return "#" + id.ToString(System.Globalization.CultureInfo.InvariantCulture) + "_" + key.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
