/*
 * Character shown on the role selection screen. Init stores the model ID and the character list
 * entry. When the model finishes reloading, OnReloadModelOver sets up effects, the wing and an
 * activity avatar effect from that entry. Update replays the wing effect on a timer while one is
 * set, and the getters return -1 or null when no entry was given.
 */
using UnityEngine;
using Games.LogicObj;
using Games.GlobeDefine;
using Garrevex;
using System.Collections.Generic;

/// <summary>
/// 选人界面的角色
/// </summary>
public class Obj_SelectRole : Obj
{
    public Obj_SelectRole()
    {
        m_ObjType = GameDefine_Globe.OBJ_TYPE.OBJ_SElECTROLE;      
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="nModelId">模型ID</param>
    public void Init(
        int nModelId,
        Garrevex.CharListUnit vCharListUnit)
    {
        if (null == ObjTransform)
        {
            m_ObjTransform = this.gameObject.transform;
        }

      
        ModelID = nModelId;

        if (null == ObjEffectLogic)
        {
            ObjEffectLogic = CheckAndAddComp<EffectLogic>(this);
        }

        m_CharListUnit = vCharListUnit;
    }

    public Garrevex.CharListUnit m_CharListUnit;

    /// <summary>
    /// Wing and activity avatar set-up is skipped when Init was given a null entry.
    /// </summary>
    public void OnReloadModelOver()
    {
        InitEffect();

        if (m_CharListUnit != null)
        {
            InitWing(m_CharListUnit.WingId);
            InitActivityAvatar(m_CharListUnit.ActivityAvatarId);
        }
    }

    private void InitActivityAvatar(int nAvatarId)
    {
        Tab_ActivityShowBase define = DataInstance<Tab_ActivityShowBase>.Instance.GetDataById(nAvatarId);

        if(null != define)
        {
            // 按顺序 门派(士兵) + 性别(男) == 1
            int nIndex = (m_CharListUnit.CharMenPai / 10 - 1)*2 + m_CharListUnit.CharSex - 1;
            PlayEffect(define.EffectIDList[nIndex]);
        }
    }

    /// <summary>
    /// Starting at 9 against a threshold of 10 makes the first wing effect play about one second
    /// after updates begin, not after a full ten.
    /// </summary>
    private float m_fWingCurrentDelay = 9;
    private const int WingShowDelay = 10;
    void OnDisable()
    {
        // Resets the timer so the first wing effect again comes about one second after the object
        // is enabled.
        m_fWingCurrentDelay = 9;
        StopWingEffect();
    }
    protected override void Update()
    {
        // -1 in the inherited wing effect ID means no wing effect, so the timer does not advance.
        if (m_CurrentWingEffectId != -1)
            UpdateWingEffect();
    }

    /// <summary>
    /// 羽翼特效成10秒播放一次
    /// </summary>
    public void UpdateWingEffect()
    {
        // The timer is set to 0 after each play, so later plays come about every 10 seconds.
        m_fWingCurrentDelay += Time.deltaTime;
        if (m_fWingCurrentDelay >= WingShowDelay)
        {
            PlayWingEffect();
            m_fWingCurrentDelay = 0f;
        }
    }

    /// <summary>
    /// 获得选择的门派
    /// </summary>
    /// <returns></returns>
    public int GetSelectMenPai()
    {
        if (null != m_CharListUnit)
            return m_CharListUnit.CharMenPai;

        return -1;
    }

    /// <summary>
    /// 获得角色性别
    /// </summary>
    /// <returns></returns>
    public int GetSelectSex()
    {
        if (null != m_CharListUnit)
        {
            return m_CharListUnit.CharSex;
        }

        return -1;
    }

    /// <summary>
    /// 获得翅膀ID
    /// </summary>
    /// <returns></returns>
    public int GetWingID()
    {
        if (null != m_CharListUnit)
        {
            return m_CharListUnit.WingId;
        }

        return -1;
    }

    public List<Garrevex.AvatarColorInfo> GetAvatarColorInfo()
    {
        if (null != m_CharListUnit)
        {
            return m_CharListUnit.AvatarColorInfos;
        }

        return null;
    }

}
