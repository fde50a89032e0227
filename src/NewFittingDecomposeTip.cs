/*
 * Builds and drives the avatar decomposition popup. Awake binds the inspector lists, registers two
 * events, creates a hidden copy of the effect and opens the panel. ShowDecomposePanel scans the
 * backpack for decomposable items, fills a grid of reusable cells, and preselects every item
 * except two kinds. DecomposeItemList is shared by the cell clicks, the select-all toggle and the
 * experience label. The decompose button sends the selected item GUIDs to the server and then
 * closes the popup.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Garrevex;
using Games.Item;

public class NewFittingDecomposeTip : ComponentBase
{
    //战袍详情
    GameObject DecomposePanel = null;
    /// <summary>
    /// The grid's own transform is cached as DecomposeListTr, so cells can be counted, reused or
    /// appended by child index.
    /// </summary>
    UIGrid DecomposeList = null;
    Transform DecomposeListTr;
    UIScrollView DecomposeScrollView = null;
    GameObject DecomposeItemPrefab = null;
    UILabel DecomposeDesc = null;
    UILabel DecomposeExp = null;
    GameObject DecomposeEffectPrefab = null;
    Transform DecomposeEffectParent = null;
    /// <summary>
    /// Runtime copy of DecomposeEffectPrefab made in Awake. OnLevelUp replays it and OnDestroy
    /// hides it.
    /// </summary>
    GameObject DecomposeEffect = null;
    /// <summary>
    /// Marker that shows whether select-all is on. It is driven by m_isAllSelect.
    /// </summary>
    GameObject m_AllSelectSp = null;

    bool initDecomposePanel = false;
    /// <summary>
    /// Minimum number of grid cells, so the grid always shows at least 50 slots even with few
    /// items.
    /// </summary>
    int DecomposeDefaultCount = 50;
    AvatarData AvatarData
    {
        get { return GameManager.gameManager.PlayerDataPool.AvatarData; }
    }
    /// <summary>
    /// Items currently selected for decomposition. Each entry appears at most once, because every
    /// add is guarded by Contains. It is the only input to UpdateDecomposeExp and to the server
    /// request.
    /// </summary>
    List<CItem> DecomposeItemList = new List<CItem>();

    bool m_isAllSelect = false;

    public override void Awake()
    {
        //attr
        InitAttr();
        //bind
        HandlerOnEnable();
        // InitAttr must run first, because it assigns DecomposeEffectPrefab and
        // DecomposeEffectParent.
        DecomposeEffect = UnityEngine.Object.Instantiate(DecomposeEffectPrefab, DecomposeEffectParent);
        DecomposeEffect.SetActive(false);
        ShowDecomposePanel(true);
    }

    void HandlerOnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowAvatarDecomposePanel, JumpDecomposePanel);
        CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_AddAvatarExp, OnLevelUp);
    }

    public override void OnDestroy()
    {
        DecomposeEffect.SetActive(false);
        // Both handlers from HandlerOnEnable are removed here. Any event added there must also be
        // removed here, or the event manager keeps calling a destroyed component.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowAvatarDecomposePanel, JumpDecomposePanel);
        CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_AddAvatarExp, OnLevelUp);
    }

    void InitAttr()
    {
        // The attribute list indexes are fixed by the prefab. Objects 0 to 5 are the scroll view,
        // grid, cell prefab, effect parent, effect prefab and select-all marker. The labels are
        // the description and the experience value. The buttons are close, decompose and
        // select-all.
        AttributeList attr = base.GetAttrList();
        List<GameObject> goList = attr.m_lstGameObj;
        DecomposePanel = gameObject;
        DecomposeScrollView = goList[0].GetComponent<UIScrollView>();
        DecomposeList = goList[1].GetComponent<UIGrid>();
        DecomposeListTr = DecomposeList.transform;
        DecomposeItemPrefab = goList[2];
        DecomposeEffectParent = goList[3].transform;
        DecomposeEffectPrefab = goList[4];
        m_AllSelectSp = goList[5];

        List<UILabel> labelList = attr.m_lstLabel;
        DecomposeDesc = labelList[0];
        DecomposeExp = labelList[1];

        List<UIButton> buttonList = attr.m_lstUIButton;
        buttonList[0].onClick.Add(new EventDelegate(this.OnCloseDecomposePanelBtnClick));
        buttonList[1].onClick.Add(new EventDelegate(this.OnDecomposeBtnClick));
        buttonList[2].onClick.Add(new EventDelegate(this.OnDecomposeAllSelectBtnClick));
    }

    void ShowDecomposePanel(bool bPlayTween)
    {
        if (initDecomposePanel == false)
        {
            InitDecomposePanel();
            initDecomposePanel = true;
        }
        List<CItem> decomposeList = new List<CItem>();
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count; i++)
        {
            CItem item = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i];
            if (AvatarData.CanDecomposeItem(item, false))
            {
                decomposeList.Add(item);
            }
        }
        // When nothing in the backpack can be decomposed, only a tip is shown. The method returns
        // before the panel is activated or any cell is touched.
        if (decomposeList.Count <= 0)
        {
            MessageTipManager.ShowTips(8828);
            return;
        }
        if (bPlayTween)
        {
            UIAnimationUtil.AddPopUIAnimation(1, DecomposePanel);
        }
        else
        {
            DecomposePanel.SetActive(true);
        }

        // Earlier selections are dropped, so the list is rebuilt from the preselection below.
        DecomposeItemList.Clear();

        //此为道具数量，在分解界面上 固定每次需要显示的格式
        int cellCount = Mathf.Max(decomposeList.Count, DecomposeDefaultCount);
        // Rounds the cell count up to a full row of five. For example, 53 items gives max(53, 50)
        // = 53; 53 % 5 = 3, so 2 cells are added and there are 55 cells. 50 items stays at 50.
        cellCount += cellCount % 5 > 0 ? 5 - cellCount % 5 : 0;
        for (int i = 0; i < Mathf.Max(cellCount, DecomposeListTr.childCount); i++)
        {
            GameObject obj = null;
            // Existing children are reused and extra cells are appended; surplus children beyond
            // cellCount are emptied like the cells past the item list.
            if (i < DecomposeListTr.childCount)
            {
                obj = DecomposeListTr.GetChild(i).gameObject;
            }
            else
            {
                obj = GameObject.Instantiate(DecomposeItemPrefab, DecomposeListTr);
                obj.name = i.ToString();
            }

            UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(obj, true, null);
            if (itemCtrl != null)
            {

                if (i < decomposeList.Count)
                {
                    CItem item = decomposeList[i];

                    itemCtrl.ChangeItem(item,Utils.GetBitNumOfItemShowTypeList(EShowToolTipSwitch.StrengthenAllowedItem));
                    // The UIButton handlers are cleared, and clicks go through UIEventListener to
                    // OnDecmposeItemBtnClick instead.
                    obj.GetComponent<UIButton>().onClick.Clear();
                    UIEventListener.Get(obj).onClick = OnDecmposeItemBtnClick;
                    // Items of these two kinds are shown but left unselected, so they are only
                    // decomposed when the player picks them.
                    if (item.GetCommonItemTab.UseLogicId == (int)EUseLogicId.CostumePetFudai || item.GetCommonItemTab.UseLogicId == (int)EUseLogicId.HufuCommon)
                    {
                        itemCtrl.SetSelect(false);
                    }
                    else
                    {
                        itemCtrl.SetSelect(true);
                        DecomposeItemList.Add(item);
                        // Select-all shows as on once at least one item has been preselected.
                        m_isAllSelect = true;
                        m_AllSelectSp.SetActive(m_isAllSelect);
                    }
                }
                else
                {
                    // Cells past the item list, including surplus old children, are emptied and
                    // unselected. This leaves no stale item from a previous opening.
                    itemCtrl.ChangeItem((CItem)null);
                    itemCtrl.SetSelect(false);
                }
            }
        }
        // Reposition lays out any newly appended cells. ResetPosition then scrolls the view back
        // to the start.
        DecomposeList.Reposition();
        DecomposeScrollView.ResetPosition();

        //道具分解提示
        UpdateDecomposeExp(true);
        UIManager.SetLabel(DecomposeDesc, StrDictionary.GetClientDictionaryString(8827));
    }

    /// <summary>
    /// Runs once per component, guarded by initDecomposePanel. It renames existing children by
    /// index and instantiates cells until there are DecomposeDefaultCount of them.
    /// </summary>
    void InitDecomposePanel()
    {
        for (int i = 0; i < DecomposeDefaultCount; i++)
        {
            if (i < DecomposeListTr.childCount)
            {
                DecomposeListTr.GetChild(i).name = i.ToString();
            }
            else
            {
                GameObject obj = GameObject.Instantiate(DecomposeItemPrefab, DecomposeListTr);
                obj.name = i.ToString();
            }
        }
    }

    /// <summary>
    /// Sums UseParamSec times ItemCount over the selected items. For example, one item with
    /// UseParamSec 10 and a stack of 3 gives the label "+30". When bSkipPeiShiOnOpen is true, items
    /// of the two kinds above add nothing.
    /// </summary>
    void UpdateDecomposeExp(bool bSkipPeiShiOnOpen)
    {
        int cnt = 0;
        for (int i = 0; i < DecomposeItemList.Count; i++)
        {
            if (DecomposeItemList[i].GetCommonItemTab.UseLogicId == (int)EUseLogicId.CostumePetFudai||
                DecomposeItemList[i].GetCommonItemTab.UseLogicId == (int)EUseLogicId.HufuCommon)
            {
                if (!bSkipPeiShiOnOpen)
                {
                    cnt += DecomposeItemList[i].GetCommonItemTab.UseParamSec * DecomposeItemList[i].ItemCount;
                }
            }
            else
            {
                cnt += DecomposeItemList[i].GetCommonItemTab.UseParamSec * DecomposeItemList[i].ItemCount;
            }
        }

        StringBuilder s = MyStrBuilder.Get();
        s.Append("+");
        s.Append(cnt);
        string str = s.ToString();
        MyStrBuilder.Recycle(s);

        UIManager.SetLabel(DecomposeExp, str);
    }

    void OnLevelUp(bool isDecompose)
    {
        if (isDecompose)
        {
            // Deactivating first makes the effect go through a fresh enable, even if it is already
            // active from a previous decomposition.
            DecomposeEffect.SetActive(false);
            DecomposeEffect.SetActive(true);
        }
    }

    void JumpDecomposePanel()
    {
        ShowDecomposePanel(false);
    }

    public void OnDecmposeItemBtnClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(go, true, null);
        if (itemCtrl == null)
        {
            return;
        }
        // Empty padding cells have no item, so clicks on them are ignored.
        if (itemCtrl.Item == null)
        {
            return;
        }
        itemCtrl.SetSelect(!itemCtrl.IsSelect);
        if (itemCtrl.IsSelect)
        {
            if (!DecomposeItemList.Contains(itemCtrl.Item))
            {
                DecomposeItemList.Add(itemCtrl.Item);
            }
        }
        else
        {
            DecomposeItemList.Remove(itemCtrl.Item);
        }

        // Passing false counts every selected kind, including the two kinds that are not
        // preselected.
        UpdateDecomposeExp(false);
    }
    public void OnDecomposeBtnClick()
    {
        if (DecomposeItemList.Count <= 0)
        {
            MessageTipManager.ShowTips(8829);
            return;
        }

        Garrevex.CG_AvatarDecompose_Ask req = new Garrevex.CG_AvatarDecompose_Ask();
        for (int i = 0; i < DecomposeItemList.Count; i++)
        {
            // The request carries only item GUIDs. The popup closes right after sending, without
            // waiting for a reply.
            req.List.Add(DecomposeItemList[i].ItemGuid);
        }
        NetworkSystem.Instance.SendMessage(req);

        OnCloseDecomposePanelBtnClick();
    }

    public void OnDecomposeAllSelectBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // Flips select-all. Every decomposable backpack item, including the two kinds left out at
        // opening, is then added to the list without duplicates.
        m_isAllSelect = !m_isAllSelect;
        m_AllSelectSp.SetActive(m_isAllSelect);
        for (int i = 0; i < GameManager.gameManager.PlayerDataPool.BackPack.ItemList.Count; i++)
        {
            CItem item = GameManager.gameManager.PlayerDataPool.BackPack.ItemList[i];
            if (AvatarData.CanDecomposeItem(item, false))
            {
                if (!DecomposeItemList.Contains(item))
                {
                    DecomposeItemList.Add(item);
                }
            }
        }
        // Sets the selection state on grid children by index, from 0 up to the list's count. Empty
        // cells are skipped.
        for (int i = 0; i < DecomposeItemList.Count; i++)
        {
            UIItemCtrl itemCtrl = this.CheckAndAddComp<UIItemCtrl>(DecomposeList.GetChild(i).gameObject, true, null);
            if (itemCtrl != null && itemCtrl.Item != null)
            {
                itemCtrl.SetSelect(m_isAllSelect);
            }
        }
        // When select-all is turned off, the list ends empty, so the label drops to "+0".
        if (!m_isAllSelect && DecomposeItemList.Count > 0)
        {
            DecomposeItemList.Clear();
        }
        UpdateDecomposeExp(false);
    }
    public void OnCloseDecomposePanelBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIInfo.AvatarDecomposeTip, true);
    }
    void OnCloseBtnClick()
    {
    }
}
