// Stand-ins for the hidden-string accessors used by QUADATIA.CommunicationLibrary.
// The original program reads these strings from an encrypted table; that table is outside the
// program and is not reproduced. Each accessor returns a marker made from its argument ("#5272"),
// never the text itself. Parsers that split on such a string therefore cannot read the message.

namespace bDqb25anUXlINv8baa
{
    /// <summary>Stand-in for the string table accessor of QUADATIA.CommunicationLibrary.</summary>
    internal static class UvCR768EmpbSg2v40g
    {
        /// <summary>Returns the marker "#n" for the hidden string n.</summary>
        internal static string DZpBcOxYg(int n)
        {
            return "#" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>Stand-in for the string decryption helper used by ProtocolCSI.</summary>
    internal static class CommonMethod
    {
        /// <summary>Returns the marker "#n" for the hidden string n.</summary>
        internal static string DecryptString(int n)
        {
            return "#" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Stand-in for ProtocolQuadatiaGps's hidden command-string accessor.</summary>
    public partial class ProtocolQuadatiaGps
    {
        /// <summary>Returns the marker "#n" for the hidden string n.</summary>
        internal static string GetString(int n)
        {
            return "#" + n.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
