namespace Garrevex
{
    //Tab-抽奖任务表（每行数据Provider） 
    public class Tab_LotteryMissionProvider : DataInstance<Tab_LotteryMission>
    {
    }
}
