namespace Garrevex
{
    //Tab-幸运抽奖组队玩法表（每行数据Provider） 
    public class Tab_LuckyRollMissionProvider : DataInstance<Tab_LuckyRollMission>
    {
    }
}
