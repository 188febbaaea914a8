// Stands in for the hidden-string accessor that QUADATIA.UI's QUADATIAMapCE calls
// (hEdG5BxFoupXbHF5ja.V9uB0LnVq2puEoEmy2.uRIAmbydA(n)): the original text is not recovered;
// each call returns a marker made from its argument, e.g. "#148".
namespace hEdG5BxFoupXbHF5ja
{
    internal static class V9uB0LnVq2puEoEmy2
    {
        internal static string uRIAmbydA(int n)
        {
            return "#" + n.ToString();
        }
    }
}
