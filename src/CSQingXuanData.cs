/*
 * Keeps the battlefield state as plain settable properties, plus a private copy of the camp role
 * list and two actions built on that state. SetCampRoleDataList fills the list and
 * GetCampRoleDataByIndex reads it back by position. GoToWorldBoss checks BossIconState, then
 * searches the world-boss table for the battlefield scene and sends one travel request.
 */
using System.Collections.Generic;
using Garrevex;

/// <summary>
/// 青玄战场数据：玩家所在阵营、阵营等级与建设度、两方人数与加成、采集与提交进度、
/// 首领伤害，由战场消息填写，界面读取。
/// </summary>
public class CSQingXuanData
{
    //青玄战场场景
    public const int BattlefieldSceneId = 1650;

    //所在阵营，0 未选，1 红方，2 蓝方（ECSQingXuanCamp）
    public int BattleCamp { get; set; }

    //已发送加入阵营请求，用于更新按钮与红点
    public bool DoJoinCamp { get; set; }

    public int CampLevel { get; set; }
    public int BuildNum { get; set; }

    public int RedNum { get; set; }
    public int BlueNum { get; set; }

    //两方奖励加成，暂无消息填写
    public float RedAwAdd { get; set; }
    public float BlueAwAdd { get; set; }

    public int CollectNum { get; set; }
    public int SeniorCollectNum { get; set; }
    //每日采集与高级采集上限，暂无消息填写
    public int MaxNumColllect { get; set; }
    public int MaxNumSeniorCollect { get; set; }

    //可提交的类型，0 无可提交
    public int SubmitType { get; set; }
    public int KillBossNum { get; set; }

    public long RedDamage { get; set; }
    public long BlueDamage { get; set; }

    //首领图标是否显示
    public bool BossIconState { get; set; }

    private List<WELTATROBattlefieldCampRoleData> m_CampRoleDataList = new List<WELTATROBattlefieldCampRoleData>();

    public void SetCampRoleDataList(List<WELTATROBattlefieldCampRoleData> list)
    {
        // The list is cleared before copying, so a null argument leaves it empty and no entries
        // survive from an earlier call; the caller's later changes to its own list do not reach
        // this copy.
        m_CampRoleDataList.Clear();
        if (list != null)
        {
            m_CampRoleDataList.AddRange(list);
        }
    }

    public WELTATROBattlefieldCampRoleData GetCampRoleDataByIndex(int nIndex)
    {
        // An index out of range gives null instead of throwing; with 3 entries, both -1 and 3
        // return null.
        if (nIndex < 0 || nIndex >= m_CampRoleDataList.Count)
        {
            return null;
        }
        return m_CampRoleDataList[nIndex];
    }

    //未选阵营且未发出加入请求时，主界面显示红点
    public bool IsRedCanShowMain()
    {
        return BattleCamp <= 0 && !DoJoinCamp;
    }

    /// <summary>
    /// 前往战场首领：取战场场景里的世界首领，请求传送。bCheckIcon 为 true 时，首领图标未显示
    /// （首领不在）则不前往。
    /// </summary>
    public void GoToWorldBoss(bool bCheckIcon)
    {
        // With bCheckIcon false the request is sent even while the icon is hidden.
        if (bCheckIcon && !BossIconState)
        {
            return;
        }
        List<Tab_WorldBoss> list = DataInstance<Tab_WorldBoss>.Instance.ListData;
        if (list == null)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            // Only the first row in scene 1650 is used, and the return right after the send limits
            // each call to one request; with no matching row nothing is sent.
            if (list[i].SceneID == BattlefieldSceneId)
            {
                CG_RequestGoToWorldBoss msg = new CG_RequestGoToWorldBoss();
                msg.BossId = list[i].Id;
                NetworkSystem.Instance.SendMessage(msg);
                return;
            }
        }
    }
}
