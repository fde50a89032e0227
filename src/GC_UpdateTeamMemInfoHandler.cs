/*
 * Applies a partial update to one team member; updates for unknown guids are ignored. Each field
 * marked as specified in the message overwrites the member record, and face data does so whenever
 * it is non-null. Appearance-related changes set bForceReload, which travels with the member
 * update event. A change in team-ship state also shows a tip and chat line unless it carries a
 * true OnJoinSend.
 */
using System;
using Garrevex;

/// <summary>
/// 更新组队队员相关信息
/// </summary>
class GC_UpdateTeamMemInfoHandler
{
    public static void Execute(Object msg)
    {
        GC_UpdateTeamMemInfo updateMemInfo = msg as GC_UpdateTeamMemInfo;
        if (updateMemInfo == null )
        {
            return;
        }

        TeamManager teamManager = GameManager.gameManager.TeamManager;
        if (teamManager == null)
        {
            return;
        }

        TeamMemberUnit member = teamManager.GetMemberByGuid(updateMemInfo.UserGuid);
        if (member == null)
        {
            return;
        }

        // Set by avatar color, model, weapon, star count, wing or MenPai changes. Level, realm,
        // HP, online, scene, hair, face and sex changes leave it false.
        bool bForceReload = false;

        if (updateMemInfo.LevelSpecified)
        {
            member.Level = updateMemInfo.Level;
        }

        if (updateMemInfo.RealmSpecified)
        {
            member.Realm = updateMemInfo.Realm;
        }

        if (updateMemInfo.AvatarColorChangeSpecified)
        {
            member.AvatarColorInfo =  updateMemInfo.AvatarColorInfo;
            bForceReload = true;
        }

        if (updateMemInfo.ModelIdSpecified)
        {
            member.ModelId =  updateMemInfo.ModelId;
            bForceReload = true;
        }

        if (updateMemInfo.WeaponIdSpecified)
        {
            member.WeaponId =  updateMemInfo.WeaponId;
            bForceReload = true;
        }
        if (updateMemInfo.CurHpSpecified)
        {
            member.CurHp = updateMemInfo.CurHp;
        }
        if (updateMemInfo.MaxHpSpecified)
        {
            member.MaxHp = updateMemInfo.MaxHp;
        }
        if (updateMemInfo.OnLineSpecified)
        {
            member.Online = updateMemInfo.OnLine;
        }
        if ( updateMemInfo.SceneClassIdSpecified )
        {
            member.SceneClassId = updateMemInfo.SceneClassId;
        }
        if ( updateMemInfo.SceneInstIdSpecified )
        {
            member.SceneInstId = updateMemInfo.SceneInstId;
        }
        //同行状态
        if( updateMemInfo.InTeamShipSpecified )
        {
            member.InTeamShip = updateMemInfo.InTeamShip;
            // The tip is skipped only when OnJoinSend is both specified and true. An unspecified
            // flag counts as a normal change.
            if (!updateMemInfo.OnJoinSendSpecified
                || (updateMemInfo.OnJoinSendSpecified && !updateMemInfo.OnJoinSend))
            {
                //提示同行状态变化
                if (member.InTeamShip)
                {
                    // The value is read after the assignment above: tip 1040 when InTeamShip is
                    // true, 1041 when false.
                    MessageTipManager.ShowTips(1040, member.Name);
                    ChatTool.AddTeamInfoChat(1040, member.Name, member.CharGuid);
                }
                else
                {
                    MessageTipManager.ShowTips(1041, member.Name);
                    ChatTool.AddTeamInfoChat(1041, member.Name, member.CharGuid);
                }
            }
        }
        if (updateMemInfo.StarCountSpecified)
        {
            member.StarCount = updateMemInfo.StarCount;
            bForceReload = true;
        }
        if(updateMemInfo.WingIdSpecified)
        {
            member.WingId = updateMemInfo.WingId;
            bForceReload = true;
        }
        //捏脸数据
        if (updateMemInfo.KneadFaceFinalData != null)
        {
            // Face data has no specified flag. A null value leaves the old data in place.
            member.KneadfaceFinalData = updateMemInfo.KneadFaceFinalData;
        }
        if (updateMemInfo.HairIdSpecified)
        {
            member.HairId = updateMemInfo.HairId;
        }

        if (updateMemInfo.MenPaiSpecified)
        {
            bForceReload = true;
            member.MenPai = updateMemInfo.MenPai;
        }
        if (updateMemInfo.SexSpecified)
        {
            member.Sex = updateMemInfo.Sex;
        }
        // Fires even when no field was present, with bForceReload false in that case.
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateTeamMemberInfo, updateMemInfo.UserGuid, bForceReload);
    }
}
