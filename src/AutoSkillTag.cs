/*
 * Drives one tag in the skill grid. Init fills the icon, name, cooldown and lock state for a skill
 * id and a grid position index, and a click highlights the tag and reports the skill through the
 * stored callback. The static selectSkill is shared by all tags, so only one highlight is on at a
 * time. The lock state comes from function-open bits chosen by the index, and the same step picks
 * the tip text shown for locked skills.
 */
using System;
using Garrevex;
using UnityEngine;

class AutoSkillTag : ComponentBase
{
    UISprite bg1;
    GameObject bg3;
    UILabel downLabel;
    UILabel skillName;
    UILabel cooldownTime;
    UISprite skillIcon;
    GameObject skillLock;
    UILabel cooldownTimeDes1;
    UILabel cooldownTimeDes2;
    UILabel skillOpenCondition;
    UIButton btn;

    int skillId;
    private Action<int, bool> clickAction;
    int nStrId;
    /// <summary>
    /// Because this field is static it spans every AutoSkillTag instance, and OnClickTag uses it to
    /// turn off the previous tag's highlight.
    /// </summary>
    private static AutoSkillTag selectSkill = null;
    /// <summary>
    /// True when the skill is open, which is also the result for indexes that have no function
    /// check.
    /// </summary>
    bool lockState;

    private AttributeList m_AttriList;
    
    public override void Awake()
    {
        InitAttr();
        // Player clicks go through OnClickTagSound and play a sound, while AutoSkillPanel's
        // auto-selection calls OnClickTag directly and stays silent.
        UIEventListener.Get(gameObject).onClick = OnClickTagSound;
    }

    void InitAttr()
    {
        m_AttriList = GetAttrList();
        bg1 = m_AttriList.m_lstSprite[0];
        bg3 = m_AttriList.m_lstGameObj[0];
        downLabel= m_AttriList.m_lstLabel[0];
        skillName= m_AttriList.m_lstLabel[1];
        cooldownTime= m_AttriList.m_lstLabel[2];
        skillIcon = m_AttriList.m_lstSprite[1];
        skillLock = m_AttriList.m_lstGameObj[1];
        cooldownTimeDes1 = m_AttriList.m_lstLabel[3];
        cooldownTimeDes2 =m_AttriList.m_lstLabel[4];
        skillOpenCondition = m_AttriList.m_lstLabel[5];
        btn = m_AttriList.m_lstUIButton[0];
    }

    public void Init(int skillId, Action<int, bool> clickAction,int index)
    {
        this.skillId = skillId;
        this.clickAction = clickAction;
        Tab_SkillEx SkillInfo = DataInstance<Tab_SkillEx>.Instance.GetDataById(skillId);
        if (SkillInfo == null)
        {
            return;
        }
        // Ids ending in 1, such as 2001, load the icon name with _00 appended.
        string skillIconName = skillId % 10 == 1 ? SkillInfo.Icon + "_00" : SkillInfo.Icon;
        UIManager.SetSkillIcon(skillIcon, skillIconName, 0);
        // HasOpenSkill also sets nStrId as a side effect, so it must run before the
        // unlock-condition text below is read.
        lockState = HasOpenSkill(index);
        skillLock.SetActive(!lockState);

        skillName.text = SkillInfo.Name;
        Tab_CoolDownTime vTab = DataInstance<Tab_CoolDownTime>.Instance.GetDataById(SkillInfo.CDTimeId);
        
        // CDTime is divided by 1000 for display, e.g. 15000 shows as 15.
        cooldownTime.text = (vTab.CDTime/1000).ToString();

        skillOpenCondition.gameObject.SetActive(!lockState);;
        if (lockState == false)
        {
            skillOpenCondition.text = StrDictionary.GetClientDictionaryString(nStrId);
        }

        // Captions depend only on grid position, not on the skill: position 5 has its own text,
        // all later positions share another, and earlier ones are blank.
        if (index == 5)
        {
            downLabel.text = StrDictionary.GetClientDictionaryString(3433);
        }else if (index > 5)
        {
            downLabel.text = StrDictionary.GetClientDictionaryString(3432);
        }
        else
        {
            downLabel.text = "";
        }
    }
    /// <summary>
    /// Indexes 1 to 5 each map to one function id. That function's bit in FunctionOpen decides the
    /// lock, and its LockedTipsID is kept in nStrId. Index 0 and anything above 5 count as open.
    /// </summary>
    private bool HasOpenSkill(int i)
    {
        byte[] buff = GameManager.gameManager.PlayerDataPool.FunctionOpen;
        bool skillOpenState = true;
        Tab_FunctionBase vTab;
        switch (i)
        {
            case 1:
                skillOpenState = BitOperator.GetBitFlag(buff, 140);
                vTab = Garrevex.DataInstance<Garrevex.Tab_FunctionBase>.Instance.GetDataById(140);
                if (vTab != null)
                {
                    nStrId = vTab.LockedTipsID;
                }
                break;
            case 2:
                skillOpenState = BitOperator.GetBitFlag(buff, 42);
                vTab = Garrevex.DataInstance<Garrevex.Tab_FunctionBase>.Instance.GetDataById(42);
                if (vTab != null)
                {
                    nStrId = vTab.LockedTipsID;
                }
                break;
            case 3:
                skillOpenState = BitOperator.GetBitFlag(buff, 43);
                vTab = Garrevex.DataInstance<Garrevex.Tab_FunctionBase>.Instance.GetDataById(43);
                if (vTab != null)
                {
                    nStrId = vTab.LockedTipsID;
                }
                break;
            case 4:
                skillOpenState = BitOperator.GetBitFlag(buff, 64);
                vTab = Garrevex.DataInstance<Garrevex.Tab_FunctionBase>.Instance.GetDataById(64);
                if (vTab != null)
                {
                    nStrId = vTab.LockedTipsID;
                }
                break;
            case 5:
                skillOpenState = BitOperator.GetBitFlag(buff, 44);
                vTab = Garrevex.DataInstance<Garrevex.Tab_FunctionBase>.Instance.GetDataById(44);
                if (vTab != null)
                {
                    nStrId = vTab.LockedTipsID;
                }
                break;
        }
        return skillOpenState;
    }

    public void OnClickTag(GameObject vObj)
    {
        // The bg3 null check lets the previous selection be skipped when its highlight object is
        // gone.
        if (selectSkill != null && selectSkill.bg3 != null)
        {
            selectSkill.bg3.SetActive(false);
        }
        bg3.SetActive(true);
        selectSkill = this;
        // Reports the skill to the callback given in Init (AutoSkillPanel.UpdateSkillInfo), with
        // the lock flag computed there.
        clickAction.Invoke(skillId,lockState);
    }

    public void OnClickTagSound(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        OnClickTag(go);
    }


}
