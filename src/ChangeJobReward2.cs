/*
 * Shows a reward that grants one passive skill, taken from ParamList[0] of the Tab_ChangeJobBase
 * row given to Init. Awake binds the icon, the labels and the single button. A click rereads the
 * passive skill, builds its text through UITool.GetPassiveDesc, and shows it through TipsManager.
 * The tip's condition line is coloured by comparing the player's ChangeJobId with the row ID, in
 * the same way as the new skill in ChangeJobReward1.
 */
using Garrevex;
using System;
using UnityEngine;

public class ChangeJobReward2 : ChangeJobReward
{
    public UILabel m_DescLabel;
    public UISprite m_NewSkill;
    public UILabel m_itemName;
    Tab_ChangeJobBase m_ChangeJobBase;

    public override void Awake()
    {
        base.Awake();
        InitInspector();
    }

    private void InitInspector()
    {
        // Sprite 0 is the skill icon, label 0 the description, label 1 the item name, and button 0
        // opens the tip.
        var attrs = GetAttrList();
        m_NewSkill = attrs.m_lstSprite[0];
        m_DescLabel = attrs.m_lstLabel[0];
        m_itemName = attrs.m_lstLabel[1];

        attrs.m_lstUIButton[0].onClick.Add(new EventDelegate(OnSkillClick));
    }

    public override void Init(Tab_ChangeJobBase vChangeJobBase)
    {
        base.Init(vChangeJobBase);
        m_ChangeJobBase = vChangeJobBase;

        String desc = "#{" + vChangeJobBase.DictID + "}";
        String descString = StrDictionary.GetClientDictionaryString_WithNameSex(vChangeJobBase.DictID);
        m_DescLabel.text = descString;

        Tab_PassiveSkillBase passiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vChangeJobBase.ParamList[0]);
        // If the passive skill ID does not resolve, the icon keeps whatever sprite it already had.
        if (passiveSkillBase != null)
        {
            UIManager.SetSkillIcon(m_NewSkill, passiveSkillBase.Icon, 0);
        }

        m_itemName.text = StrDictionary.GetClientDictionaryString(2040708);
    }

    public void OnSkillClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        Tab_PassiveSkillBase passiveSkillBase = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(m_ChangeJobBase.ParamList[0]);
        if (passiveSkillBase == null)
        {
            // The handler relies on Init having run first, because m_ChangeJobBase is only set
            // there.
            return;
        }

        string desc = UITool.GetPassiveDesc(passiveSkillBase);

        string condition = StrDictionary.GetClientDictionaryString_WithNameSex(98105, m_ChangeJobBase.ID % 10);
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(m_NewSkill.transform.position);

        // The last digits of the two IDs are compared. The first colour prefix is used when the
        // player's digit is at least the row's digit; otherwise the second prefix is used.
        if (GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= m_ChangeJobBase.ID % 10)
        {
            condition = "[b8d7ffff]" + condition;
        }
        else
        {            
            condition = "[FF5D6BFF]" + condition;
        }

        Singleton<TipsManager>.Instance.ShowChangeJobSkillTips(SkillTipType.ChangeJob, pos, passiveSkillBase.Name, passiveSkillBase.Icon, desc, condition);
    }

    /// <summary>
    /// Packs the tip values into Event_ChangeJobSkillTip in the order name, description, condition,
    /// icon, position. A missing or non-Vector3 fifth entry gives the zero vector, and fewer than
    /// five entries throw.
    /// </summary>
    void UpdateSkillPanel(bool bSuccess, params object[] param)
    {
        string vSkillName = param[0] as string;
        string vSkillDesc = param[1] as string;
        string vCondition = param[2] as string;
        string vIcon = param[3] as string;
        Vector3 pos = (param[4] is Vector3) ? (Vector3)param[4] : default(Vector3);

        CEventManager.Instance.FireEvent(EEventType.Event_ChangeJobSkillTip, vSkillName, vSkillDesc, vCondition, vIcon, pos);
    }
}
