/*
 * Shows the results of a draw in a grid popup and offers buttons to draw again at several counts.
 * On enable it sends a request with type -1 and listens for the result event. SetJianBaoGeTip
 * copies each result into vItemList and vStrNum, then either fills the grid at once or starts a
 * repeating timer whose ShowItem calls add one cell per tick. The static m_JianBaoNum holds the
 * size of the last result, and every confirmed draw sends it as the request type. Each draw button
 * compares the backpack count of the cost item with what it needs. When it falls short and the
 * saved option is off, the button opens a confirm box that routes back to OnClickOK.
 */
using UnityEngine;
using System;
using Games.Item;
using System.Collections.Generic;
using Garrevex;

public class JianBaoGeTip : ComponentBase
{
    UIPanel m_Panel;
    UIScrollView m_SV;
    UIGrid m_Grid;
    GameObject m_Item;
    UILabel m_OneName;
    UILabel m_TenName;
    UILabel m_TenName2;
    UILabel m_FiftyName;
    GameObject FiftyGroup;
    GameObject OtherGroup;
    GameObject m_OptionIcon;
    /// <summary>
    /// Set by the first result, so the button group chosen from that result's count stays as it is
    /// for the life of this component.
    /// </summary>
    bool isSetBtn;
    /// <summary>
    /// Draw count from UITool.GetMoreDrawTimes, shown on the fifty-group button label.
    /// </summary>
    int m_MoreTimes = 0;
    /// <summary>
    /// Toggled by the option button; when true, a result appears all at once instead of one cell
    /// per timer tick. It is separate from PlayerDataPool.JianBaoGeOption.
    /// </summary>
    bool m_OptionEnable;
    GameObject m_ItemRoot01;
    /// <summary>
    /// Parallel to vStrNum: item i and entry i of vStrNum are passed together to
    /// TreasureShowItem.Init.
    /// </summary>
    List<CItem> vItemList;
    List<int> vStrNum;
    /// <summary>
    /// Next position in vItemList that ShowItem will reveal; reset to 0 on each result.
    /// </summary>
    int nIndex;
    /// <summary>
    /// Handle of the reveal timer, -1 until one has been created.
    /// </summary>
    int m_TimerNum;
    MissionContainer m_Missions { get { return GameManager.gameManager.MissionManager.Missions; } }
    /// <summary>
    /// Static so that the static OnClickOK, used as the message box callback, can read it. It
    /// starts at 1 in InitVariables and is replaced by each result's item count.
    /// </summary>
    static int m_JianBaoNum;

    /// <summary>
    /// The empty node is created only if missing; the lists are recreated and the timer handle and
    /// draw count are reset on every call.
    /// </summary>
    void InitVariables()
    {
        if (m_ItemRoot01 == null)
        {
            m_ItemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }

        vItemList = new List<CItem>();
        vStrNum = new List<int>();
        m_TimerNum = -1;
        m_JianBaoNum = 1;
    }

    /// <summary>
    /// Widgets are bound by fixed position in the inspector's attribute lists, so the prefab must
    /// keep this order. Buttons 1 and 3 both call OnTenBtnClick.
    /// </summary>
    void InitInspector()
    {
        AttributeList inspector = GetAttrList();
        List<GameObject> goList = inspector.m_lstGameObj;
        List<UILabel> labelList = inspector.m_lstLabel;
        List<UIButton> btnList = inspector.m_lstUIButton;

        m_Panel = goList[0].GetComponent<UIPanel>();
        m_SV = goList[0].GetComponent<UIScrollView>();
        m_Grid = goList[1].GetComponent<UIGrid>();
        m_Item = goList[2];
        m_OneName = goList[3].GetComponent<UILabel>();
        m_TenName = goList[4].GetComponent<UILabel>();
        OtherGroup = goList[5];
        FiftyGroup = goList[6];
        m_TenName2 = goList[7].GetComponent<UILabel>();
        m_FiftyName = goList[8].GetComponent<UILabel>();
        m_OptionIcon = goList[9];

        btnList[0].onClick.Add(new EventDelegate(OnOneBtnClick));
        btnList[1].onClick.Add(new EventDelegate(OnTenBtnClick));
        btnList[2].onClick.Add(new EventDelegate(OnCloseBtnClick));
        btnList[3].onClick.Add(new EventDelegate(OnTenBtnClick));
        btnList[4].onClick.Add(new EventDelegate(OnFiftyBtnClick));
        btnList[5].onClick.Add(new EventDelegate(OnOptionClick));
    }
   
	public override void Awake () 
    {
        InitVariables();
        InitInspector();
        // OnEnable is called from here, so the initial request is sent and the result event
        // registered during Awake.
        OnEnable();
        Start();
	}

    void Start()
    {

    }

    public override void OnEnable()
    {
        // Request type -1 is sent before the result handler is registered.
        GetMsg();
        CEventManager.Instance.RegisterEvent<List<CItem>, List<int>>(EEventType.Event_JianBaoGeResult, SetJianBaoGeTip);
    }

	public override void Update () 
    {
       
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<List<CItem>, List<int>>(EEventType.Event_JianBaoGeResult, SetJianBaoGeTip);
    }

    void Dispose()
    {

    }

    public override void OnDestroy()
    {
        Dispose();
        // Unregisters the result handler through OnDisable.
        OnDisable();
    }

    public void OnShow()
    {

    }

    public void OnHide()
    {

    }
    /// <summary>
    /// Handles a result event. A null list is ignored, and an empty list closes UIShortcutBarPanel
    /// after hiding the old cells. Example: 30 items set m_JianBaoNum to 30 and move the grid to
    /// (-288,82,0); with the option off, one item appears every 0.1 s. A single item centres the
    /// grid and appears after 0.2 s.
    /// </summary>
    void SetJianBaoGeTip(List<CItem> Item, List<int> StrNum)
    {
        if (Item == null)
        {
            return;
        }
        // Set before the empty check, so an empty result still changes the count that later draw
        // buttons send, here to 0.
        m_JianBaoNum = Item.Count;
        if (!isSetBtn)
        {
            SetBtnGroup(Item.Count);
            isSetBtn = true;
        }
        SetButtonInfo();
        // Old cells are hidden before new ones are fetched from the grid root.
        NGUITools.HideChildren(m_Grid, m_ItemRoot01);
        vItemList.Clear();
        vStrNum.Clear();
        nIndex = 0;
        vItemList.AddRange(Item);
        vStrNum.AddRange(StrNum);
        if (vItemList.Count == 0)
        {
            UIManager.CloseUI(UIDef.UIShortcutBarPanel);
            return;
        }
        if (vItemList.Count == 1)
        {
            m_Grid.transform.localPosition = new Vector3(0,0,0);
        }
        else
        {
            m_Grid.transform.localPosition = new Vector3(-288,82,0);
        }
        // The scroll view position and clip offset are reset so the new list starts from its
        // origin.
        m_SV.transform.localPosition = Vector3.zero;
        m_Panel.clipOffset = Vector2.zero;
        // With the option on, every item appears at once; otherwise a repeating timer reveals one
        // per tick.
        // Stops any earlier reveal so two timers never add cells to the same grid.
        RemoveTimer(m_TimerNum);
        if (m_OptionEnable)
        {
            UpdateAwardList();
        }
        else
        {
            if (m_JianBaoNum >= 30)
            {
                m_TimerNum = CreateAndAddTimer(0, 0.1f, -1, false, ShowItem, null);
            }
            else
            {
                m_TimerNum = CreateAndAddTimer(0, 0.2f, -1, false, ShowItem, null);
            }
        }
        m_OptionIcon.SetActive(m_OptionEnable);
    }

    void SetBtnGroup(int count)
    {
        // More than 20 items shows FiftyGroup, and 20 or fewer shows OtherGroup; e.g. a 10-item
        // result shows OtherGroup.
        FiftyGroup.SetActive(count > 20);
        OtherGroup.SetActive(count <= 20);
    }
    /// <summary>
    /// Timer callback: each call shows vItemList[nIndex], repositions the grid and advances nIndex.
    /// Once every item is shown, the timer removes itself on the next tick.
    /// </summary>
    public void ShowItem(object o)
    {
        if (nIndex >= vItemList.Count)
        {
            RemoveTimer(m_TimerNum);
            return;
        }
        GameObject obj = NGUITools.GetChild(m_Grid.gameObject, m_ItemRoot01, m_Item);
        CheckAndAddComp<TreasureShowItem>(obj).Init(vItemList[nIndex], vStrNum[nIndex]);
        m_Grid.Reposition();
        nIndex++;
        GameObject pointobj = obj.transform.Find("EffectPoint").gameObject;

        // The effect is created only when EffectPoint has no child, so a cell that already carries
        // one does not get a second.
        if (pointobj.transform.childCount==0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_wupin_03_tip", pointobj, 0, "BG_UI_baoxiang_03", 5000);
        }
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.ECommon_ItemShow);
    }

    /// <summary>
    /// Fills every cell in one pass, playing the show sound once per item, and repositions the grid
    /// a single time at the end.
    /// </summary>
    void UpdateAwardList()
    {
        GameObject child;
        int num = 0;
        for (int i = 0; i < vItemList.Count; i++)
        {
            child = NGUITools.GetChild(m_Grid.transform, m_ItemRoot01, m_Item);
            CheckAndAddComp<TreasureShowItem>(child).Init(vItemList[i], vStrNum[i]);
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.ECommon_ItemShow);
            num++;
        }
        m_Grid.Reposition();
    }

    /// <summary>
    /// Labels are left unchanged when the mission data id has no draw row or no shop row. The one
    /// and ten labels use the fixed counts 1 and 20, and the fifty label uses m_MoreTimes.
    /// </summary>
    void SetButtonInfo()
    {
        int typeId = m_Missions.GetMissionDataById(EMissionDataId.EMD_JianBaoGeRewardId);
        var rData = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(typeId);
        if (rData == null) return;
        var ShopData = DataInstance<Tab_ShopItem>.Instance.GetDataById(rData.ShopItemId);
        if (ShopData == null) return;
        m_MoreTimes = UITool.GetMoreDrawTimes();
        UIManager.SetLabel(m_OneName, StrDictionary.GetClientDictionaryString(30212000,1));
        UIManager.SetLabel(m_TenName, StrDictionary.GetClientDictionaryString(30212000, 20));
        UIManager.SetLabel(m_TenName2, StrDictionary.GetClientDictionaryString(30212000, 20));
        UIManager.SetLabel(m_FiftyName, StrDictionary.GetClientDictionaryString(30212000, m_MoreTimes));
    }
    void OnOneBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.EEntrustLogin_Sure);
        int typeId = m_Missions.GetMissionDataById(EMissionDataId.EMD_JianBaoGeRewardId);
        var rData = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(typeId);
        if (rData == null) return;
        var ShopData = DataInstance<Tab_ShopItem>.Instance.GetDataById(rData.ShopItemId);
        if (ShopData == null) return;
        int CostGoldCount = ShopData.PayGold;
        int haveItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(rData.CostItem);
        // The confirm box opens only when the saved option is off and the backpack holds no cost
        // item; otherwise the request goes out directly.
        if (!GameManager.gameManager.PlayerDataPool.JianBaoGeOption && haveItemCount < 1)
        {
            string headStr = StrDictionary.GetClientDictionaryString(13206);
            string dataStr = StrDictionary.GetClientDictionaryString(30212007, CostGoldCount);
            string textMessage = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(dataStr, headStr, OnClickOK, null, textMessage);
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.ECommon_NoChooseLogin);
            return;
        }
        // Passing true also stores true in PlayerDataPool.JianBaoGeOption before sending.
        OnClickOK(true);
    }
    /// <summary>
    /// Like OnOneBtnClick, but it compares the backpack count with m_JianBaoNum. The quoted gold is
    /// PayGold times the shortfall: PayGold 20, m_JianBaoNum 20 and 5 items held give 20 × 15 =
    /// 300.
    /// </summary>
    void OnTenBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.EEntrustLogin_Sure);
        int typeId = m_Missions.GetMissionDataById(EMissionDataId.EMD_JianBaoGeRewardId);
        var rData = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(typeId);
        if (rData == null) return;
        var ShopData = DataInstance<Tab_ShopItem>.Instance.GetDataById(rData.ShopItemId);
        if (ShopData == null) return;
        int CostGoldCount = ShopData.PayGold;
        int haveItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(rData.CostItem);
        if (!GameManager.gameManager.PlayerDataPool.JianBaoGeOption && haveItemCount < m_JianBaoNum)
        {
            string headStr = StrDictionary.GetClientDictionaryString(13206);
            string dataStr = StrDictionary.GetClientDictionaryString(30212007, CostGoldCount * (m_JianBaoNum- haveItemCount));
            string textMessage = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(dataStr, headStr, OnClickOK, null, textMessage);
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.ECommon_NoChooseLogin);
            return;
        }
        OnClickOK(true);
    }

    void GetMsg()
    {
        // Request type -1 sets this request apart from the positive draw counts that OnClickOK
        // sends.
        CG_JianBaoGe_Ask req = new CG_JianBaoGe_Ask();
        req.RequestType = -1;
        NetworkSystem.Instance.SendMessage(req);
    }
    /// <summary>
    /// Shared by the message box and the direct paths. A non-null param is converted to bool and
    /// stored as JianBaoGeOption, while null leaves that setting unchanged. The request type is
    /// always the static m_JianBaoNum.
    /// </summary>
    static void OnClickOK(object param)
    {
        if (param != null)
        {
            Boolean bSave = Convert.ToBoolean(param);
            GameManager.gameManager.PlayerDataPool.JianBaoGeOption = bSave;
        }
        CG_JianBaoGe_Ask req = new CG_JianBaoGe_Ask();
        req.RequestType = m_JianBaoNum;
        NetworkSystem.Instance.SendMessage(req);
    }
    void OnFiftyBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.EEntrustLogin_Sure);
        int typeId = m_Missions.GetMissionDataById(EMissionDataId.EMD_JianBaoGeRewardId);
        var rData = DataInstance<Tab_SYHJianBaoGe>.Instance.GetDataById(typeId);
        if (rData == null) return;
        var ShopData = DataInstance<Tab_ShopItem>.Instance.GetDataById(rData.ShopItemId);
        if (ShopData == null) return;

        // Extra gate for large counts: at 30 or more, when UITool.CanDrawFifty is false, tip 3112
        // is shown and nothing is sent.
        if (m_JianBaoNum >= 30 && !UITool.CanDrawFifty())
        {
            MessageTipManager.ShowTips(3112);
            return;
        }

        int CostGoldCount = ShopData.PayGold;
        int haveItemCount = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(rData.CostItem);
        if (!GameManager.gameManager.PlayerDataPool.JianBaoGeOption && haveItemCount < m_JianBaoNum)
        {
            string headStr = StrDictionary.GetClientDictionaryString(13206);
            string dataStr = StrDictionary.GetClientDictionaryString(30212007, CostGoldCount * (m_JianBaoNum - haveItemCount));
            string textMessage = StrDictionary.GetClientDictionaryString(2471);
            MessageBoxLogic.OpenOptionOkCancelBox(dataStr, headStr, OnClickOK, null, textMessage);
            GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.ECommon_NoChooseLogin);
            return;
        }
        OnClickOK(true);
    }
    /// <summary>
    /// Flips only the local m_OptionEnable, which takes effect at the next result in
    /// SetJianBaoGeTip.
    /// </summary>
    void OnOptionClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.ECommon_NoChooseLogin);

        m_OptionEnable = !m_OptionEnable;
        m_OptionIcon.SetActive(m_OptionEnable);
    }
    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundEffect.ECommon_Close);
        UIManager.CloseUI(UIDef.UIShortcutBarPanel);
        UIManager.CloseUI(UIDef.KaiFuPaiHang2);
        UIManager.CloseUI(UIDef.WelfarePanel);
        UIManager.CloseUI(UIDef.WelfareUP);
    }
}
