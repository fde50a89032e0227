/*
 * Extends ChangeJobReward to show a job-change task step with a reward item, a description and a
 * passive skill. Awake reads the item display flags, runs the base Awake, then binds the widgets.
 * Init fills the item when the row has one, fills the description and the skill icon, and stores
 * the row. OnSkillClick later reads that row to build a skill tooltip, so Init must run before the
 * skill button is clicked.
 */
using Games;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// 改职任务界面
/// </summary>
public class ChangeJobReward4 : ChangeJobReward
{
    private UIItemCtrl m_ItemCtrl; // 操作物品
    public UILabel m_DescLabel; // 操作描述
    public UISprite m_NewSkill; // 操作被动技能
    public UILabel m_itemName; // 被动技能名称
    /// <summary>
    /// Item display flags for the ChangeJobReward show type.
    /// </summary>
    private int m_bitNum; // 物品图标显示类型
    private Tab_ChangeJobBase m_ChangeJobBase; // 改职任务描述
    public override void Awake()
    {
        // Set before base.Awake runs.
        m_bitNum = Utils.GetBitNumOfItemShowTypeList((int)eItemShowTypes.ChangeJobReward);
        base.Awake();
        InitInspector();
    }
    
    /// <summary>
    /// 初始化界面
    /// </summary>
    private void InitInspector()
    {
        AttributeList attributeList = GetAttrList();
        // 绑定操作控件
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attributeList.m_lstGameObj[0], true);
        m_NewSkill = attributeList.m_lstSprite[0];
        m_DescLabel = attributeList.m_lstLabel[0];
        m_itemName = attributeList.m_lstLabel[1];

        // The first button opens the passive skill tooltip.
        attributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnSkillClick));
    }
    public override void Init(Tab_ChangeJobBase vChangeJobBase)
    {
        
        base.Init(vChangeJobBase);
   
        // An ItemID of -1 means no item, and then the item control keeps what it showed before.
        if (vChangeJobBase.ItemID != -1) 
        {
            CItem item = new CItem();
            item.ItemId = vChangeJobBase.ItemID;
            item.ItemCount = 1;
            m_ItemCtrl.ChangeItem(item, m_bitNum);
            m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        }
        // Stored for OnSkillClick.
        m_ChangeJobBase = vChangeJobBase;
        string strText = StrDictionary.GetClientDictionaryString_WithNameSex(vChangeJobBase.DictID);
        m_DescLabel.text = strText;

        // ParamList[0] is used as the passive skill id. If no row is found, the icon is left
        // unchanged.
        Tab_PassiveSkillBase tab = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vChangeJobBase.ParamList[0]);
        if (tab!=null)
        {
            UIManager.SetSkillIcon(m_NewSkill, tab.Icon);
        }
        m_itemName.text = StrDictionary.GetClientDictionaryString(2040708);
    }
    public void OnSkillClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.Panel_Open);

        Tab_PassiveSkillBase tab = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(m_ChangeJobBase.ParamList[0]);
        if (tab == null)
            return;

        string strPassiveDesc = UITool.GetPassiveDesc(tab);
        // ID % 10 gives the step passed to the text, for example 4 for ID 34.
        string strRequireDesc = StrDictionary.GetClientDictionaryString_WithNameSex(98105, m_ChangeJobBase.ID % 10);
        // Converts the skill icon's world position into the first UIRoot's local space for placing
        // the tooltip.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(m_NewSkill.transform.position);

       
        // Compares last digits. A player ChangeJobId of 35 against row ID 34 compares 5 with 4 and
        // uses the first colour, while 32 would use the second.
        if (GameManager.gameManager.PlayerDataPool.ChangeJobId%10 >= m_ChangeJobBase.ID%10)
        {
            strRequireDesc = "[b8d7ffff]" + strRequireDesc;
        }
        else
        {
            strRequireDesc = "[FF5D6BFF]" + strRequireDesc;
        }
        Singleton<TipsManager>.Instance.ShowChangeJobSkillTips(SkillTipType.ChangeJob,pos, tab.Name, tab.Icon, strPassiveDesc, strRequireDesc);
    }

    private void UpdateSkillPanel(bool bSuccess, object[] param)
    {
        string strName = param[0] as string;
        string strDesc = param[1] as string;
        string strIconName = param[2] as string;
        string strRequireDesc = param[3] as string;
        // If slot 4 does not hold a Vector3, the position falls back to zero.
        Vector3 pos = (param[4] is Vector3) ? (Vector3)param[4] : new Vector3();

        CEventManager.Instance.FireEvent(EEventType.Event_ChangeJobSkillTip, strName, strDesc, strIconName, strRequireDesc, pos, null);
    }
}
