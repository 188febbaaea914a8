// Stands in for the hidden-string table of the original build (ElviTor.Document.StringSystem[n]).
// The original text is not recovered: each entry is a marker made from its index, e.g. "#185".
namespace ElviTor
{
    public partial class Document
    {
        /// <summary>Hidden-string table stand-in: StringSystem[n] is "#n".</summary>
        public static readonly HiddenStringTable StringSystem = new HiddenStringTable();

        public sealed class HiddenStringTable
        {
            public string this[int index]
            {
                get { return "#" + index.ToString(System.Globalization.CultureInfo.InvariantCulture); }
            }
        }
    }
}
