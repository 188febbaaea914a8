namespace QZPq0orAoT1lSNU5Vt
{
    /// <summary>
    /// Hidden name (kept as given) of the interface that ctlCrossSection implements. ctlCrossSection
    /// offers the same members as the road stake-out page (RegGps, IsToleranceChecked), so this is the
    /// road stake view interface under its hidden name.
    /// </summary>
    public interface f1upVpW77erDJj9GEp : ElviTor.IRoadStakeView
    {
    }
}
