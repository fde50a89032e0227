using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;

/// <summary>
/// 主角被动技能触发：飘出技能名并播放音效
/// </summary>
public class GC_TriggerPassiveSkillHandler
{
    public static void Execute(object msg)
    {
        GC_TriggerPassiveSkill vMsg = msg as GC_TriggerPassiveSkill;
        if (vMsg == null)
        {
            return;
        }
        Tab_PassiveSkillBase skillData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vMsg.SkillId);
        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (skillData == null || mainPlayer == null)
        {
            return;
        }
        // The table row says how the trigger is shown: a damage board carrying the skill name
        // and a sound, each only when set.
        if (skillData.DamageBoardID > 0)
        {
            mainPlayer.ShowDamageBoard((GameDefine_Globe.DAMAGEBOARD_TYPE)skillData.DamageBoardID, 0, skillData.Name);
        }
        if (skillData.SoundId > 0)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(skillData.SoundId);
        }
    }
}
