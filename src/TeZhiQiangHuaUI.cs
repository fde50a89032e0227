/*
 * Shows the strengthening panel for one equipped trait: its name, icon and level, up to three
 * attribute rows with the current value and the next-level gain, and the point cost. It sends the
 * strengthen request when the player can pay. InitAttr caches the child widgets once. The
 * Event_InitTeZhiQiangHua handler then loads the item and its strengthen level. The
 * Event_OnTeZhiLevelUp handler applies the new level after a strengthen and plays an effect on
 * each row. Both paths call UpdateAttr before UpdateCost, because the cost is read from the level
 * row that UpdateAttr stores in m_CurData.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class TeZhiQiangHuaUI : ComponentBase
{
    #region UI Member

    private UILabel m_TeZhiName;
    private TeZhiItemCtrl m_TeZhiItemCtrl; //特质icon
    /// <summary>
    /// InitAttr fills these row lists and m_EffectRootList in the same order, so index i in each
    /// list addresses the same one of the three rows.
    /// </summary>
    private List<UILabel> m_AttrNameList = new List<UILabel>();
    private List<UILabel> m_AttrValueList = new List<UILabel>();
    private List<GameObject> m_ArrowList = new List<GameObject>();
    private List<UILabel> m_NextValueList = new List<UILabel>();

    private List<GameObject> m_EffectRootList = new List<GameObject>();

    private UILabel m_CostLabel;
    private GameObject m_LevelUpBtn;
    private GameObject m_FullLevelObj;
    private GameObject m_CostObj;

    #endregion

    private WELTATROTeZhiItem m_TeZhiItem;
    private Tab_XingHunItemBase m_Data;
    /// <summary>
    /// UpdateAttr sets this to the level-table row for the current level, and UpdateCost reads it.
    /// It becomes null when that lookup fails, and UpdateCost then leaves the label and m_bIsEnough
    /// as they were.
    /// </summary>
    private Tab_XingHunTeZhiLevelUp m_CurData;
    private int m_QiangHuaLvl;
    /// <summary>
    /// Only UpdateCost sets this. LevelUpBtnOnClick refuses to send a request while it is false, so
    /// after a skipped UpdateCost it still holds the earlier result.
    /// </summary>
    private bool m_bIsEnough;

    #region UI Logic

    private AttributeList m_AttriList;

    /// <summary>
    /// InitAttr runs before OnEnable registers the handlers, so the widgets are cached before
    /// either handler can be called.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }
    
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }
    
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<WELTATROTeZhiItem>(EEventType.Event_InitTeZhiQiangHua, InitTeZhiQiangHua);
        CEventManager.Instance.RegisterEvent<WELTATROTeZhiStrengthenData>(EEventType.Event_OnTeZhiLevelUp, OnTeZhiLevelUp);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<WELTATROTeZhiItem>(EEventType.Event_InitTeZhiQiangHua, InitTeZhiQiangHua);
        CEventManager.Instance.UnRegisterEvent<WELTATROTeZhiStrengthenData>(EEventType.Event_OnTeZhiLevelUp, OnTeZhiLevelUp);
    }

    private void InitAttr()
    {
        // The null check makes the lookups run once, so later calls from InitTeZhiQiangHua return
        // at once.
        if (m_AttriList == null)
        {
            m_AttriList = GetAttrList();
            
            m_ArrowList.Clear();
            // Each row is a node named Hp, Hp (1) or Hp (2). The node is itself the name label and
            // holds Arrow, Value, NextValue and EffectParent children. Using the same three paths
            // in the same order keeps the lists aligned.
            m_ArrowList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp/Arrow").gameObject);
            m_ArrowList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (1)/Arrow").gameObject);
            m_ArrowList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (2)/Arrow").gameObject);

            m_AttrNameList.Clear();
            m_AttrNameList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp").GetComponent<UILabel>());
            m_AttrNameList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (1)").GetComponent<UILabel>());
            m_AttrNameList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (2)").GetComponent<UILabel>());

            m_AttrValueList.Clear();
            m_AttrValueList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp/Value").GetComponent<UILabel>());
            m_AttrValueList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (1)/Value").GetComponent<UILabel>());
            m_AttrValueList.Add(
                transform.Find("MainPanel/Center/AttrValuePanel/Hp (2)/Value").GetComponent<UILabel>());

            m_NextValueList.Clear();
            m_NextValueList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp/NextValue").GetComponent<UILabel>());
            m_NextValueList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (1)/NextValue")
                                         .GetComponent<UILabel>());
            m_NextValueList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (2)/NextValue")
                                         .GetComponent<UILabel>());
            
            m_EffectRootList.Clear();
            m_EffectRootList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp/EffectParent").gameObject);
            m_EffectRootList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (1)/EffectParent").gameObject);
            m_EffectRootList.Add(transform.Find("MainPanel/Center/AttrValuePanel/Hp (2)/EffectParent").gameObject);
            
            m_LevelUpBtn = transform.Find("MainPanel/Bottom/LevelUpBtn").gameObject;
            m_FullLevelObj = transform.Find("MainPanel/Bottom/FullLevel").gameObject;
            m_CostObj = transform.Find("MainPanel/Bottom/Cost").gameObject;

            // AttributeList slots are positional: label 0 is the name, label 1 the cost, game
            // object 0 the icon, button 0 closes the panel and button 1 strengthens.
            m_TeZhiName = m_AttriList.m_lstLabel[0]; //名称
            m_TeZhiItemCtrl = CheckAndAddComp<TeZhiItemCtrl>(m_AttriList.m_lstGameObj[0].gameObject); //icon
            m_CostLabel = m_AttriList.m_lstLabel[1]; //cost

            m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseUIBtnOnClick));
            m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(LevelUpBtnOnClick));
        }
    }
    
    private void InitTeZhiQiangHua(WELTATROTeZhiItem vItem)
    {
        // m_TeZhiName is set only once InitAttr has run, so this stops an event from reaching a
        // panel whose widgets are not cached yet.
        if (m_TeZhiName == null)
            return;
        
        InitAttr();
        
        m_TeZhiItem = vItem;
        m_Data = DataInstance<Tab_XingHunItemBase>.Instance.GetDataById(vItem.Id);
        // Without an item-table row the panel keeps its previous contents, though m_TeZhiItem
        // already points at the new item.
        if (m_Data == null)
            return;

        m_TeZhiName.text = m_Data.Name; //名称
        m_TeZhiItemCtrl.ChangeItem(m_Data.Id, false, false); //icon
        
        // A trait with no strengthen record counts as level 0.
        m_QiangHuaLvl = 0;
        var strengthData = GameManager.gameManager.PlayerDataPool.XingHunData.GetTeZhiStrengthenDataByComponent(m_Data.Component);
        if (strengthData != null)
        {
            m_QiangHuaLvl = strengthData.Level;
        }

        // Builds the level text, e.g. level 4 gives "Lv.4". The builder is taken from
        // MyStrBuilder's pool and returned to it.
        var sb = MyStrBuilder.Get();
        sb.Append("Lv.");
        sb.Append(m_QiangHuaLvl);
        var levelText = sb.ToString();
        MyStrBuilder.Recycle(sb);
        
        m_TeZhiItemCtrl.SetLevelLabel(levelText);
        UpdateAttr();
        UpdateCost();
    }

    private void OnTeZhiLevelUp(WELTATROTeZhiStrengthenData vStrengthData)
    {
        if(m_TeZhiItemCtrl==null)
            return;

        // The new level is taken from the event payload, not re-read from the player data.
        m_QiangHuaLvl = vStrengthData.Level;

        var sb = MyStrBuilder.Get();
        sb.Append("Lv.");
        sb.Append(m_QiangHuaLvl);
        var levelText = sb.ToString();
        MyStrBuilder.Recycle(sb);
        
        m_TeZhiItemCtrl.SetLevelLabel(levelText);
        UpdateAttr();
        UpdateCost();
        
        //播放特效
        for (int i = 0; i < m_EffectRootList.Count; i++)
        {
            // One effect is spawned under each row's EffectParent, whether or not that row is
            // shown.
            EffectManager.Instance.CreateEffect(@"UIEffect/BG_ui_huoyuedu_shuxingtisheng_01", m_EffectRootList[i]);
        }
    }

    /// <summary>
    /// Level rows are keyed as component times 1000 plus level, e.g. component 3 at level 5 reads
    /// row 3005 for the current values and 3006 for the next. This needs m_Data, which only
    /// InitTeZhiQiangHua sets.
    /// </summary>
    public void UpdateAttr()
    {
        //当前等级数据
        m_CurData = DataInstance<Tab_XingHunTeZhiLevelUp>.Instance.GetDataById(
            m_Data.Component * 1000 + m_QiangHuaLvl);
        // A missing current row leaves every widget as it was, and m_CurData stays null for
        // UpdateCost.
        if (m_CurData == null)
            return;

        //下级数据
        var nextData = DataInstance<Tab_XingHunTeZhiLevelUp>.Instance.GetDataById(
            m_Data.Component * 1000 + m_QiangHuaLvl + 1);

        //优先隐藏
        m_LevelUpBtn.SetActive(false);
        m_FullLevelObj.SetActive(false);

        // At or above MaxLevel the cost and button stay hidden and the full-level marker shows.
        // Each row shows its value with no arrow or gain, and this branch does not read the next
        // row.
        if (m_QiangHuaLvl >= m_Data.MaxLevel) //已达满级
        {
            m_CostObj.SetActive(false);
            m_FullLevelObj.SetActive(true);
            
            for (var i = 0; i < m_CurData.AttrIdList.Count; i++)
            {
                var attrId = m_CurData.AttrIdList[i];
                var attrValue = m_CurData.AttrValueList[i];

                // An attribute id of -1 marks an unused slot, and its whole row is hidden.
                if (attrId != -1)
                {
                    m_AttrNameList[i].gameObject.SetActive(true);
                    m_AttrNameList[i].text = UITool.GetFormatAttrName(attrId,true) + ":";
                    m_AttrValueList[i].text = UIManager.GetAttrValueTxt(attrValue, (EPropertyType)attrId);
                    m_ArrowList[i].SetActive(false);
                    m_NextValueList[i].text = string.Empty;
                }
                else
                {
                    m_AttrNameList[i].gameObject.SetActive(false);
                }
            }
            return;
        }

        m_CostObj.SetActive(true);
        m_LevelUpBtn.SetActive(true);
        //升下一级
        
        for (var i = 0; i < m_CurData.AttrIdList.Count; i++)
        {
            // Index i reads both rows' value lists, which line up with AttrIdList and with the
            // three cached rows.
            var attrId = m_CurData.AttrIdList[i];
            var attrValue = m_CurData.AttrValueList[i];
            
            if (m_QiangHuaLvl == 0)
            {
                attrValue = m_CurData.AttrValueList[i];
            }

            var nextAttrValue = nextData.AttrValueList[i];
            
            if (attrId != -1)
            {
                m_AttrNameList[i].gameObject.SetActive(true);
                m_AttrNameList[i].gameObject.SetActive(true);

                m_AttrNameList[i].text = UITool.GetFormatAttrName(attrId,true) + ":";
                
                m_AttrValueList[i].text = UIManager.GetAttrValueTxt(attrValue, (EPropertyType)attrId);

                m_ArrowList[i].SetActive(true);
                // The gain is next minus current, e.g. 120 now and 150 next shows "+30", formatted
                // for the attribute's type.
                m_NextValueList[i].text = "+"+UIManager.GetAttrValueTxt(nextAttrValue - attrValue, (EPropertyType)attrId);
            }
            else
            {
                m_AttrNameList[i].gameObject.SetActive(false);
            }
        }
    }

    private void UpdateCost()
    {
        if (m_CurData != null)
        {
            // The owned points are compared with the current row's MoneyCost. For example, 40
            // points against a cost of 50 is not enough, and the owned count is written inside the
            // red tag. 50 points against 50 is enough.
            if (m_CurData.MoneyCost <= GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiPoint)
            {
                m_bIsEnough = true;
                m_CostLabel.text = "[1851A6]" + GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiPoint + "/" +
                                   m_CurData.MoneyCost;
            }
            else
            {
                m_bIsEnough = false;
                m_CostLabel.text = "[ff0000]" + GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiPoint +
                                   "[1851A6]" + "/" + m_CurData.MoneyCost;
            }
        }
    }
    
    public void LevelUpBtnOnClick()
    {
        // When points fall short, only the tip shows. Otherwise the request is sent with the
        // item's Guid. The panel itself changes only through the Event_OnTeZhiLevelUp handler.
        if (!m_bIsEnough)
        {
            MessageTipManager.ShowTips(1662483);
            return;
        }

        GameManager.gameManager.PlayerDataPool.XingHunData.TeZhiStrengthen(m_TeZhiItem.Guid);
    }
    
    public void CloseUIBtnOnClick()
    {
        UIManager.CloseUI(UIInfo.TeZhiQiangHuaUI);
    }
    
    #endregion
}
