/*
 * Shows a reward that swaps one active skill for another, with one icon for the old skill and one
 * for the new. Awake binds the widgets and the two click handlers, and Init keeps the
 * Tab_ChangeJobBase row so later clicks can reread it. ParamList[0] is the old skill ID and
 * ParamList[1] is the new one. Each click looks up the skill again, builds its description from up
 * to three Tab_SkillCalculate values, and asks TipsManager to show a tip at the icon's position.
 */
using Garrevex;
using System;
using UnityEngine;

public class ChangeJobReward1 : ChangeJobReward
{
    public UISprite m_OldSkill;
    public UISprite m_NewSkill;
    public UILabel m_Desc;
    public UILabel m_itemName;
    Tab_ChangeJobBase m_ChangeJobBase;

    public override void Awake()
    {
        base.Awake();
        InitInspector();
    }

    /// <summary>
    /// Binds by index into the attribute lists: sprites 0/1 are the old/new skill icons, labels 0/1
    /// are the description and item name, and button 0/1 open the old/new skill tips.
    /// </summary>
    private void InitInspector()
    {
        var attrs = GetAttrList();
        m_OldSkill = attrs.m_lstSprite[0];
        m_NewSkill = attrs.m_lstSprite[1];
        m_Desc = attrs.m_lstLabel[0];
        m_itemName = attrs.m_lstLabel[1];

        attrs.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBeforeSkillClick));
        attrs.m_lstUIButton[1].onClick.Add(new EventDelegate(OnAfterSkillClick));
    }

    public override void Init(Tab_ChangeJobBase vChangeJobBase)
    {
        // The row is stored because both click handlers need its ParamList and ID after Init
        // returns.
        base.Init(vChangeJobBase);

        m_ChangeJobBase = vChangeJobBase;

        String desc = "#{" + vChangeJobBase.DictID + "}";
        String descString = StrDictionary.GetClientDictionaryString_WithNameSex(vChangeJobBase.DictID);
        m_Desc.text = descString;

        Tab_SkillEx oldSkill = DataInstance<Tab_SkillEx>.Instance.GetDataById(vChangeJobBase.ParamList[0]);
        Tab_SkillEx newSkill = DataInstance<Tab_SkillEx>.Instance.GetDataById(vChangeJobBase.ParamList[1]);

        // Both icons are set together or not at all, so if either skill ID is missing from
        // Tab_SkillEx, neither sprite is changed.
        if (oldSkill != null && newSkill != null)
        {
            UIManager.SetSkillIcon(m_OldSkill, oldSkill.Icon, 0);
            UIManager.SetSkillIcon(m_NewSkill, newSkill.Icon, 0);
        }

        m_itemName.text = StrDictionary.GetClientDictionaryString(2040707);
    }

    public void OnBeforeSkillClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        // Rereads the skill at click time and does nothing if the ID no longer resolves.
        Tab_SkillEx oldSkill = DataInstance<Tab_SkillEx>.Instance.GetDataById(m_ChangeJobBase.ParamList[0]);
        if (oldSkill == null)
        {
            return;
        }

        // The three entries of TheurgyReplaceIDList supply the placeholder values {0}..{2} for
        // TheurgyDesc, so the list is expected to hold at least three entries.
        Tab_SkillCalculate skillCalculate1 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(oldSkill.TheurgyReplaceIDList[0]);
        Tab_SkillCalculate skillCalculate2 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(oldSkill.TheurgyReplaceIDList[1]);
        Tab_SkillCalculate skillCalculate3 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(oldSkill.TheurgyReplaceIDList[2]);

        string desc = "";
        // The chain stops at the first missing record. If only entries 0 and 1 resolve, the text
        // is formatted with two BaseValues, and a record for entry 2 after a gap would be ignored.
        // With no records, TheurgyDesc is used as is, with no formatting or colour replacement.
        if (skillCalculate1 == null)
        {
            desc = oldSkill.TheurgyDesc;
        }
        else if (skillCalculate2 == null)
        {
            desc = string.Format(oldSkill.TheurgyDesc, skillCalculate1.BaseValue).Replace("43596b", "ffffff");
        }
        else if (skillCalculate3 == null)
        {
            desc = string.Format(oldSkill.TheurgyDesc, skillCalculate1.BaseValue, skillCalculate2.BaseValue).Replace("43596b", "ffffff");
        }
        else
        {
            desc = string.Format(oldSkill.TheurgyDesc, skillCalculate1.BaseValue, skillCalculate2.BaseValue, skillCalculate3.BaseValue).Replace("43596b", "ffffff");
        }

        // The old skill's condition line always gets the same colour prefix, because it needs no
        // stage check.
        string condition = "[b8d7ffff]" + StrDictionary.GetClientDictionaryString_WithNameSex(98104);
        // Converts the icon's world position into the local space of the first UIRoot, so the tip
        // appears next to the clicked icon.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(m_OldSkill.transform.position);

        Singleton<TipsManager>.Instance.ShowChangeJobSkillTips(SkillTipType.ChangeJob, pos, oldSkill.Name, oldSkill.Icon, desc, condition);
    }

    /// <summary>
    /// Same flow as OnBeforeSkillClick, but it uses ParamList[1], and the condition colour depends
    /// on the player's progress.
    /// </summary>
    public void OnAfterSkillClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);

        Tab_SkillEx newSkill = DataInstance<Tab_SkillEx>.Instance.GetDataById(m_ChangeJobBase.ParamList[1]);
        if (newSkill == null)
        {
            return;
        }

        Tab_SkillCalculate skillCalculate1 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(newSkill.TheurgyReplaceIDList[0]);
        Tab_SkillCalculate skillCalculate2 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(newSkill.TheurgyReplaceIDList[1]);
        Tab_SkillCalculate skillCalculate3 = DataInstance<Tab_SkillCalculate>.Instance.GetDataById(newSkill.TheurgyReplaceIDList[2]);

        string desc = "";
        if (skillCalculate1 == null)
        {
            desc = newSkill.TheurgyDesc;
        }
        else if (skillCalculate2 == null)
        {
            desc = string.Format(newSkill.TheurgyDesc, skillCalculate1.BaseValue).Replace("43596b", "ffffff");
        }
        else if (skillCalculate3 == null)
        {
            desc = string.Format(newSkill.TheurgyDesc, skillCalculate1.BaseValue, skillCalculate2.BaseValue).Replace("43596b", "ffffff");
        }
        else
        {
            desc = string.Format(newSkill.TheurgyDesc, skillCalculate1.BaseValue, skillCalculate2.BaseValue, skillCalculate3.BaseValue).Replace("43596b", "ffffff");
        }

        // The last digit of the row ID is passed as the argument of the condition text.
        string condition = StrDictionary.GetClientDictionaryString_WithNameSex(98105, m_ChangeJobBase.ID % 10);
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(m_NewSkill.transform.position);

        // Compares the last digits of both IDs. For example, ChangeJobId 23 against row ID 12
        // gives 3 >= 2, so the first prefix is used; row ID 15 gives 3 < 5, so the second prefix
        // is used.
        if (GameManager.gameManager.PlayerDataPool.ChangeJobId % 10 >= m_ChangeJobBase.ID % 10)
        {
            condition = "[b8d7ffff]" + condition;
        }
        else
        {            
            condition = "[FF5D6BFF]" + condition;
        }

        Singleton<TipsManager>.Instance.ShowChangeJobSkillTips(SkillTipType.ChangeJob, pos, newSkill.Name, newSkill.Icon, desc, condition);
    }

    /// <summary>
    /// Unpacks param in a fixed order (name, description, condition, icon, position) and re-fires
    /// the values as Event_ChangeJobSkillTip, which ChangeJobSkillTip.Init subscribes to. It needs
    /// at least five entries; a non-Vector3 fifth entry becomes the zero vector.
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
