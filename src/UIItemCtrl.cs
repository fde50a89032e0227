using System.Collections.Generic;

using Games.Item;
using UnityEngine;
using Garrevex;
using Games.GlobeDefine;

/// <summary>
/// Icon slot for one common item (CItem): icon, quality frame and effect, count, name, stars, bind,
/// time-limit and equipped marks. ChangeItem draws the item; the bit mask passed with it (from
/// Utils.GetBitNumOfItemShowTypeList) says which parts are shown, and a mask of -1 shows them all.
/// The Set*OnClick methods choose what a click on the slot's button opens.
/// Nodes under the slot: "ItemIcon", "QualityIcon", "ItemCountTxt/label" (count, "ItemCountTxt" is
/// its background), "ItemName", "Star/1".."Star/n", "Bind", "TmpTime", "Combat", "Select", "Lock",
/// "ShadowMask", "Add", "Better", "tag/tag1" (equipped), "tag/tag2" (recommended), "QualityEffect"
/// (the effect child, when the prefab has one) and "EffectPoint" (left to the callers' effects).
/// </summary>
public class UIItemCtrl : ComponentBase
{
    #region 显示位
    // Bit n of the show mask is param type n of the show-type table row.
    private const int SHOW_COUNT = 0;           //数量
    private const int SHOW_NAME = 1;            //名字
    private const int SHOW_QUALITY = 2;         //品质框
    private const int SHOW_QUALITYEFFECT = 3;   //品质特效
    private const int SHOW_STAR = 4;            //星级
    private const int SHOW_BIND = 5;            //绑定
    private const int SHOW_TIMELIMIT = 6;       //时效
    private const int SHOW_BETTER = 7;          //更好装备
    private const int SHOW_ALL = -1;
    #endregion

    #region 对象
    public UISprite m_ItemIcon;
    public UISprite m_QualityIcon;
    public UILabel m_ItemCount;
    public UILabel m_ItemName;
    public UILabel m_Combat;
    /// <summary>Time-limit label. Callers set it to null before ChangeItem to keep it hidden.</summary>
    public UILabel m_TmpTime;
    public GameObject m_Bind;
    public UIButton m_Button;

    private GameObject m_CountBg;
    private Transform m_StarRoot;
    private GameObject m_Select;
    private GameObject m_Lock;
    private GameObject m_ShadowMask;
    private GameObject m_AddSprite;
    private GameObject m_Better;
    private GameObject m_EquipedTag;
    private GameObject m_TuiJianTag;
    private UIAtlas m_RoleAtlas;
    #endregion

    #region 数据
    private CItem m_Item;
    private int m_BitNum = SHOW_ALL;
    private int m_EquipPoint = -1;
    private int m_NeedCount = -1;
    private bool m_ShowNeed = true;
    private bool m_IsSelect;
    private bool m_ShowQualityEffect = true;
    private bool m_ShowTitle;
    private bool m_ShowAddWhenEmpty;
    private float m_QualityScale = 1f;

    public bool m_IsEquiped;
    public bool m_IsNeedSound;
    /// <summary>Whether the tips opened by a click show the item's acquisition paths.</summary>
    public bool m_ShowGetPath = true;
    /// <summary>Combat value a copy-scene shop shows for this item instead of its own.</summary>
    public int FakeComabtValue;
    /// <summary>Slot of the other player's equipment that this control shows.</summary>
    public EEquipPoint OtherEquipPoint;

    public CItem Item
    {
        get { return m_Item; }
    }

    public bool IsSelect
    {
        get { return m_IsSelect; }
    }
    #endregion

    public override void Awake()
    {
        InitInspector();
    }

    private void InitInspector()
    {
        m_ItemIcon = FindComp<UISprite>("ItemIcon");
        m_QualityIcon = FindComp<UISprite>("QualityIcon");
        m_ItemCount = FindComp<UILabel>("ItemCountTxt/label");
        m_CountBg = FindObj("ItemCountTxt");
        m_ItemName = FindComp<UILabel>("ItemName");
        m_Combat = FindComp<UILabel>("Combat");
        m_TmpTime = FindComp<UILabel>("TmpTime");
        m_Bind = FindObj("Bind");
        m_StarRoot = transform.Find("Star");
        m_Select = FindObj("Select");
        m_Lock = FindObj("Lock");
        m_ShadowMask = FindObj("ShadowMask");
        m_AddSprite = FindObj("Add");
        m_Better = FindObj("Better");
        m_EquipedTag = FindObj("tag/tag1");
        m_TuiJianTag = FindObj("tag/tag2");
        m_Button = gameObject.GetComponent<UIButton>();
        // A fresh slot opens the full tips when clicked, until a caller picks another click.
        SetButtonCallback(BtnOnClick);
    }

    private T FindComp<T>(string path) where T : Component
    {
        Transform tr = transform.Find(path);
        return tr != null ? tr.GetComponent<T>() : null;
    }

    private GameObject FindObj(string path)
    {
        Transform tr = transform.Find(path);
        return tr != null ? tr.gameObject : null;
    }

    private static void SetActive(GameObject go, bool bActive)
    {
        if (go != null)
        {
            go.SetActive(bActive);
        }
    }

    private bool IsShow(int nBit)
    {
        return (m_BitNum & (1 << nBit)) != 0;
    }

    #region 显示
    /// <summary>
    /// Shows vItem (null empties the slot) with the parts the show mask nBitNum selects. For an
    /// empty equipment slot nEquipPoint picks the silhouette drawn from the role atlas.
    /// </summary>
    public void ChangeItem(CItem vItem, int nBitNum = SHOW_ALL, int nEquipPoint = -1)
    {
        m_Item = vItem;
        m_BitNum = nBitNum;
        m_EquipPoint = nEquipPoint;
        m_IsEquiped = false;
        SetActive(m_EquipedTag, false);
        SetActive(m_TuiJianTag, false);

        if (m_Item == null || !m_Item.IsValid() || m_Item.GetCommonItemTab == null)
        {
            ShowEmpty();
            return;
        }
        SetActive(m_AddSprite, false);
        UpdateIcon();
        UpdateQuality();
        UpdateCount();
        UpdateName();
        UpdateStar();
        UpdateBind();
        UpdateTimeLimit();
        UpdateBetter();
    }

    private void ShowEmpty()
    {
        if (m_ItemIcon != null)
        {
            string silhouette = GetEquipSilhouette(m_EquipPoint);
            if (m_RoleAtlas != null && !string.IsNullOrEmpty(silhouette))
            {
                UIManager.SetSprite(m_ItemIcon, silhouette, m_RoleAtlas);
                m_ItemIcon.gameObject.SetActive(true);
            }
            else
            {
                m_ItemIcon.gameObject.SetActive(false);
            }
        }
        if (m_QualityIcon != null)
        {
            m_QualityIcon.spriteName = Utils.GetItemQualityContent(-1);
        }
        ClearQualityEffect();
        UIManager.SetLabel(m_ItemCount, "");
        SetActive(m_CountBg, false);
        if (m_ItemName != null)
        {
            m_ItemName.gameObject.SetActive(false);
        }
        ShowStar(0);
        SetActive(m_Bind, false);
        if (m_TmpTime != null)
        {
            m_TmpTime.gameObject.SetActive(false);
        }
        SetActive(m_Better, false);
        SetActive(m_AddSprite, m_ShowAddWhenEmpty);
    }

    /// <summary>
    /// Equipment slot silhouettes by slot index; both ring slots share one.
    /// </summary>
    private static string GetEquipSilhouette(int nEquipPoint)
    {
        switch (nEquipPoint)
        {
            case 0: return "equip_silhouette_mainWeapon";
            case 1: return "equip_silhouette_cloth";
            case 2: return "equip_silhouette_neckLace";
            case 3: return "equip_silhouette_subWeapon";
            case 4: return "equip_silhouette_hand";
            case 5: return "equip_silhouette_pants";
            case 6: return "equip_silhouette_belt";
            case 7: return "equip_silhouette_shoe";
            case 8:
            case 9: return "equip_silhouette_ring";
            case 10: return "equip_silhouette_guard";
        }
        return "";
    }

    private void UpdateIcon()
    {
        if (m_ItemIcon == null)
        {
            return;
        }
        m_ItemIcon.gameObject.SetActive(true);
        UIManager.SetItemIcon(m_ItemIcon, m_Item.GetIcon(), m_Item.GetCommonItemTab.IconAtlasName);
    }

    private void UpdateQuality()
    {
        if (m_QualityIcon != null)
        {
            m_QualityIcon.gameObject.SetActive(true);
            if (IsShow(SHOW_QUALITY))
            {
                UIManager.SetItemQualityIcon(m_QualityIcon, m_Item.GetQuality());
            }
            else
            {
                m_QualityIcon.spriteName = Utils.GetItemQualityContent(-1);
            }
        }
        if (IsShow(SHOW_QUALITYEFFECT) && m_ShowQualityEffect)
        {
            UpdateQualityEffect();
        }
        else
        {
            ClearEffect();
        }
    }

    /// <summary>
    /// With a need count set the label reads "owned/need", the owned part coloured by whether it is
    /// enough. Otherwise the count shows only for stacks above 1; for others the label is left empty
    /// but shown, with its background, for callers that write their own count after ChangeItem.
    /// </summary>
    private void UpdateCount()
    {
        if (m_ItemCount == null)
        {
            return;
        }
        m_ItemCount.gameObject.SetActive(true);
        SetActive(m_CountBg, true);
        if (m_NeedCount >= 0 && m_Item != null)
        {
            if (m_ShowNeed)
            {
                UIManager.SetItemNumLabelByTowColor(m_ItemCount, m_Item.ItemCount, m_NeedCount);
            }
            else
            {
                UIManager.SetLabel(m_ItemCount, m_Item.ItemCount.ToString());
            }
            return;
        }
        if (m_Item != null && IsShow(SHOW_COUNT) && m_Item.ItemCount > 1)
        {
            UIManager.SetLabel(m_ItemCount, GetBigValueString(m_Item.ItemCount, m_Item.ItemId));
        }
        else
        {
            UIManager.SetLabel(m_ItemCount, "");
        }
    }

    private void UpdateName()
    {
        if (m_ItemName == null)
        {
            return;
        }
        bool bShow = IsShow(SHOW_NAME) || m_ShowTitle;
        m_ItemName.gameObject.SetActive(bShow);
        if (bShow)
        {
            UIManager.SetLabel(m_ItemName, m_Item.GetName());
            UIManager.SetLabelColorByQuality(m_ItemName, m_Item.GetQuality());
        }
    }

    private void UpdateStar()
    {
        int nStar = 0;
        if (IsShow(SHOW_STAR) && m_Item.IsEquipMent())
        {
            nStar = m_Item.StartCount;
        }
        ShowStar(nStar);
    }

    /// <summary>
    /// Star nodes are named "1" to "n" under "Star"; the first nStar of them show.
    /// </summary>
    private void ShowStar(int nStar)
    {
        if (m_StarRoot == null)
        {
            return;
        }
        m_StarRoot.gameObject.SetActive(nStar > 0);
        for (int i = 0; i < m_StarRoot.childCount; i++)
        {
            Transform star = m_StarRoot.GetChild(i);
            int nIndex;
            if (!int.TryParse(star.name, out nIndex))
            {
                nIndex = i + 1;
            }
            star.gameObject.SetActive(nIndex <= nStar);
        }
    }

    private void UpdateBind()
    {
        SetActive(m_Bind, IsShow(SHOW_BIND) && m_Item.BindFlag);
    }

    /// <summary>
    /// Time-limited items show their remaining time, or the table's lifetime when the item has no
    /// start time yet.
    /// </summary>
    private void UpdateTimeLimit()
    {
        if (m_TmpTime == null)
        {
            return;
        }
        bool bShow = IsShow(SHOW_TIMELIMIT) && m_Item.IsTimeLimitItem();
        m_TmpTime.gameObject.SetActive(bShow);
        if (!bShow)
        {
            return;
        }
        long nSeconds = m_Item.GetTmpItemRemainTime();
        if (nSeconds < 0)
        {
            nSeconds = m_Item.GetLeftTime();
        }
        UIManager.SetLabel(m_TmpTime, Utils.GetTimeStrBySec((int)nSeconds));
    }

    /// <summary>
    /// The better-gear mark shows for an equipment item whose combat value beats what the player
    /// wears in the same slot.
    /// </summary>
    private void UpdateBetter()
    {
        bool bBetter = false;
        if (IsShow(SHOW_BETTER) && m_Item.IsEquipMent() && !m_Item.IsPlayerEquiped() && m_Item.GetEquipAttrTab != null)
        {
            int nComponent = m_Item.GetEquipAttrTab.Component;
            CItem worn = null;
            List<CItem> equips = GameManager.gameManager.PlayerDataPool.EquipPack.GetList();
            for (int i = 0; i < equips.Count; i++)
            {
                if (equips[i] != null && equips[i].IsValid() && equips[i].GetEquipAttrTab != null
                    && equips[i].GetEquipAttrTab.Component == nComponent)
                {
                    worn = equips[i];
                    break;
                }
            }
            bBetter = worn == null || worn.GetCombatValue() < m_Item.GetCombatValue();
        }
        ShowBetterEffect(bBetter);
    }

    public void ShowBetterEffect(bool bShow)
    {
        SetActive(m_Better, bShow);
    }

    public void SetCountLabel(string strCount)
    {
        if (m_ItemCount == null)
        {
            return;
        }
        bool bShow = !string.IsNullOrEmpty(strCount);
        m_ItemCount.gameObject.SetActive(bShow);
        SetActive(m_CountBg, bShow);
        UIManager.SetLabel(m_ItemCount, strCount);
    }

    public void SetCountLabel(int nCount)
    {
        SetCountLabel(nCount.ToString());
    }

    public void SetCountLabelSize(int nSize)
    {
        if (m_ItemCount != null)
        {
            m_ItemCount.fontSize = nSize;
        }
    }

    /// <summary>
    /// Sets the count the item is compared with; the label then reads "owned/need". bRefresh
    /// redraws at once, for calls made after ChangeItem.
    /// </summary>
    public void SetNeedCount(int nNeedCount, bool bShowNeed = true, bool bRefresh = true)
    {
        m_NeedCount = nNeedCount;
        m_ShowNeed = bShowNeed;
        if (bRefresh && m_Item != null)
        {
            UpdateCount();
        }
    }

    /// <summary>
    /// 大数格式化: items with bNumConvert shorten to units of 10^4 and 10^8 with "+", and 10^12
    /// with two decimals; other items print the plain number.
    /// </summary>
    public string GetBigValueString(long lValue, int nItemId)
    {
        bool bConvert = false;
        Tab_CommonItem tab = DataInstance<Tab_CommonItem>.Instance.GetDataById(nItemId);
        if (tab != null)
        {
            bConvert = tab.bNumConvert;
        }
        if (!bConvert)
        {
            return lValue.ToString();
        }
        if (lValue >= 1000000000000L)
        {
            return string.Format("{0:F2}兆", (double)lValue / 1000000000000.0);
        }
        if (lValue >= 100000000L)
        {
            return string.Format("{0}{1}+", lValue / 100000000L, StrDictionary.GetClientDictionaryString(1663032));
        }
        if (lValue >= 10000L)
        {
            return string.Format("{0}{1}+", lValue / 10000L, StrDictionary.GetClientDictionaryString(1663033));
        }
        return lValue.ToString();
    }

    public void SetItemNameAndQualityColor(string strName)
    {
        if (m_ItemName == null)
        {
            return;
        }
        m_ItemName.gameObject.SetActive(true);
        UIManager.SetLabel(m_ItemName, strName);
        if (m_Item != null)
        {
            UIManager.SetLabelColorByQuality(m_ItemName, m_Item.GetQuality());
        }
    }

    /// <summary>
    /// Shows the item's name under the icon from now on, whatever the show mask says.
    /// </summary>
    public void SetItemTitle()
    {
        m_ShowTitle = true;
        if (m_Item != null && m_Item.GetCommonItemTab != null)
        {
            UpdateName();
        }
    }

    /// <summary>
    /// Draws the quality frame from the item's quality even where the show mask leaves it out.
    /// </summary>
    public void SetItemQuality()
    {
        if (m_Item == null || m_Item.GetCommonItemTab == null)
        {
            return;
        }
        if (m_QualityIcon != null)
        {
            m_QualityIcon.gameObject.SetActive(true);
            UIManager.SetItemQualityIcon(m_QualityIcon, m_Item.GetQuality());
        }
        if (m_ShowQualityEffect)
        {
            UpdateQualityEffect();
        }
    }

    /// <summary>
    /// Frame and effect for a divine-weapon quality, which is not the item's table quality.
    /// </summary>
    public void SetShenQiItemQuality(int nQuality)
    {
        if (m_QualityIcon != null)
        {
            m_QualityIcon.gameObject.SetActive(true);
            UIManager.SetItemQualityIcon(m_QualityIcon, nQuality);
        }
        QualityEffect effect = GetQualityEffect();
        if (effect != null)
        {
            effect.SetQualityEffect(nQuality, 0, GetEffectDepth(), m_QualityScale);
        }
    }

    public void SetBackgroundNone()
    {
        if (m_QualityIcon != null)
        {
            m_QualityIcon.gameObject.SetActive(false);
        }
        ClearEffect();
    }

    public void SetQualityScale(float fScale)
    {
        m_QualityScale = fScale;
    }

    public void SetRolaAtlas(UIAtlas vAtlas)
    {
        m_RoleAtlas = vAtlas;
    }

    /// <summary>
    /// An empty slot shows the add mark from now on.
    /// </summary>
    public void NotExitsEquipShowAdd()
    {
        m_ShowAddWhenEmpty = true;
    }

    public void ShowAddSprite(bool bShow)
    {
        m_ShowAddWhenEmpty = bShow;
        SetActive(m_AddSprite, bShow);
    }

    public void SetCombat(int nCombat, bool bHide)
    {
        if (m_Combat == null)
        {
            return;
        }
        m_Combat.gameObject.SetActive(!bHide);
        if (!bHide)
        {
            UIManager.SetLabel(m_Combat, nCombat.ToString());
        }
    }

    public void SetEquiped(bool bEquiped = true)
    {
        m_IsEquiped = bEquiped;
        SetActive(m_EquipedTag, bEquiped);
        if (bEquiped)
        {
            SetActive(m_TuiJianTag, false);
        }
    }

    public void SetTuiJian()
    {
        SetActive(m_TuiJianTag, true);
        SetActive(m_EquipedTag, false);
    }

    public void SetLock(bool bLock)
    {
        SetActive(m_Lock, bLock);
    }

    public void SetShadowMask(bool bShow)
    {
        SetActive(m_ShadowMask, bShow);
    }

    public void SetGray()
    {
        SetSpriteGray(m_ItemIcon, true);
        SetSpriteGray(m_QualityIcon, true);
    }

    public void ClearGray()
    {
        SetSpriteGray(m_ItemIcon, false);
        SetSpriteGray(m_QualityIcon, false);
    }

    private static void SetSpriteGray(UISprite sprite, bool bGray)
    {
        GrayUISprite gray = sprite as GrayUISprite;
        if (gray == null)
        {
            return;
        }
        if (bGray)
        {
            gray.SetGray();
        }
        else
        {
            gray.ClearGray();
        }
    }

    public void SetSelect(bool check)
    {
        m_IsSelect = check;
        SetActive(m_Select, check);
    }

    /// <summary>
    /// A select frame the caller drives itself; it does not change IsSelect.
    /// </summary>
    public void SetCustomSelect(bool bSelect)
    {
        SetActive(m_Select, bSelect);
    }

    public void SetShowGetWay(bool bShow)
    {
        m_ShowGetPath = bShow;
    }
    #endregion

    #region 品质特效
    private QualityEffect GetQualityEffect()
    {
        Transform tr = transform.Find("QualityEffect");
        if (tr == null)
        {
            return null;
        }
        return CheckAndAddComp<QualityEffect>(tr.gameObject);
    }

    // The effect draws 3 depth units above the icon so that it renders on top of it.
    private int GetEffectDepth()
    {
        return m_ItemIcon != null ? m_ItemIcon.depth + 3 : 3;
    }

    private void UpdateQualityEffect()
    {
        QualityEffect effect = GetQualityEffect();
        if (effect == null || m_Item == null)
        {
            return;
        }
        int nStar = m_Item.IsEquipMent() ? m_Item.StartCount : 0;
        effect.SetQualityEffect(m_Item.GetQuality(), nStar, GetEffectDepth(), m_QualityScale);
    }

    private void ClearEffect()
    {
        QualityEffect effect = GetQualityEffect();
        if (effect != null)
        {
            effect.ClearEffect();
        }
    }

    /// <summary>
    /// Turns the quality effect back on and draws it for the current item.
    /// </summary>
    public void SetQualityEffect()
    {
        m_ShowQualityEffect = true;
        if (m_Item != null && m_Item.GetCommonItemTab != null)
        {
            UpdateQualityEffect();
        }
    }

    /// <summary>
    /// Hides the quality effect until SetQualityEffect turns it on again.
    /// </summary>
    public void ClearQualityEffect()
    {
        m_ShowQualityEffect = false;
        ClearEffect();
    }
    #endregion

    #region 点击
    private void SetButtonCallback(EventDelegate.Callback callback)
    {
        if (m_Button == null)
        {
            m_Button = gameObject.GetComponent<UIButton>();
        }
        if (m_Button == null)
        {
            return;
        }
        if (callback == null)
        {
            m_Button.onClick.Clear();
        }
        else
        {
            EventDelegate.Set(m_Button.onClick, callback);
        }
    }

    /// <summary>
    /// Replaces the slot's click with ev; null leaves it without a click.
    /// </summary>
    public void SetButtonClick(EventDelegate ev)
    {
        SetButtonCallback(null);
        if (ev != null && m_Button != null)
        {
            m_Button.onClick.Add(ev);
        }
    }

    /// <summary>
    /// Replaces the slot's click with del, which receives the slot's GameObject; null leaves it
    /// without a click.
    /// </summary>
    public void SetButtonClick(UIEventListener.VoidDelegate del)
    {
        SetButtonCallback(null);
        UIEventListener.Get(gameObject).onClick = del;
    }

    public void ClearButtonClick()
    {
        SetButtonCallback(null);
    }

    public void ClearListenerClick()
    {
        UIEventListener.Get(gameObject).onClick = null;
    }

    public void SetBtnOnClickNoneBtn()
    {
        SetButtonCallback(BtnOnClickNoneBtn);
    }

    public void SetBtnOnClickNoneBtnAndNoneGetPath()
    {
        SetButtonCallback(BtnOnClickNoneBtnAndNoneGetPath);
    }

    public void SetNoneBtnOnClick()
    {
        SetButtonCallback(NoneBtnOnClick);
    }

    public void SetOnlySetSelectTrueOnClick()
    {
        SetButtonCallback(OnlySetSelectTrueOnClick);
    }

    public void SetAuctionItemBtnOnClick()
    {
        SetButtonCallback(AuctionItemBtnOnClick);
    }

    public void SetBtnOnClickByAuction()
    {
        SetButtonCallback(BtnOnClickByAuction);
    }

    public void SetBtnOnClickCopySceneShop()
    {
        SetButtonCallback(BtnOnClickCopySceneShop);
    }

    public void SetLookOtherBtnOnClick()
    {
        SetButtonCallback(LookOtherBtnOnClick);
    }

    private void PlayClickSound()
    {
        if (m_IsNeedSound)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }
    }

    /// <summary>
    /// Makes this the selected slot of PlayerDataPool, deselecting the one before.
    /// </summary>
    private void SelectThis()
    {
        UIItemCtrl last = GameManager.gameManager.PlayerDataPool.ItemCtrl;
        if (last != null && last != this)
        {
            last.SetSelect(false);
        }
        GameManager.gameManager.PlayerDataPool.ItemCtrl = this;
        SetSelect(true);
    }

    /// <summary>
    /// Opens the tips beside the slot: a slot on the right half of the screen opens them leftward
    /// from its left edge, a slot on the left half rightward from its right edge.
    /// </summary>
    private void ShowTips(bool bShowBtn, bool bShowGetPath)
    {
        if (m_Item == null || !m_Item.IsValid())
        {
            return;
        }
        bool bIsLeft = true;
        Vector3 vPos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
        float fHalfWidth = m_QualityIcon != null ? m_QualityIcon.width / 2f : 0f;
        float fHalfHeight = m_QualityIcon != null ? m_QualityIcon.height / 2f : 0f;
        if (vPos.x > 0)
        {
            vPos.x -= fHalfWidth;
            bIsLeft = false;
        }
        else
        {
            vPos.x += fHalfWidth;
        }
        vPos.y += fHalfHeight;
        bool bGetPath = bShowGetPath && m_ShowGetPath && m_Item.ItemShowGetPath;
        if (m_Item.IsEquipMent() && m_Item.GetEquipAttrTab != null)
        {
            Singleton<TipsManager>.Instance.ShowCommonEquipTips(vPos, bIsLeft, m_Item, bShowBtn, fromInfo: this);
        }
        else
        {
            Singleton<TipsManager>.Instance.ShowCommonItemTips(m_Item, bIsLeft, vPos, bShowBtn, bGetPath);
        }
    }

    /// <summary>
    /// 按钮点击: selects the slot and opens the tips with their buttons.
    /// </summary>
    public void BtnOnClick()
    {
        PlayClickSound();
        if (m_Item == null)
        {
            return;
        }
        GameManager.gameManager.OtherPlayerData.IsOtherTips = false;
        SelectThis();
        ShowTips(true, true);
    }

    public void BtnOnClickNoneBtn()
    {
        PlayClickSound();
        if (m_Item == null)
        {
            return;
        }
        GameManager.gameManager.OtherPlayerData.IsOtherTips = false;
        SelectThis();
        ShowTips(false, true);
    }

    public void BtnOnClickNoneBtnAndNoneGetPath()
    {
        PlayClickSound();
        if (m_Item == null)
        {
            return;
        }
        GameManager.gameManager.OtherPlayerData.IsOtherTips = false;
        SelectThis();
        ShowTips(false, false);
    }

    /// <summary>
    /// Tips without buttons, leaving the selection as it is.
    /// </summary>
    public void NoneBtnOnClick()
    {
        PlayClickSound();
        if (m_Item == null)
        {
            return;
        }
        GameManager.gameManager.OtherPlayerData.IsOtherTips = false;
        ShowTips(false, true);
    }

    private void OnlySetSelectTrueOnClick()
    {
        PlayClickSound();
        if (m_Item == null)
        {
            return;
        }
        SelectThis();
    }

    /// <summary>
    /// 按钮点击(拍卖上架): records the slot on the auction panel, so that the click can be replayed
    /// after a second-password unlock, and pops the sale tip.
    /// </summary>
    public void AuctionItemBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        if (m_Item == null || !m_Item.IsValid())
        {
            return;
        }
        GameObject auctionUI = UIManager.GetUIByUIInfo(UIInfo.NewAuctionUI);
        if (auctionUI != null)
        {
            NewAuctionUIControl control = ComponentFactory.Inst.GetComponent<NewAuctionUIControl>(auctionUI, null);
            if (control != null)
            {
                control.m_curSelectSaleUIItemCtrl = this;
            }
        }
        GameManager.gameManager.AuctionManager.ToPopAuctionItemTip(m_Item, EAuctionItemType.Normal);
    }

    /// <summary>
    /// 按钮点击(拍卖): the item shown inside an auction tip opens plain tips and keeps the bag's
    /// selection.
    /// </summary>
    private void BtnOnClickByAuction()
    {
        PlayClickSound();
        if (m_Item == null)
        {
            return;
        }
        GameManager.gameManager.OtherPlayerData.IsOtherTips = false;
        ShowTips(false, false);
    }

    /// <summary>
    /// A copy-scene shop item: the tips show the shop's combat value, without buttons.
    /// </summary>
    private void BtnOnClickCopySceneShop()
    {
        PlayClickSound();
        if (m_Item == null)
        {
            return;
        }
        OtherPlayerData other = GameManager.gameManager.OtherPlayerData;
        other.IsOtherTips = false;
        other.m_bCopySceneShopTip = true;
        other.m_bCopySceneShopCombatValue = FakeComabtValue;
        SelectThis();
        ShowTips(false, false);
    }

    /// <summary>
    /// Another player's equipment: the tips are marked as theirs and have no buttons.
    /// </summary>
    private void LookOtherBtnOnClick()
    {
        PlayClickSound();
        if (m_Item == null)
        {
            return;
        }
        GameManager.gameManager.OtherPlayerData.IsOtherTips = true;
        SelectThis();
        ShowTips(false, false);
    }
    #endregion
}
