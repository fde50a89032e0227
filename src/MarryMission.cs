using Garrevex;

/// <summary>
/// 完美情人 missions: the rows that MarryMissionTargetItem (a mission with how often it was done)
/// and MarryMissionRankItem (a love point reward with its taken state) show.
/// </summary>
public class MarryMission
{
    public class TargetItem
    {
        public Tab_MarryActivityMission vData;
        // Times done so far.
        public int nCompTimes;
        // 0 while not reached, else reached.
        public int nState;
    }

    public class RewardItem
    {
        public Tab_MarryActivityMissionReward vData;
        // 0 while not taken, else taken.
        public int nState;
    }
}
