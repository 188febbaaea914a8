using System.Windows.Forms;

namespace QUADATIA.UI
{
    /// <summary>
    /// Backed by byte, so each value fits in one byte; only six kinds are defined.
    /// </summary>
    public enum InputType : byte
    {
        Text,
        Angle,
        Latitude,
        Longitude,
        Numeric,
        Int,
    }
}
