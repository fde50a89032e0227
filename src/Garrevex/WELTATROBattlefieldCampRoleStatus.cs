namespace Garrevex
{
    /// <summary>
    /// The states a camp guard's Status (WELTATROBattlefieldCampRoleData.Status) takes: 0, the
    /// unset value, is alive.
    /// </summary>
    public static class WELTATROBattlefieldCampRoleStatus
    {
        public enum WELTATRODiedStateConst
        {
            WELTATRO_DIED_STATE_DIED = 1,
        }
    }
}
