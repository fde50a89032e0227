using System.Collections.Generic;
using Garrevex;

/// <summary>
/// A boss siege progress update: stores the killed boss counts, the damage buff, the player's
/// rank and damage, the boss HP (in percent) and the damage ranking on the siege data, then
/// refreshes the stage panel and the ranking panel.
/// </summary>
public class GC_BossGongChengInfoHandler
{
    public static void Execute(object msg)
    {
        GC_BossGongChengInfo packet = msg as GC_BossGongChengInfo;
        if (packet == null)
        {
            return;
        }

        QianFaMoKuData data = GameManager.gameManager.PlayerDataPool.QianFaMoKuData;
        data.NormalBossNum = packet.NormalBossCount;
        data.SmallBossNum = packet.SmallBossCount;
        data.Buff = packet.ImpactCount;
        data.Rank = packet.MyRank;
        data.Damage = packet.MyDamage;
        data.BossHP = packet.BossHp;
        data.m_list.Clear();
        data.m_list.AddRange(packet.RankList);

        CEventManager.Instance.FireEvent(EEventType.Event_UpdateQianFaStage);
        CEventManager.Instance.FireEvent<List<WELTATRORankUnit>>(EEventType.Event_UpdateQianFaRank, data.m_list);
    }
}
