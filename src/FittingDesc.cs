/*
 * Detail panel for one fitting item. It shows the name tinted by item quality, the remaining time,
 * the description, an item icon and the avatar exp gained, and it switches its buttons between a
 * normal mode and a dye mode. Init reads the Tab_FittingBase row for the FittingNode, fills the
 * labels, and then InitGetPath and SetAvatarExp choose which buttons and blocks show from UnGet
 * and the unlock type. OnDyeClick and OnReturnClick flip the button set and forward the mode
 * change to FittingMainLogic. While enabled, the panel listens for Event_GotoShiZhuangRanSe and
 * enters dye mode two frames after it fires.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games.LogicObj;
using Games;
using Games.GlobeDefine;
using Games.Item;

public class FittingDesc : ComponentBase
{
    /// <summary>
    /// Compared against the Unlock column of Tab_FittingBase. Only Item makes an unowned entry show
    /// the shop button; every other value shows the text from GetUnLockLabel.
    /// </summary>
    private enum EFittingUnLockType : int
    {
        Dict = 0,
        Level = 1,
        Realm = 2,
        Mission = 3,
        Item = 4,
        MountRealm = 5,
        WingRealm = 6,
    }

    private UILabel m_NameLabel;
    private UILabel m_TimeLabel;

    private UIButton m_ReturnFitBtn;
    private UIButton m_BtnDye;
    private UIButton m_BtnSaveColor;
    private UIButton m_BtnSave;
    private UILabel m_BtnSaveLabel;
    private UIButton m_BtnPath;
    private UILabel m_LabelUnLock;

    private UILabel m_AvatarExp;
    private GameObject m_UnLock;
    private GameObject m_Decompose;
    private UILabel m_DescLabel;

    private FittingMainLogic m_FittingMainLogic;
    private FittingNode m_FittingNode;
    private Tab_FittingBase m_FittingBase;

    private UIItemCtrl  m_ItemCtrl;
    public override void Awake()
    {
        InitAttr();
        OnEnable();
    }

    void InitAttr()
    {
        // Widgets are taken from the attribute list by position, so the order of its label, button
        // and object lists must match these indexes.
        AttributeList attrList = GetAttrList();

        m_NameLabel = attrList.m_lstLabel[0];
        m_TimeLabel = attrList.m_lstLabel[1];
        m_BtnSaveLabel = attrList.m_lstLabel[2];
        m_LabelUnLock = attrList.m_lstLabel[3];
        m_AvatarExp = attrList.m_lstLabel[4];
        m_DescLabel = attrList.m_lstLabel[5];


        m_ReturnFitBtn = attrList.m_lstUIButton[0];
        m_BtnDye = attrList.m_lstUIButton[1];
        m_BtnSaveColor = attrList.m_lstUIButton[2];
        m_BtnSave = attrList.m_lstUIButton[3];
        m_BtnPath = attrList.m_lstUIButton[4];
        // Only return, dye and path get click handlers here. This class only shows and hides
        // m_BtnSaveColor and m_BtnSave.
        m_ReturnFitBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnReturnClick));
        m_BtnDye.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnDyeClick));
        m_BtnPath.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnGetPathClick));

        m_UnLock = attrList.m_lstGameObj[0];
        m_Decompose = attrList.m_lstGameObj[1];

        // Makes sure the third object carries a UIItemCtrl, which Init uses to show the item's
        // icon.
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[2]);
    }

    public void InitMainLogic(FittingMainLogic logic)
    {
        m_FittingMainLogic = logic;
    }

    public override void OnEnable()
    {
        // OnEnable and OnDisable pair the registration with its removal. OnDestroy also calls
        // OnDisable to remove the handler.
        CEventManager.Instance.RegisterEvent(EEventType.Event_GotoShiZhuangRanSe, GotoShiZhuangRanSe);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GotoShiZhuangRanSe, GotoShiZhuangRanSe);
    }

    void GotoShiZhuangRanSe()
    {
        StartCoroutineManager.inst.StartCoroutine(ShowRanSe());
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Waits for two end-of-frame points before calling OnDyeClick, so dye mode starts only after
    /// the current frame and the next one have finished rendering.
    /// </summary>
    IEnumerator ShowRanSe()
    {
        yield return new WaitForEndOfFrame();

        yield return new WaitForEndOfFrame();

        OnDyeClick();
    }

    public void Init(FittingNode vFittingNode)
    {
        m_FittingNode = vFittingNode;

        // If the row is missing, the labels and item icon keep what they showed before. The
        // buttons below are still reset.
        Tab_FittingBase item = DataInstance<Tab_FittingBase>.Instance.GetDataById(vFittingNode.Id);
        if (item != null)
        {
            m_FittingBase = item;
            // Reuses the control's current CItem when there is one. CleanUp clears it before the
            // new ItemId is set, and a new CItem is created only when the control has none.
            CItem cItem = m_ItemCtrl.Item;

            m_NameLabel.text = item.Name;

            Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemID);
            if (commonItem != null)
            {
                UIManager.SetLabelColorByQuality(m_NameLabel, commonItem.Quality);
            }

            if (cItem == null)
            {
                cItem = new CItem();
            }

           
            cItem.CleanUp();
            cItem.ItemId = item.ItemID;

            m_ItemCtrl.ChangeItem(cItem, Utils.GetBitNumOfItemShowTypeList(2901));
            m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            m_ItemCtrl.SetShowGetWay(false);

            // Unowned items show no time line.
            if (m_FittingNode.UnGet)
            {
                m_TimeLabel.gameObject.SetActive(false);
            }
            else
            {
                m_TimeLabel.gameObject.SetActive(true);

                if (m_FittingNode.Time > 0)
                {
                    // Both times are multiplied by 10000 to become TimeSpan ticks, which treats
                    // them as milliseconds. Days are rounded up, so 1.5 days left (129,600,000 ms)
                    // shows as 2. A Time of 0 or less uses a fixed dictionary string instead.
                    System.TimeSpan timeSpan = new System.TimeSpan(m_FittingNode.Time * 10000 - ServerTimeHelper.CurServerTime * 10000);
                    m_TimeLabel.text = StrDictionary.GetClientDictionaryString(1672028, Mathf.CeilToInt((float)timeSpan.TotalDays));
                }
                else
                {
                    m_TimeLabel.text = StrDictionary.GetClientDictionaryString(2000147);
                }
            }

            UIManager.SetLabel(m_DescLabel, StrDictionary.GetClientDictionaryString(item.DescId));
        }

        // The dye button shows only when FittingTool finds a dyeable part for this id.
        if (FittingTool.IsHaveDyePart(vFittingNode.Id))
        {
            m_BtnDye.gameObject.SetActive(true);
        }
        else
        {
            m_BtnDye.gameObject.SetActive(false);
        }

        // Init always starts in normal mode with save-colour and return hidden. It switches
        // straight to dye mode when the manager's current view status is Dye.
        m_BtnSaveColor.gameObject.SetActive(false);
        m_ReturnFitBtn.gameObject.SetActive(false);

        InitGetPath();
        SetAvatarExp(vFittingNode);

        if (Singleton<FittingManager>.Instance.CurrentFittingViewStatus == EFittingViewStatus.Dye)
        {
            OnDyeClick();
        }
    }

    void SetAvatarExp(FittingNode vNode)
    {
        Tab_FittingBase item = DataInstance<Tab_FittingBase>.Instance.GetDataById(vNode.Id);
        if (item == null) return;

        // Cloth, Weapon and Hair always show the exp label and exactly one of the unlock and
        // decompose blocks. Wing and Mount hide decompose and show exp only when not owned.
        // TeamShip and any other type leave all three as they were.
        EFittingType type = (EFittingType)item.Type;
        switch (type)
        {
            case EFittingType.Cloth:
            case EFittingType.Weapon:
            case EFittingType.Hair:
                m_UnLock.SetActive(m_FittingNode.UnGet);
                m_Decompose.SetActive(!m_FittingNode.UnGet);
                m_AvatarExp.gameObject.SetActive(true);

                // Unowned items show the exp from the skin table, and owned ones show the item's
                // UseParamSec. A missing row returns early, leaving the old label text visible.
                if (vNode.UnGet)
                {
                    Tab_PlayerSkinBase skinBase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(item.Id);
                    if (skinBase == null) return;

                    UIManager.SetLabel(m_AvatarExp, "+" + skinBase.AvatarExp);
                }
                else
                {
                    Tab_CommonItem commonItem = DataInstance<Tab_CommonItem>.Instance.GetDataById(item.ItemID);
                    if (commonItem == null) return;

                    UIManager.SetLabel(m_AvatarExp, "+" + commonItem.UseParamSec);
                }

                break;
            case EFittingType.Wing:
                {
                    m_UnLock.SetActive(m_FittingNode.UnGet);
                    m_Decompose.SetActive(false);
                    m_AvatarExp.gameObject.SetActive(m_FittingNode.UnGet);

                    if (vNode.UnGet)
                    {
                        // The wing and mount tables are keyed by the fitting's own Id.
                        Tab_WingTransmog wingItem = DataInstance<Tab_WingTransmog>.Instance.GetDataById(item.Id);
                        if (wingItem == null) return;

                        UIManager.SetLabel(m_AvatarExp, "+" + wingItem.AvatarExp);
                    }

                    break;
                }
            case EFittingType.Mount:
                m_UnLock.SetActive(m_FittingNode.UnGet);
                m_Decompose.SetActive(false);
                m_AvatarExp.gameObject.SetActive(m_FittingNode.UnGet);

                if (vNode.UnGet)
                {
                    Tab_PetMount tabPetMount = DataInstance<Tab_PetMount>.Instance.GetDataById(item.Id);
                    if (tabPetMount != null)
                        UIManager.SetLabel(m_AvatarExp, "+" + tabPetMount.AvatarExp);
                }

                break;
            case EFittingType.TeamShip:
                break;
        }
    }

    void InitGetPath()
    {
        if (m_FittingNode == null || m_FittingBase == null)
        {
            return;
        }

        // Owned items show an enabled save button with a fixed label and hide the path button and
        // unlock text. Unowned items hide save and then show either the shop button or the unlock
        // text.
        if (!m_FittingNode.UnGet)
        {
            m_BtnSave.gameObject.SetActive(true);

            UIButton btn = m_BtnSave.GetComponent<UIButton>();
            if (btn != null)
            {
                Singleton<FittingManager>.Instance.GetEquipId(Singleton<FittingManager>.Instance.CurrentFittingType);
                btn.isEnabled = true;
                UIManager.SetLabel(m_BtnSaveLabel, StrDictionary.GetClientDictionaryString(2000122));
            }

            m_BtnPath.gameObject.SetActive(false);
            m_LabelUnLock.gameObject.SetActive(false);
        }
        else
        {
            m_BtnSave.gameObject.SetActive(false);

            if (m_FittingBase.Unlock == (int)EFittingUnLockType.Item)
            {
                m_BtnPath.gameObject.SetActive(true);
                m_LabelUnLock.gameObject.SetActive(false);
            }
            else
            {
                m_BtnPath.gameObject.SetActive(false);
                m_LabelUnLock.gameObject.SetActive(true);
                // The unlock text is written only here. OnDyeClick and OnReturnClick just toggle
                // its visibility and rely on this text.
                m_LabelUnLock.text = GetUnLockLabel();
            }
        }
    }

    public void OnGetPathClick()
    {
        ShowInShop();
    }

    void ShowInShop()
    {
        if (m_FittingBase != null)
        {
            // Opens the shop on the fitting's item id. Nothing happens before Init has found a
            // row.
            ShopHelper.OpenShopBuyItemById(m_FittingBase.ItemID);
        }
    }

    public string GetUnLockLabel()
    {
        string strMsg = string.Empty;

        if (m_FittingBase != null)
        {
            EFittingUnLockType type = (EFittingUnLockType)m_FittingBase.Unlock;
            switch (type)
            {
                case EFittingUnLockType.Level:
                    strMsg = StrDictionary.GetClientDictionaryString_WithNameSex(8805, m_FittingBase.UnlockParam);
                    break;
                case EFittingUnLockType.Realm:
                    // UnlockParam packs two numbers in base 9. For example, 20 becomes a first
                    // argument of 20/9+1 = 3 and a second of 20%9 = 2.
                    Tab_AdvancedBase advItem = RealmData.GetAdvancedDataByLevel(m_FittingBase.UnlockParam / 9 + 1, m_FittingBase.UnlockParam % 9);
                    if (advItem != null)
                        strMsg = StrDictionary.GetClientDictionaryString_WithNameSex(8806, advItem.Name);
                    else
                        strMsg = string.Empty;
                    break;
                case EFittingUnLockType.Mission:
                    Tab_MissionDictionary disItem = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(m_FittingBase.UnlockParam);
                    if (disItem == null) break;

                    strMsg = StrDictionary.GetClientDictionaryString_WithNameSex(8807, disItem.MissionName);
                    break;
                // Dict uses UnlockParam directly as the dictionary string id.
                case EFittingUnLockType.Dict:
                    {
                        strMsg              = StrDictionary.GetClientDictionaryString_WithNameSex(m_FittingBase.UnlockParam);
                    }
                    break;
                case EFittingUnLockType.MountRealm:
                    // MountRealm looks up the mount by the fitting's own Id, not by UnlockParam,
                    // and shows that row's UnlockStep.
                    Tab_PetMount petMountATtrItem = DataInstance<Tab_PetMount>.Instance.GetDataById(m_FittingBase.Id);
                    if (petMountATtrItem == null) break;

                    strMsg = StrDictionary.GetClientDictionaryString(8813, petMountATtrItem.UnlockStep);
                    break;
                case EFittingUnLockType.WingRealm:
                    Garrevex.Tab_WingBase wingItem = DataInstance<Tab_WingBase>.Instance.GetDataById(m_FittingBase.UnlockParam);
                    if (wingItem == null) break;

                    strMsg = StrDictionary.GetClientDictionaryString_WithNameSex(8814, wingItem.Name);
                    break;
            }
        }

        // Item, any unknown type, a missing row or no fitting row at all returns the empty string.
        return strMsg;
    }

    /// <summary>
    /// Dye mode hides dye and save and shows return. Owned items also get the save-colour button,
    /// and unowned ones repeat the shop-or-unlock-text choice. The main logic is told last, and
    /// only if it has been set.
    /// </summary>
    public void OnDyeClick()
    {
        m_BtnDye.gameObject.SetActive(false);
        m_BtnSave.gameObject.SetActive(false);
        m_ReturnFitBtn.gameObject.SetActive(true);

        if (m_FittingNode != null && m_FittingBase != null)
        {

            if (!m_FittingNode.UnGet)
            {
                m_BtnSaveColor.gameObject.SetActive(true);
                m_BtnPath.gameObject.SetActive(false);
                m_LabelUnLock.gameObject.SetActive(false);
            }
            else
            {
                m_BtnSaveColor.gameObject.SetActive(false);

                if (m_FittingBase.Unlock == (int)EFittingUnLockType.Item)
                {
                    m_BtnPath.gameObject.SetActive(true);
                    m_LabelUnLock.gameObject.SetActive(false);
                }
                else
                {
                    m_BtnPath.gameObject.SetActive(false);
                    m_LabelUnLock.gameObject.SetActive(true);
                }
            }
        }

        if (m_FittingMainLogic != null)
        {
            m_FittingMainLogic.OnChangeToDyeClick();
        }
    }

    public void OnReturnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // The dye button comes back only when a node is set and it still has a dyeable part.
        m_BtnDye.gameObject.SetActive(m_FittingNode != null && FittingTool.IsHaveDyePart(m_FittingNode.Id));
        m_BtnSaveColor.gameObject.SetActive(false);

        m_ReturnFitBtn.gameObject.SetActive(false);

        // Restores the same button layout InitGetPath builds, minus the save label text and
        // enabling, which stay as Init left them.
        if (m_FittingNode != null && m_FittingBase != null)
        {
            if (!m_FittingNode.UnGet)
            {
                m_BtnSave.gameObject.SetActive(true);
                m_BtnPath.gameObject.SetActive(false);
                m_LabelUnLock.gameObject.SetActive(false);
            }
            else
            {
                m_BtnSave.gameObject.SetActive(false);

                if (m_FittingBase.Unlock == (int)EFittingUnLockType.Item)
                {
                    m_BtnPath.gameObject.SetActive(true);
                    m_LabelUnLock.gameObject.SetActive(false);
                }
                else
                {
                    m_BtnPath.gameObject.SetActive(false);
                    m_LabelUnLock.gameObject.SetActive(true);
                }
            }
        }

        // There is no null check here, so InitMainLogic must have been called before the player
        // can press return.
        m_FittingMainLogic.OnChangeToFittingClick();
    }
}
