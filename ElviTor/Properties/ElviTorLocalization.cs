// ctlStorePowerPoint reads its texts as ElviTorLocalization.Resources.Xxx: the same strings as
// ElviTor.Properties.Resources, so this class only passes them through (static members are inherited).
namespace ElviTorLocalization
{
    internal class Resources : ElviTor.Properties.Resources
    {
    }
}
