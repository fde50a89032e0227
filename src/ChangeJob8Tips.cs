/*
 * Shows the details of one comprehension row for the eighth job change, including its attributes,
 * the item it costs and a row of diamonds for progress, and lets the player ask the server to
 * comprehend it. Awake binds the widgets and registers Init for Event_InitChangeJob8TipPanel. Each
 * time that event fires with a table row, Init stores the row and looks up the row with the next
 * Id. It then refreshes the labels, attribute rows, cost item, diamonds and max-star layout from
 * the fields it has set. The comprehend button reads m_ChangeJob8Tab and m_CostYuanBao from the
 * last Init, so the event must fire before the panel is used.
 */
using Games;
using Games.Item;
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 改职8阶 领悟提示面板
/// </summary>
public class ChangeJob8Tips : ComponentBase
{
    /// <summary>
    /// Its children are named "1", "2" and so on, and each has a "Dia" child; InitInspector
    /// collects those into m_ProcessDiaList in name order.
    /// </summary>
    private GameObject m_ProcessList;       // 星级进阶的列表(四个钻石)，用于显示锁定时的颜色
    private UIButton m_LingWuBtn;           // 领悟按钮
    private UILabel m_NeedItemLabel;        // 消耗材料文本
    private UIItemCtrl m_NeedItem;          // 消耗材料
    private UILabel m_NameLabel;            // 当前部位名称
    private UILabel m_TipsLabel;            // 文字提示

    private GameObject m_AttrItem;          // 属性Item
    private UIButton m_Mask;                // 面板背景遮罩，点击后关闭面板
    private GameObject m_Bg;                // 满星状态时的状态文字背景
    private GameObject m_HasDone;           // 满星状态时的状态文字
    private GameObject m_NeedInfo;          // 没满星时的消耗材料的父节点
    private UIGrid m_Grid;

    private GameObject itemRoot01;          // 属性Item的父节点
    private const string Red = "[FF0A0AFF]";    // 红色
    private const string Green = "[00C200FF]";  // 绿色

    /// <summary>
    /// Has one entry per child of m_ProcessList, so InitProcess can index it by the same child
    /// count.
    /// </summary>
    private List<GameObject> m_ProcessDiaList = new List<GameObject>();
    /// <summary>
    /// True when no row exists for the current Id + 1; it hides the next-value labels and the cost
    /// area, and shows the done text.
    /// </summary>
    private bool m_IsMaxStar;               // 是否为满星状态
    /// <summary>
    /// Only InitItem sets this, and Init skips InitItem at max star, so at max star it keeps the
    /// value from an earlier Init.
    /// </summary>
    private int m_CostYuanBao;              // 消耗元宝数量
    private Tab_ChangeJob8ComprehendUp m_ChangeJob8Tab;     // 当前星级的表
    /// <summary>
    /// Null at max star; InitAttrInfo and InitProcess check the flag or this field before they read
    /// it.
    /// </summary>
    private Tab_ChangeJob8ComprehendUp m_NextTab;           // 下一星级的表
    /// <summary>
    /// Item display flags for the Device show type, passed to m_NeedItem.ChangeItem.
    /// </summary>
    private int m_BitNum;


    //===================================================

    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList((int)eItemShowTypes.Device);
        InitInspector();
        // Calls OnEnable here so the Init listener is registered as part of Awake.
        OnEnable();
    }

    private void InitInspector()
    {
        // Positions in m_lstGameObj are fixed by the prefab, and moving a slot there changes which
        // widget each field gets.
        AttributeList attributeList = GetAttrList();
        m_ProcessList = attributeList.m_lstGameObj[0];
        m_LingWuBtn = attributeList.m_lstGameObj[1].GetComponent<UIButton>();
        m_NeedItemLabel = attributeList.m_lstGameObj[2].GetComponent<UILabel>();
        m_NeedItem = CheckAndAddComp<UIItemCtrl>(attributeList.m_lstGameObj[3], true, null);
        m_NameLabel = attributeList.m_lstGameObj[4].GetComponent<UILabel>();
        m_TipsLabel = attributeList.m_lstGameObj[5].GetComponent<UILabel>();
        m_AttrItem = attributeList.m_lstGameObj[6];
        m_Mask = attributeList.m_lstGameObj[8].GetComponent<UIButton>();
        m_Grid = attributeList.m_lstGameObj[9].GetComponent<UIGrid>();
        // These three are found by path under "Scene", so SetIsMaXState depends on those child
        // names.
        m_Bg = transform.Find("Scene/Bg").gameObject;
        m_HasDone = transform.Find("Scene/HasDone").gameObject;
        m_NeedInfo = transform.Find("Scene/NeedInfo").gameObject;
        m_LingWuBtn.onClick.Add(new EventDelegate(LingWuBtnOnClick));
        // Clicking the background mask closes the panel.
        m_Mask.onClick.Add(new EventDelegate(ClosePanel));

        for (int i = 1; i <= m_ProcessList.transform.childCount; i++)
        {
            // With four children this looks up "1/Dia" to "4/Dia", and a path that is not found
            // adds null.
            m_ProcessDiaList.Add(m_ProcessList.transform.Find(i + "/Dia")?.gameObject);
        }
    }
    public override void OnEnable()
    {
        // Init only receives the event between OnEnable and OnDisable.
        CEventManager.Instance.RegisterEvent<Tab_ChangeJob8ComprehendUp>(EEventType.Event_InitChangeJob8TipPanel, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Tab_ChangeJob8ComprehendUp>(EEventType.Event_InitChangeJob8TipPanel, Init);
    }

    /// <summary>
    /// 初始化当前星级表对应的信息
    /// </summary>
    /// <param name="changeJob8Tab"></param>
    private void Init(Tab_ChangeJob8ComprehendUp changeJob8Tab)
    {
        // The row is stored before the null check, so a null argument clears it and leaves every
        // widget as it was.
        m_ChangeJob8Tab = changeJob8Tab;
        if (m_ChangeJob8Tab == null)
        {
            return;
        }
        // 没有下一星级的表说明已满星
        m_NextTab = DataInstance<Tab_ChangeJob8ComprehendUp>.Instance.GetDataById(changeJob8Tab.Id + 1);
        if (m_NextTab == null)
        {
            m_IsMaxStar = true;
        }
        else
        {
            m_IsMaxStar = false;
            // The cost item is only filled when there is a next star, because the cost area is
            // hidden at max star.
            InitItem();
        }
        InitLabel();
        InitAttrInfo();
        // ComprehendPos picks the sprite that GetDiaSprite gives to every diamond.
        InitProcess(changeJob8Tab.ComprehendPos);
        SetIsMaXState(m_IsMaxStar);
    }

    /// <summary>
    /// 初始化名称文本和顶部提示文本
    /// </summary>
    private void InitLabel()
    {
        m_NameLabel.text = m_ChangeJob8Tab.PartName;
        m_TipsLabel.text = StrDictionary.GetClientDictionaryString(98254);
    }

    /// <summary>
    /// 初始化属性文本
    /// </summary>
    private void InitAttrInfo()
    {
        if (itemRoot01 == null)
        {
            // The root for reused attribute rows is created once and kept for later Inits.
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
        // Runs before the rows are filled, so rows from a previous Init are dealt with before the
        // current row's attributes are laid out.
        NGUITools.HideChildren(m_Grid, itemRoot01);
        if (m_ChangeJob8Tab != null)
        {
            for (int i = 0; i < m_ChangeJob8Tab.AttrIdList.Count; i++)
            {
                // Entries with an id of 0 or less are skipped. The index i also reads
                // AttrValueList and the next row's lists, so those lists must line up with
                // AttrIdList.
                if (m_ChangeJob8Tab.AttrIdList[i] > 0)
                {
                    GameObject goItem = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_AttrItem);
                    goItem.name = i.ToString();
                    Transform tfTmp = goItem.transform.Find("Name");
                    if (tfTmp != null)
                    {
                        string strAttrInfo = "";
                        // Builds the attribute name, a colour tag and "+", then adds the value
                        // formatted for that attribute type.
                        strAttrInfo = UIManager.GetAttrNameById(m_ChangeJob8Tab.AttrIdList[i]) + " [399FF6FF]+";
                        strAttrInfo += UIManager.GetAttrValueTxt(m_ChangeJob8Tab.AttrValueList[i], (EPropertyType)m_ChangeJob8Tab.AttrIdList[i]);
                        tfTmp.GetComponent<UILabel>().text = strAttrInfo;
                    }
                    tfTmp = goItem.transform.Find("NextValue");
                    if (tfTmp != null)
                    {
                        if (!m_IsMaxStar)
                        {
                            // Reads the next row at the same index, which exists because
                            // m_IsMaxStar is false here.
                            tfTmp.GetComponent<UILabel>().text = UIManager.GetAttrValueStringIncOrDel(m_NextTab.AttrValueList[i], (EPropertyType)m_NextTab.AttrIdList[i]);
                        }
                        tfTmp.gameObject.SetActive(!m_IsMaxStar);
                    }
                }
            }
            // Repositions the grid once after all rows are filled.
            m_Grid.Reposition();
        }
    }

    /// <summary>
    /// 初始化Item
    /// </summary>
    private void InitItem()
    {
        int count = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_ChangeJob8Tab.CostItemId);
        CItem item = new CItem();
        item.ItemId = m_ChangeJob8Tab.CostItemId;
        item.ItemShowGetPath = true;
        item.ItemCount = count;
        // The required count comes from the table, and the owned count is in item.ItemCount.
        m_NeedItem.SetNeedCount(m_ChangeJob8Tab.CostItemNum, true);
        m_NeedItem.ChangeItem(item, m_BitNum);
        m_NeedItem.SetBtnOnClickNoneBtn();

        int myCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_ChangeJob8Tab.CostItemId);
        // Price of the missing part: for example, needing 5, owning 2 and a unit price of 10 gives
        // 30.
        if (myCount >= m_ChangeJob8Tab.CostItemNum)
        {
            m_CostYuanBao = 0;
        }
        else
        {
            int onceCost = ShopHelper.GetItemMoneyCost(m_ChangeJob8Tab.CostItemId, 1);
            m_CostYuanBao = onceCost * (m_ChangeJob8Tab.CostItemNum - myCount);
        }
    }

    /// <summary>
    /// 初始化星级进阶的图片
    /// </summary>
    /// <param name="index"></param>
    private void InitProcess(int index)
    {
        // i holds the child count, and k walks from 0 to i - 1.
        for (int i = m_ProcessList.transform.childCount, k = 0; k < i; k++)
        {
            m_ProcessDiaList[k].GetComponent<UISprite>().spriteName = GetDiaSprite(index);
            if (m_NextTab == null)
            {
                m_ProcessDiaList[k].SetActive(true);
            }
            else if (k < m_NextTab.ActiveProgressNum - 1)
            {
                m_ProcessDiaList[k].SetActive(true);
            }
            else
            {
                m_ProcessDiaList[k].SetActive(false);
            }
        }
    }

    /// <summary>
    /// 设置满星状态的样式
    /// </summary>
    private void SetIsMaXState(bool isMax)
    {
        // The button and cost area show only below max star, and the background and done text show
        // only at max star.
        m_LingWuBtn.gameObject.SetActive(!isMax);
        m_Bg.SetActive(isMax);
        m_HasDone.SetActive(isMax);
        m_NeedInfo.SetActive(!isMax);
    }


    /// <summary>
    /// 显示的钻石显示哪种贴图
    /// </summary>
    /// <param name="i"></param>
    /// <returns></returns>
    private string GetDiaSprite(int i)
    {
        // Any value outside 1 to 4 returns this empty name.
        string resName = "";
        switch (i)
        {
            case 1:
                resName = "changejob8_Feng";
                break;
            case 2:
                resName = "changejob8_Shui";
                break;
            case 3:
                resName = "changejob8_Huo";
                break;
            case 4:
                resName = "changejob8_Tu";
                break;
        }
        return resName;
    }

    //=========================
    // 事件
    //=========================
    /// <summary>
    /// 领悟按钮的点击事件
    /// </summary>
    private void LingWuBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.ShenPi);
        // Counts the items again at click time instead of reusing the count from Init.
        int myCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(m_ChangeJob8Tab.CostItemId);
        if (myCount >= m_ChangeJob8Tab.CostItemNum)
        {
            CG_ChangeJob8ComprehendUp_Ask ask = new CG_ChangeJob8ComprehendUp_Ask();
            // Type 1 with the current row's Id is the request to comprehend.
            ask.Type = 1;
            ask.Id = m_ChangeJob8Tab.Id;
            NetworkSystem.Instance.SendMessage(ask);
        }
        else
        {
            // If the player is short of items, a confirmation shows m_CostYuanBao. OK sends the
            // same request through OnClickOKBtn, and cancel has no handler.
            MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(98255, m_CostYuanBao), null, OnClickOKBtn);
        }
    }

    /// <summary>
    /// 点击了领悟按钮提示说材料不足会自动购买的OK按钮的点击事件
    /// </summary>
    private void OnClickOKBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.ShenPi);
        // Sends the same request as the direct path without counting the items again.
        CG_ChangeJob8ComprehendUp_Ask ask = new CG_ChangeJob8ComprehendUp_Ask();
        ask.Type = 1;
        ask.Id = m_ChangeJob8Tab.Id;
        NetworkSystem.Instance.SendMessage(ask);
    }

    /// <summary>
    /// 关闭Tips界面
    /// </summary>
    private void ClosePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.ShenPi);
        UIManager.CloseUI(EUIID.UI_ChangeJob8Tips);
    }
}
