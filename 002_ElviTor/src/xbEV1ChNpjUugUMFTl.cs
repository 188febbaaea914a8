namespace axRrmUj1GYVJTb1xvD
{
    /// <summary>
    /// Hidden name (kept as given) of the interface that the tower pages ctlPowerStake and
    /// ctlTowerSurvey implement: they offer the stake view's members (RegGps, IsToleranceChecked).
    /// </summary>
    public interface xbEV1ChNpjUugUMFTl : ElviTor.IRoadStakeView
    {
    }
}
