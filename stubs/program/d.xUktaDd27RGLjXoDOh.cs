// Stands in for the hidden-string accessor of the original build (d.xUktaDd27RGLjXoDOh.alk).
// The original text is not recovered: each call returns a marker made from its argument, e.g. "#132658".
namespace d
{
    internal static class xUktaDd27RGLjXoDOh
    {
        internal static string alk(int id)
        {
            return "#" + id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
