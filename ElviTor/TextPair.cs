/*
 * Holds two changeable strings as a pair. The constructor assigns both through the properties,
 * which read and write the backing fields directly.
 */
namespace ElviTor
{
    internal class TextPair
    {
        private string first;
        private string second;

        public TextPair(string firstValue, string secondValue)
        {
            First = firstValue;
            Second = secondValue;
        }

        public string First
        {
            get { return first; }
            set { first = value; }
        }

        public string Second
        {
            get { return second; }
            set { second = value; }
        }
    }
}
