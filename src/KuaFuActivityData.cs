/// <summary>
/// The cross-server (跨服) activity the player is in, as the activity data message sends it: which
/// activity, when it ends, the player's identity in it and the energy mushroom time.
/// </summary>
public class KuaFuActivityData
{
    public int ActivityId = -1;
    public long EndTime;
    public int Identity;
    public long EnergyMushroomTime;

    public void InitKuaFuActivityData(int activityId, long endTime, int identity, long energyMushroomTime)
    {
        ActivityId = activityId;
        EndTime = endTime;
        Identity = identity;
        EnergyMushroomTime = energyMushroomTime;
    }
}
