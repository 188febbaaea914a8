// Stands in for the hidden string accessors of the original build that the program calls as
// ElviTor.Properties.Settings.Default.Name(). The original text is not recovered: each returns a
// marker made from its name, e.g. "#TcnN6GBy30" (BhiMEkfkX ends the format string that
// ctlBaseLocationWizard passes three values to, so it carries {0} {1} {2}).
namespace ElviTor.Properties
{
    internal sealed partial class Settings
    {
        internal string BhiMEkfkX() { return "#BhiMEkfkX {0} {1} {2}"; }
        internal string I2mayKgKv() { return "#I2mayKgKv"; }
        internal string IFlac0cbS() { return "#IFlac0cbS"; }
        internal string NIYa6cx84() { return "#NIYa6cx84"; }
        internal string TcnN6GBy30() { return "#TcnN6GBy30"; }
        internal string akuafgMZN() { return "#akuafgMZN"; }
        internal string fU7aLsaZY() { return "#fU7aLsaZY"; }
        internal string foaakHTCz() { return "#foaakHTCz"; }
        internal string g7EnkpIk6b() { return "#g7EnkpIk6b"; }
        internal string wOySRspXns64939() { return "#wOySRspXns64939"; }
    }
}
