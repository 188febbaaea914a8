/*
 * Holds a device address and alias and converts them to and from one comma-separated line.
 * TryParse reads the "Address,Alias" form that ToString writes, but only for version 1.0.
 */
using System;

namespace QUADATIA.CommunicationLibrary
{
    public class BluetoothItem
    {
        public string Address;
        public string Alias;
        public override string ToString()
        {
            return string.Format("{0},{1}",Address,Alias);
        }
        static public bool TryParse(string Setting, double version, out BluetoothItem item)
        {
            item = null;
            if (Setting == null) return false;
            if (version == 1.0)
            {
                string[] sa = Setting.Split(',');
                if (sa.Length != 2) return false;
                item = new BluetoothItem();
                item.Address = sa[0];
                // Trailing CR/LF is stripped so that a line read with its line ending still gives
                // a clean alias.
                item.Alias = sa[1].TrimEnd('\r', '\n');
                return true;
            }
            return false;

        }
    }
}
