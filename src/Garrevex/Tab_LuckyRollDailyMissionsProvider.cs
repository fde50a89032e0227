namespace Garrevex
{
    //Tab-幸运抽奖每日任务表（每行数据Provider） 
    public class Tab_LuckyRollDailyMissionsProvider : DataInstance<Tab_LuckyRollDailyMissions>
    {
    }
}
