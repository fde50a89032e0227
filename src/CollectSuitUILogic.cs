/*
 * Drives a suit-collection panel. On Awake it binds widgets from fixed positions in the attribute
 * lists and builds one list entry for each suit table row whose Level is at or below the player's
 * level, then selects the first entry. Selecting a suit rebuilds m_suitItemsDict from the suit's
 * shared item columns and its class-specific hair, clothes and weapon columns, marks each item
 * locked or unlocked through IsUnlock, and refreshes the tier rows, the preview model and the red
 * points. The activate button asks the server for the next tier, and the registered
 * Event_CollectSuitJiHuo handler OnWearSuccess refreshes the view when the reply arrives. The
 * transform button sends avatar or ornament change requests for unlocked items, and OnDestroy
 * resets avatar data and re-applies the fitting ids reported by FittingManager.
 */
using System;
using System.Collections.Generic;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.Item;
using Games.LogicObj;
using Games.Pet;
using Garrevex;
using UnityEngine;

/// <summary>
/// Panel component: the left side lists suits and the items each suit needs; the right side shows
/// the preview model, the head and chat ornaments, and the activate and transform buttons for the
/// selected suit.
/// </summary>
public class CollectSuitUILogic : ComponentBase
{
    /// <summary>
    /// Assigned in Awake, so it refers to the panel that woke most recently.
    /// </summary>
    public static CollectSuitUILogic Instance;

    private UICommonTitle m_title;
    
    //左
    private UIGrid m_suitGrid; //套装列表 grid
    private UIScrollView m_suitScrollView;
    private UIGrid m_itemGrid; //第二个prefab对应grid
    private GameObject m_suitPreafb; //套装prefab 预设体
    private GameObject m_alreadyGetGo;
    /// <summary>
    /// Three tier rows, taken from positions 6 to 8 of the object list in InitInspector;
    /// InitAttrShow fills the row at index i with the tier at index i.
    /// </summary>
    private List<GameObject> m_attrList = new List<GameObject>(3);
    
    //右
    private GameObject m_chatPeiShiGo;
    private GameObject m_headPeiShiGo;
    private GameObject m_jiHuoBtnRedPoint;
    private UILabel m_chatPeiShiLabel;
    private UILabel m_suitName;
    private UISprite m_chatPeiShi;
    private UISprite m_headSprite;
    private UISprite m_headPeiShi;
    private UITexture m_fakeObjTexture;
    private UIButton m_WearBtn;
    private UIButton m_HuanHuaBtn;
    
    /// <summary>
    /// Preview model rendered into m_fakeObjTexture; InitFakeObj recreates it if it is null before
    /// building the model.
    /// </summary>
    private FakeObject m_FakeObj = new FakeObject();
    /// <summary>
    /// Computed once in Awake and passed to every ChangeItem call when the item slots are filled.
    /// </summary>
    private int m_BitNum;
    /// <summary>
    /// Entry currently highlighted; OnSuitClick compares against it so that clicking the same entry
    /// again does not rebuild the right side.
    /// </summary>
    private GameObject m_lastSelect;
    /// <summary>
    /// Column index into the per-class hair, clothes and weapon lists, from
    /// GetTabDataIndexByMenPai; it stays in the range 0 to 5.
    /// </summary>
    private int m_tabDataIndex; //按门派对应的tabdata index
    /// <summary>
    /// Keys are item ids and values are ItemType ordinals. It is cleared and refilled on each suit
    /// selection, and Add throws if two columns of one suit carry the same id.
    /// </summary>
    private Dictionary<int, int> m_suitItemsDict = new Dictionary<int, int>(); //套装物品ID -> 物品类型
    /// <summary>
    /// Subset of m_suitItemsDict keys that IsUnlock reported unlocked; its Count is compared with
    /// the next tier's Quantity to gate activation and the activate red point.
    /// </summary>
    private List<int> m_unlockItemList = new List<int>();
    
    /// <summary>
    /// Parsed from the clicked entry's object name, which InitPanel sets to the suit row ID.
    /// </summary>
    private int m_curSelectSuitId; //当前选中的套装id
    private Tab_TaoZhuangBase m_curSelectSuitData;
    /// <summary>
    /// Tier rows whose TaoZhuangId equals the selected suit id, in table order.
    /// </summary>
    private List<Tab_TaoZhuangAttr> m_curAttrDataList = new List<Tab_TaoZhuangAttr>();

    /// <summary>
    /// Values are stored as ints and cast back, so the order matters: Mount 0, Wing 1, HeadPeishi 2
    /// and ChatPeiShi 3 match positions 0 to 3 of ItemIdList.
    /// </summary>
    private enum ItemType
    {
        Mount,
        Wing,
        HeadPeishi,
        ChatPeiShi,
        Hair,
        Clothes,
        Weapon,
    }

    /// <summary>
    /// Re-read from the player data pool on every access. Each entry pairs BaseID (a suit) with
    /// SuitID (its activated tier row id), and a negative SuitID is handled as no tier activated.
    /// </summary>
    private List<WELTATROWuShuangSuit> CollectSuitData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.CollectSuitData.Suits;
        }
    }

    /// <summary>
    /// Every binding depends on the position of an element in the prefab's lists, so reordering
    /// those lists shifts all assignments. Called only from Awake, so each button handler is added
    /// once.
    /// </summary>
    private void InitInspector()
    {
        var attrList = GetAttrList();
        var list = attrList.m_lstGameObj;
        m_title = CheckAndAddComp<UICommonTitle>(list[0],true);
        m_title.Init(668, true, false,
            MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao,
            MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        m_suitGrid = list[1].GetComponent<UIGrid>();
        m_suitScrollView = list[2].GetComponent<UIScrollView>();
        m_itemGrid = list[3].GetComponent<UIGrid>();
        m_suitPreafb = list[4];
        m_alreadyGetGo = list[5];
        m_attrList.Add(list[6]);
        m_attrList.Add(list[7]);
        m_attrList.Add(list[8]);
        m_chatPeiShiGo = list[9];
        m_headPeiShiGo = list[10];
        m_jiHuoBtnRedPoint = list[11];

        var l = attrList.m_lstLabel;
        m_chatPeiShiLabel = l[0];
        m_suitName = l[1];
        
        var s = attrList.m_lstSprite;
        m_chatPeiShi = s[0];
        m_headSprite = s[1];
        m_headPeiShi = s[2];

        m_fakeObjTexture = attrList.m_lstTexture[0];
        // The texture shows whatever the scene's fake-object camera renders into its target
        // texture.
        m_fakeObjTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        
        var btn = attrList.m_lstUIButton;
        m_WearBtn = btn[0];
        m_WearBtn.onClick.Add(new EventDelegate(OnClickWearBtn));
        m_HuanHuaBtn = btn[1];
        m_HuanHuaBtn.onClick.Add(new EventDelegate(OnClickHuanHuaBtn));
    }

    /// <summary>
    /// Finds the selected suit's record and asks the server to activate the next tier; the UI is
    /// not changed here and waits for OnWearSuccess. If no record matches the selected suit,
    /// nothing is sent.
    /// </summary>
    private void OnClickWearBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        for (var i = 0; i < CollectSuitData.Count; i++)
        {
            if (CollectSuitData[i].BaseID == m_curSelectSuitId)
            {
                if (CollectSuitData[i].SuitID < 0) //表示从未激活
                {
                    // Tier ids are suit id times 100 plus the tier number, so suit 7 with no tier
                    // activated asks for 701.
                    var nextSuitId = CollectSuitData[i].BaseID * 100 + 1;
                    var nextAttrData = DataInstance<Tab_TaoZhuangAttr>.Instance.GetDataById(nextSuitId);

                    if (nextAttrData == null)
                    {
                        return;
                    }

                    // A tier needs at least Quantity unlocked items of this suit; with 4 unlocked
                    // and Quantity 5 a tip is shown and no request is sent.
                    if (m_unlockItemList.Count < nextAttrData.Quantity)
                    {
                        MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(2000152));
                        return;
                    }
                    var ask = new CG_ActiveSuit_Ask();
                    ask.Id = nextAttrData.ID;
                    NetworkSystem.Instance.SendMessage(ask);
                }
                else
                {
                    // An activated tier's successor is its id plus one, so a record holding 702
                    // asks for 703; if no row 703 exists the method returns silently.
                    var nextSuitId = CollectSuitData[i].SuitID + 1;
                    var nextAttrData = DataInstance<Tab_TaoZhuangAttr>.Instance.GetDataById(nextSuitId);
                    if (nextAttrData == null)
                    {
                        return;
                    }
                    if (m_unlockItemList.Count < nextAttrData.Quantity)
                    {
                        MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(2000152));
                        return;
                    }
                    var ask = new CG_ActiveSuit_Ask();
                    ask.Id = nextAttrData.ID;
                    NetworkSystem.Instance.SendMessage(ask);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Applies every unlocked item of the selected suit, which can send several requests in one
    /// click. Mount and wing items are matched to fitting rows by ItemID, hair, clothes and weapon
    /// items by TypeID, and ornaments by UnLockItemId; only the first matching row is used for each
    /// item.
    /// </summary>
    private void OnClickHuanHuaBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (m_unlockItemList.Count <= 0)
        {
            MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(2000154));
            return;
        }

        var fittingList = DataInstance<Tab_FittingBase>.Instance.ListData;
        var peishiList = DataInstance<Tab_PeiShiCompoundBase>.Instance.ListData;

        // Keys are copied into a list so the loop can index them.
        var tmpList = new List<int>(m_suitItemsDict.Keys);
        for (var i = 0; i < tmpList.Count; i++)
        {
            if (!m_unlockItemList.Contains(tmpList[i]))
            {
                continue;
            }

            var itemType = (ItemType) m_suitItemsDict[tmpList[i]];
            switch (itemType)
            {
                case ItemType.Mount:
                case ItemType.Wing:
                {
                    for (var j = 0; j < fittingList.Count; j++)
                    {
                        if (tmpList[i] == fittingList[j].ItemID)
                        {
                            HuanHuaFunc(fittingList[j]);
                            break;
                        }
                    }
                    break;
                }

                case ItemType.HeadPeishi:
                case ItemType.ChatPeiShi:
                {
                    for (var j = 0; j < peishiList.Count; j++)
                    {
                        if (tmpList[i] == peishiList[j].UnLockItemId)
                        {
                            HuanHuaPeiShiFunc(peishiList[j]);
                            break;
                        }
                    }
                    break;
                }
                
                case ItemType.Hair:
                case ItemType.Clothes:
                case ItemType.Weapon:
                {
                    for (var j = 0; j < fittingList.Count; j++)
                    {
                        if (tmpList[i] == fittingList[j].TypeID)
                        {
                            HuanHuaFunc(fittingList[j]);
                            break;
                        }
                    }
                    break;
                }
            }
        }
    }
    
    /// <summary>
    /// The hundreds digit of Type picks the slot, so Type 105 is checked against the current head
    /// ornament and 210 against the current chat ornament; any other value skips the check. It
    /// shows tip 8107 if the ornament is already worn and 8119 if the player does not own it, and
    /// otherwise switches to it.
    /// </summary>
    private void HuanHuaPeiShiFunc(Tab_PeiShiCompoundBase m_Data)
    {
        if (m_Data == null)
        {
            return;
        }

        var bIsCur = false;
        switch (m_Data.Type / 100)
        {
            case 1:
                if (GameManager.gameManager.PlayerDataPool.PeiShiData.CurHeadPeiShiID == m_Data.ID)
                    bIsCur = true;
                break;
            case 2:
                if (GameManager.gameManager.PlayerDataPool.PeiShiData.CurChatPeiShiID == m_Data.ID)
                    bIsCur = true;
                break;
        }

        if (bIsCur)
        {
            MessageTipManager.ShowTips(8107);
            return;
        }

        if (!GameManager.gameManager.PlayerDataPool.PeiShiData.IsContains(m_Data.ID))
        {
            MessageTipManager.ShowTips(8119);
            return;
        }

        GameManager.gameManager.PlayerDataPool.PeiShiData.ChangePeiShiUnit(m_Data.ID);
    }
    
    /// <summary>
    /// Routes by fitting type. Cloth, weapon, wing, hair and unknown types go through
    /// SendFittingMsg, and mounts go through SendFittingMountMsg; a null row does nothing.
    /// </summary>
    private void HuanHuaFunc(Tab_FittingBase vFittingBase)
    {
        if (vFittingBase != null)
        {
            switch ((EFittingType) vFittingBase.Type)
            {
                case EFittingType.Cloth:
                case EFittingType.Weapon:
                case EFittingType.Wing:
                case EFittingType.Hair:
                    SendFittingMsg(vFittingBase);
                    break;
                case EFittingType.Mount:
                    var tabMount = DataInstance<Tab_PetMount>.Instance.GetDataById(vFittingBase.Id);
                    if (tabMount != null)
                    {
                        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
                        if (mainPlayer != null)
                        {
                            // A flying player is dismounted first when the chosen mount is not a
                            // flying mount, before the mount request is sent.
                            if (mainPlayer.IsFlying && !tabMount.FlyMount)
                            {
                                mainPlayer.UnMount();
                            }
                        }
                    }
                    SendFittingMountMsg(vFittingBase);
                    break;
                default:
                    SendFittingMsg(vFittingBase);
                    break;
            }
        }
    }

    private void SendFittingMsg(Tab_FittingBase vFittingBase)
    {
        if (vFittingBase != null)
        {
            var msg = new CG_SetAvatar_Ask();
            msg.FittingType = vFittingBase.Type;
            msg.FittingId = vFittingBase.Id;
            NetworkSystem.Instance.SendMessage(msg);
        }
    }

    /// <summary>
    /// Sends only for mount-type rows that also have a Tab_PetMount row with the same Id;
    /// IsRideMount is true when that mount has a positive ModelID.
    /// </summary>
    private void SendFittingMountMsg(Tab_FittingBase vFittingBase)
    {
        if (vFittingBase != null && vFittingBase.Type == (int) EFittingType.Mount)
        {
            var tabDataMount = DataInstance<Tab_PetMount>.Instance.GetDataById(vFittingBase.Id);
            if (tabDataMount != null)
            {
                var msg = new CG_SetAvatar_Ask();
                msg.FittingType = vFittingBase.Type;
                msg.FittingId = vFittingBase.Id;
                msg.IsRideMount = tabDataMount.ModelID > 0;
                NetworkSystem.Instance.SendMessage(msg);
            }
        }
    }
    
    /// <summary>
    /// Order matters: widgets must be bound before InitPanel fills the grids, and the activation
    /// event is registered before the first suit is shown.
    /// </summary>
    public override void Awake()
    {
        Instance = this;
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(20000);
        InitInspector();
        OnEnable();
        InitPanel();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CollectSuitJiHuo , OnWearSuccess);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CollectSuitJiHuo , OnWearSuccess);
    }

    /// <summary>
    /// Unregisters the event, hides the preview, resets the avatar data and then restores the main
    /// player's equipped looks.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
        if(m_FakeObj != null)
        {
            m_FakeObj.HideFakeObj(true);
        }
        GameManager.gameManager.PlayerDataPool.AvatarData.Reset();
        Revert();
    }

    /// <summary>
    /// Runs only while a main player exists. Weapon and wing are reloaded with bRevert true, so
    /// they take the live-player paths instead of the UI preview colors and wing animation.
    /// </summary>
    public void Revert()
    {
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            ReloadCloth(Singleton<FittingManager>.Instance.GetEquipId(EFittingType.Cloth));
            ReloadWeapon(mainPlayer, Singleton<FittingManager>.Instance.GetEquipId(EFittingType.Weapon),true);
            ReloadWing(mainPlayer, Singleton<FittingManager>.Instance.GetEquipId(EFittingType.Wing),true);
            ReloadHair(Singleton<FittingManager>.Instance.GetEquipId(EFittingType.Hair));
        }
    }

    //初始化所有UI资源
    private void InitPanel()
    {
        // Builds the suit list once. Rows above the player's level get no entry; the scroll view
        // and grid are reset after all entries are added so the new children are laid out.
        var level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        var dataList = DataInstance<Tab_TaoZhuangBase>.Instance.ListData;
        for (var i = 0; i < dataList.Count; ++i)
        {
            if (dataList[i].Level <= level)
            {
                var go = NGUITools.AddChild(m_suitGrid.gameObject, m_suitPreafb, false);
                // The row ID stored as the object name is what OnSuitClick parses back into
                // m_curSelectSuitId.
                go.name = dataList[i].ID.ToString();
                var suitItem = CheckAndAddComp<SuitItem>(go, true);
                suitItem.Init(dataList[i]);
                UIEventListener.Get(go).onClick = OnSuitClick;
            }
        }

        m_suitScrollView.ResetPosition();
        m_suitGrid.Reposition();
        
        // Selects the first entry so the right side is filled; if no suit passes the level filter,
        // nothing is selected and the right side keeps its prefab state.
        if (m_suitGrid.transform.childCount > 0)
        {
            OnSuitClick(m_suitGrid.transform.GetChild(0).gameObject);
        }
        CheckSuitListRedPoint();
    }

    /// <summary>
    /// Objects whose names do not parse as integers are ignored, as is the entry already selected;
    /// otherwise the previous highlight is cleared before the new one is set.
    /// </summary>
    private void OnSuitClick(GameObject go)
    {
        int result = -1;
        if (!int.TryParse(go.name, out result))
        {
            return;
        }
        if (m_lastSelect != null)
        {
            if (m_lastSelect == go)
            {
                return;
            }
            CheckAndAddComp<SuitItem>(m_lastSelect, true).SetSelect(false);
        }

        m_curSelectSuitId = result;
        m_lastSelect = go;
        var suitItem = CheckAndAddComp<SuitItem>(go, true);
        suitItem.SetSelect(true);
        m_curSelectSuitData = suitItem.Data;
        m_chatPeiShi.spriteName = suitItem.Data.PeiShiQiPao;
        // An empty name or the literal "Nil" means the suit has no chat ornament, so its widget is
        // hidden.
        if (string.IsNullOrEmpty(suitItem.Data.PeiShiQiPao) || suitItem.Data.PeiShiQiPao.Equals("Nil"))
        {
            m_chatPeiShiGo.SetActive(false);
        }
        else
        {
            m_chatPeiShiGo.SetActive(true);
        }
        
        SetHeadIcon();
        m_headPeiShi.spriteName = suitItem.Data.PeiShiTouXiang;
        // Same rule for the head ornament: an empty name or "Nil" hides its widget.
        if (string.IsNullOrEmpty(suitItem.Data.PeiShiTouXiang) || suitItem.Data.PeiShiTouXiang.Equals("Nil"))
        {
            m_headPeiShiGo.SetActive(false);
        }
        else
        {
            m_headPeiShiGo.SetActive(true);
        }
        
        // Recomputed on each selection from the main player's class and sex.
        m_tabDataIndex = GetTabDataIndexByMenPai();
        m_suitItemsDict.Clear();
        m_unlockItemList.Clear();
        // A value of -1 marks an empty column, and that item type is left out of the suit.
        if (suitItem.Data.ItemIdList[0] != -1)
        {
            m_suitItemsDict.Add(suitItem.Data.ItemIdList[0], (int) ItemType.Mount);
        }
        if (suitItem.Data.ItemIdList[1] != -1)
        {
            m_suitItemsDict.Add(suitItem.Data.ItemIdList[1], (int) ItemType.Wing);
        }
        if (suitItem.Data.ItemIdList[2] != -1)
        {
            m_suitItemsDict.Add(suitItem.Data.ItemIdList[2], (int) ItemType.HeadPeishi);
        }
        if (suitItem.Data.ItemIdList[3] != -1)
        {
            m_suitItemsDict.Add(suitItem.Data.ItemIdList[3], (int) ItemType.ChatPeiShi);
        }
        if (suitItem.Data.MenPaiHairList[m_tabDataIndex] != -1)
        {
            m_suitItemsDict.Add(suitItem.Data.MenPaiHairList[m_tabDataIndex], (int) ItemType.Hair);
        }
        if (suitItem.Data.MenPaiClothesList[m_tabDataIndex] != -1)
        {
            m_suitItemsDict.Add(suitItem.Data.MenPaiClothesList[m_tabDataIndex], (int) ItemType.Clothes);
        }
        if (suitItem.Data.MenPaiWeaponList[m_tabDataIndex] != -1)
        {
            m_suitItemsDict.Add(suitItem.Data.MenPaiWeaponList[m_tabDataIndex], (int) ItemType.Weapon);
        }

        // Key i is shown in the i-th child of the item grid, with unlocked keys also collected
        // into m_unlockItemList; the next loop hides the children left over, so a suit with 5
        // items hides children 5 and up.
        var tmpList = new List<int>(m_suitItemsDict.Keys);
        for (var i = 0; i < tmpList.Count; ++i)
        {
            var go1 = m_itemGrid.GetChild(i).gameObject;
            if (!go1.activeSelf)
            {
                go1.SetActive(true);
            }
            var itemCtrl = CheckAndAddComp<UIItemCtrl>(go1, true);
            var item = new CItem();
            var data = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(tmpList[i]);
            // If the id has a Tab_PlayerSkinBase row, its UnLockItemId supplies the icon;
            // otherwise the id itself is shown.
            item.ItemId = data == null ? tmpList[i] : data.UnLockItemId;
            itemCtrl.ChangeItem(item, m_BitNum);
            var bIsUnlock = IsUnlock(tmpList[i], m_suitItemsDict[tmpList[i]]);
            itemCtrl.SetLock(!bIsUnlock);
            itemCtrl.SetBtnOnClickNoneBtn();
            if (bIsUnlock)
            {
                m_unlockItemList.Add(tmpList[i]);
            }
        }

        for (var j = tmpList.Count; j < m_itemGrid.transform.childCount; ++j)
        {
            var go1 = m_itemGrid.GetChild(j).gameObject;
            if (go1.activeSelf)
            {
                go1.SetActive(false);
            }
        }
        
        // Shows the activate button while the stored tier's Quantity is below the suit's Quantity,
        // and the already-obtained marker otherwise; for example a stored Quantity of 5 against 7
        // shows the button. A negative SuitID with no tier row shows the button, and a suit with
        // no record keeps the previous state.
        for (var i = 0; i < CollectSuitData.Count; i++)
        {
            if (CollectSuitData[i].BaseID == m_curSelectSuitId)
            {
                var storeInfo = DataInstance<Tab_TaoZhuangAttr>.Instance.GetDataById(CollectSuitData[i].SuitID);
                if (storeInfo!=null)
                {
                    m_WearBtn.gameObject.SetActive(storeInfo.Quantity<suitItem.Data.Quantity);
                    m_alreadyGetGo.gameObject.SetActive(storeInfo.Quantity>=suitItem.Data.Quantity);
                    break;
                }
                else
                {
                    if (CollectSuitData[i].SuitID < 0)
                    {
                        m_WearBtn.gameObject.SetActive(true);
                        m_alreadyGetGo.gameObject.SetActive(false);
                    }
                }
            }
        }
        
        // The red point check must come after m_unlockItemList is filled above, because it
        // compares that count with the next tier.
        InitAttrShow();
        InitFakeObj();
        CheckJiHuoRedPoint();
    }

    /// <summary>
    /// Handler for the activation event. It redraws the tier rows and the button state from
    /// m_curSelectSuitData with the same rules as OnSuitClick, but keeps the item slots and unlock
    /// list as they are.
    /// </summary>
    private void OnWearSuccess()
    {
        MessageTipManager.ShowTips(StrDictionary.GetClientDictionaryString(2000151));
        InitAttrShow();
        for (var i = 0; i < CollectSuitData.Count; i++)
        {
            if (CollectSuitData[i].BaseID == m_curSelectSuitId)
            {
                var storeInfo = DataInstance<Tab_TaoZhuangAttr>.Instance.GetDataById(CollectSuitData[i].SuitID);
                if (storeInfo != null)
                {
                    m_WearBtn.gameObject.SetActive(storeInfo.Quantity < m_curSelectSuitData.Quantity);
                    m_alreadyGetGo.gameObject.SetActive(storeInfo.Quantity >= m_curSelectSuitData.Quantity);
                    break;
                }
                else
                {
                    if (CollectSuitData[i].SuitID < 0)
                    {
                        m_WearBtn.gameObject.SetActive(true);
                        m_alreadyGetGo.gameObject.SetActive(false);
                    }
                }
            }
        }
        
        CheckJiHuoRedPoint();
        CheckSuitListRedPoint();
    }
    
    /// <summary>
    /// Collects the selected suit's tiers and pairs them with the rows by index, so each suit needs
    /// at least as many tier rows as m_attrList holds.
    /// </summary>
    private void InitAttrShow()
    {
        var attrDataList = DataInstance<Tab_TaoZhuangAttr>.Instance.ListData;

        m_curAttrDataList.Clear();
        for (var i = 0; i < attrDataList.Count; i++)
        {
            if (attrDataList[i].TaoZhuangId == m_curSelectSuitId)
            {
                m_curAttrDataList.Add(attrDataList[i]);
            }
        }

        for (var i = 0; i < m_attrList.Count; i++)
        {
            InitAttr(m_curAttrDataList[i], m_attrList[i]);
        }
    }

    private void InitFakeObj()
    {
        if (m_FakeObj == null)
        {
            m_FakeObj = new FakeObject();
        }
        CreateFakeObj();
    }
    
    private void CreateFakeObj()
    {
        var menpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        var sex = GameManager.gameManager.PlayerDataPool.AttrData.Sex;

        // Model id is class times 100 plus sex, offset by 140000 when the suit has a mount; for
        // class 20 and sex 2 that gives 2002, or 142002 with a mount.
        var id = m_curSelectSuitData.ItemIdList[0] == -1 ? menpai * 100 + 1 + GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1 : 140000 + menpai * 100 + 1 + GameManager.gameManager.PlayerDataPool.AttrData.Sex - 1;

        m_FakeObj.initFakeObject(id, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer, -1, -1, GameManager.gameManager.PlayerDataPool.AttrData.MenPai, GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount(), GameManager.gameManager.PlayerDataPool.OldStarCount, -1, GameManager.gameManager.PlayerDataPool.ActivityAvatarData.CurActiveActivityAvatarId, EFakeObjActivityAvatarType.Type_UIShow, LoadModelFinish, null, -1, sex,MODEL_BG_TYPE.NONE,RENDER_MODE.RDTEX,ROTATE_TYPE.Manual);
    }
    
    /// <summary>
    /// Callback after the preview model loads. It dresses the preview in every item of the suit
    /// whether or not it is unlocked, and only while a main player exists. Mount and wing rows are
    /// matched by ItemID and the rest by TypeID, each also checked against the fitting type.
    /// </summary>
    private void LoadModelFinish(string modelName, GameObject resObj, object param1, object param2, object param3 = null)
    {
        var tmpList = new List<int>(m_suitItemsDict.Keys);
        Obj_MainPlayer mainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (mainPlayer != null)
        {
            var fittingList = DataInstance<Tab_FittingBase>.Instance.ListData;
            for (var i = 0; i < tmpList.Count; i++)
            {
                var itemType = (ItemType) m_suitItemsDict[tmpList[i]];
                switch (itemType)
                {
                    case ItemType.Mount:
                        for (var j = 0; j < fittingList.Count; j++)
                        {
                            if (fittingList[j].Type == (int) EFittingType.Mount && fittingList[j].ItemID == tmpList[i])
                            {
                                ReloadMount(mainPlayer, fittingList[j].Id);
                                break;
                            }
                        }
                        break;

                    case ItemType.Wing:
                        for (var j = 0; j < fittingList.Count; j++)
                        {
                            if (fittingList[j].Type == (int)EFittingType.Wing && fittingList[j].ItemID == tmpList[i])
                            {
                                ReloadWing(mainPlayer, fittingList[j].Id);
                                break;
                            }
                        }
                        break;
                    case ItemType.Hair:
                        for (var j = 0; j < fittingList.Count; j++)
                        {
                            if (fittingList[j].Type == (int) EFittingType.Hair &&
                                fittingList[j].TypeID == tmpList[i])
                            {
                                ReloadHair(fittingList[j].Id);
                                break;
                            }
                        }
                        break;
                    case ItemType.Clothes:
                        for (var j = 0; j < fittingList.Count; j++)
                        {
                            if (fittingList[j].Type == (int) EFittingType.Cloth &&
                                fittingList[j].TypeID == tmpList[i])
                            {
                                ReloadCloth(fittingList[j].Id);
                                break;
                            }
                        }
                        break;
                    case ItemType.Weapon:
                        for (var j = 0; j < fittingList.Count; j++)
                        {
                            if (fittingList[j].Type == (int) EFittingType.Weapon &&
                                fittingList[j].TypeID == tmpList[i])
                            {
                                ReloadWeapon(mainPlayer, fittingList[j].Id);
                                break;
                            }
                        }
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Looks up the skin row and broadcasts its ModelID as a clothing change; an unknown id fires
    /// nothing.
    /// </summary>
    private void ReloadCloth(int nFittingClothId)
    {
        var data = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(nFittingClothId);
        if (data != null)
        {
            CEventManager.Instance.FireEvent<bool, int,KneadFaceDataType>(EEventType.Event_ChangeClothing, true, data.ModelID, KneadFaceDataType.Cloth);
        }
    }

    /// <summary>
    /// Same as ReloadCloth but with the Hair kind.
    /// </summary>
    private void ReloadHair(int nFittingClothId)
    {
        var data = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(nFittingClothId);
        if (data != null)
        {
            CEventManager.Instance.FireEvent<bool, int,KneadFaceDataType>(EEventType.Event_ChangeClothing, true, data.ModelID, KneadFaceDataType.Hair);
        }
    }

    /// <summary>
    /// Updates the preview weapon first. Without bRevert it uses the UI avatar colors; with bRevert
    /// it copies the main player's colors into a pooled list. It then loads each weapon resource
    /// onto the main player object.
    /// </summary>
    private void ReloadWeapon(Obj_MainPlayer vObjMainPlayer, int nFittingWeaponId, bool bRevert = false)
    {
        var data = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(nFittingWeaponId);
        if (data != null)
        {
            //模型
            if (m_FakeObj != null && m_FakeObj.FakeObjModel != null)
            {
                AvatarData AvatarData = GameManager.gameManager.PlayerDataPool.AvatarData;
                List<AvatarColorInfo> uiAvatarInfo;
                if (!bRevert)
                {
                    uiAvatarInfo = AvatarData.GetUIAvatarInfo();
                }
                else
                {
                    Singleton<FittingManager>.Instance.GetEquipId(EFittingType.Weapon);
                    uiAvatarInfo = MyListPool<AvatarColorInfo>.Get();
                    uiAvatarInfo.AddRange(vObjMainPlayer.AvatarColorInfos);
                }

                m_FakeObj.InitFakeObjWeapon(m_FakeObj.FakeObjModel, data.ModelID,
                    uiAvatarInfo);
            }
            var tabDataWeaponModel = DataInstance<Tab_WeaponModel>.Instance.GetDataById(data.ModelID);
            if (tabDataWeaponModel == null)
            {
                return;
            }

            for (var i = 0; i < tabDataWeaponModel.ResPathList.Count; i++)
            {
                // Paths that contain "nil" or "Nil" are skipped; each remaining path carries its
                // bind point, scale, sound id and row id as parameters.
                if (!tabDataWeaponModel.ResPathList[i].Contains("nil") && !tabDataWeaponModel.ResPathList[i].Contains("Nil"))
                {
                    var param = new List<object>();
                    param.Add(tabDataWeaponModel.BindPointList[i]);
                    param.Add(tabDataWeaponModel.Scale);
                    param.Add(tabDataWeaponModel.SoundId);
                    param.Add(tabDataWeaponModel.Id);
                    Singleton<ObjManager>.Instance.ReloadWeapon(vObjMainPlayer.gameObject, tabDataWeaponModel.ResPathList[i], AsyncLoadFittingWeaponOver, param, vObjMainPlayer);
                }
            }
        }
    }

    /// <summary>
    /// After an asynchronous weapon load, the equipment star effects are re-applied with the same
    /// count passed as both old and new.
    /// </summary>
    private void AsyncLoadFittingWeaponOver(string name, GameObject obj, object param1, object param2, object param3)
    {
        Utils.OnEquipStarCountChange((Obj_OtherPlayer) Singleton<ObjManager>.Instance.MainPlayer,
            GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount(),
            GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount(),
            GameManager.gameManager.PlayerDataPool.AttrData.MenPai);
    }

    /// <summary>
    /// A known mount id makes the preview ride its model, and an unknown id dismounts the preview.
    /// </summary>
    private void ReloadMount(Obj_MainPlayer vObjMainPlayer, int nFittingMountId)
    {
        var data = DataInstance<Tab_PetMount>.Instance.GetDataById(nFittingMountId);
        if (data != null)
        {
            m_FakeObj.RideMount(data.ModelID);
        }
        else
        {
            m_FakeObj.UnMount();
        }
    }

    /// <summary>
    /// Returns when the id is -1 or no preview exists. Without bRevert it restarts the wing effect
    /// on the preview animation. With bRevert it acts on the main player, loading the wing when
    /// flying without a mount and otherwise switching its wing effect with a 15 second delay.
    /// </summary>
    private void ReloadWing(Obj_MainPlayer vObjMainPlayer, int nFittingWingId, bool bRevert = false)
    {
        if (nFittingWingId == -1)
        {
            return;
        }
        if (m_FakeObj == null)
        {
            return;
        }
        if (!bRevert)
        {
            if (m_FakeObj.ObjAnim != null)
            {
                m_FakeObj.ObjAnim.StopWingEffect();
                m_FakeObj.ObjAnim.ResetWingCurrentDelay();
                m_FakeObj.ObjAnim.InitWing(nFittingWingId);
                m_FakeObj.ObjAnim.PlayWingEffect();
            }
        }
        else
        {
            Tab_WingTransmog tabDataWingTransmog = DataInstance<Tab_WingTransmog>.Instance.GetDataById(nFittingWingId);
            if (tabDataWingTransmog != null)
            {
                if (vObjMainPlayer.IsFlying && !vObjMainPlayer.IsOnMount())
                {
                    vObjMainPlayer.LoadWing(tabDataWingTransmog.ID);
                }
                else
                {
                    Tab_Effect tabData = DataInstance<Tab_Effect>.Instance.GetDataById(tabDataWingTransmog.EffectID);
                    if (tabData != null)
                    {
                        vObjMainPlayer.ChangeWingEffect(nFittingWingId);
                        if (!bRevert)
                        {
                            vObjMainPlayer.SetWingEffectDelay(tabData.Duration + 3f);
                        }
                        else
                        {
                            vObjMainPlayer.SetWingEffectDelay(15f);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// A tier counts as activated when its Quantity is at or below the stored tier's Quantity; with
    /// stored Quantity 5, tiers needing 3 and 5 are drawn with the [34BA45] color prefix and a tier
    /// needing 7 is not.
    /// </summary>
    private void InitAttr(Tab_TaoZhuangAttr vData, GameObject go)
    {
        var isJiHuo = false;
        for (var i = 0; i < CollectSuitData.Count; i++)
        {
            if (CollectSuitData[i].BaseID == m_curSelectSuitId)
            {
                var storeInfo = DataInstance<Tab_TaoZhuangAttr>.Instance.GetDataById(CollectSuitData[i].SuitID);
                if (storeInfo != null)
                {
                    if (vData.Quantity > storeInfo.Quantity)
                    {
                        break;
                    }

                    isJiHuo = true;
                    break;
                }
            }
        }
        
        var tmpTra = go.transform.Find("Name");
        if (tmpTra != null)
        {
            tmpTra.GetComponent<UILabel>().text = (isJiHuo ? "[34BA45]" : "") + StrDictionary.GetClientDictionaryString(2000155, vData.Quantity);
        }
        tmpTra = go.transform.Find("AttrList");
        if (tmpTra != null)
        {
            var sb = new System.Text.StringBuilder();
            sb.Append(isJiHuo ? "[34BA45]" : "");
            var bIsFirst = false;
            for (var i = 0; i < vData.AttrList.Count; i++)
            {
                // Pairs where either the attribute or its value is -1 are skipped; every shown
                // pair after the first is preceded by four spaces.
                if (vData.AttrList[i] != -1 && vData.AttrValueList[i] != -1)
                {
                    if (bIsFirst)
                    {
                        sb.Append("    ");
                    }
                    sb.Append(StrDictionary.GetClientDictionaryString(vData.AttrList[i]) + "  +" +
                              UIManager.GetAttrValueTxt(vData.AttrValueList[i], (EPropertyType) vData.AttrList[i]));
                    bIsFirst = true;
                }
            }

            tmpTra.GetChild(0).GetComponent<UILabel>().text = sb.ToString();
        }
    }

    /// <summary>
    /// Sex 2 uses the class's female model and any other value its default model; the head sprite
    /// comes from that model's HeadPic.
    /// </summary>
    private void SetHeadIcon()
    {
        var occupaData = DataInstance<Tab_OccupationBase>.Instance.GetDataById(Singleton<ObjManager>.Instance.MainPlayer.MenPai);
        if (occupaData != null && occupaData.RoleBaseId != -1)
        {
            int roleId = Singleton<ObjManager>.Instance.MainPlayer.Sex == 2 ? occupaData.FemaleModel : occupaData.DefaultModel;
            var data = DataInstance<Tab_CharModel>.Instance.GetDataById(roleId);
            m_headSprite.spriteName = data.HeadPic;
        }
    }

    /// <summary>
    /// Class codes 10 and 20 map to 0 and 1. Classes 30 and 40 split by sex, so class 30 gives 2
    /// for sex 1 and 3 otherwise, and class 40 gives 4 or 5. Any other code maps to 0.
    /// </summary>
    public static int GetTabDataIndexByMenPai()
    {
        switch (Singleton<ObjManager>.Instance.MainPlayer.MenPai) //门派是从10开始
        {
            case 10:
                return 0;
            case 20:
                return 1;
            case 30:
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
                {
                    return 2;               
                }
                return 3;
            case 40:
                if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == 1)
                {
                    return 4;
                }
                return 5;
            default:
                return 0;
        }
    }

    /// <summary>
    /// Mounts are unlocked when any mount fitting listed under the item id is active. Wings, hair,
    /// clothes and weapons need an owned unit with a nonzero ExpireTime whose fitting row has the
    /// right type, matched on ItemID for wings and on TypeID for the rest. Ornaments defer to
    /// GetActiveList, and an unknown index returns false.
    /// </summary>
    public static bool IsUnlock(int itemId, int itemIndex)
    {
        var bIsUnlock = false;
        switch ((ItemType) itemIndex)
        {
            case ItemType.Mount:
                var petData = GameManager.gameManager.PlayerDataPool.PetData;
                if (DataOpt.FittingBaseDict.ContainsKey((int) EFittingType.Mount))
                {
                    List<Tab_FittingBase> mountFittingList;
                    if (DataOpt.FittingBaseDict[(int) EFittingType.Mount].TryGetValue(itemId, out mountFittingList))
                    {
                        for (var j = 0; j < mountFittingList.Count; j++)
                        {
                            if (petData.IsActiveMount(mountFittingList[j].Id))
                            {
                                bIsUnlock = true;
                                break;
                            }
                        }
                    }
                }
                break;

            case ItemType.Wing:
                var wingLst = GameManager.gameManager.PlayerDataPool.WingData.GetWingLst();
                for (var i = 0; i < wingLst.Count; i++)
                {
                    var tmpUnit = wingLst[i];
                    if (tmpUnit != null)
                    {
                        if (tmpUnit.ExpireTime != 0)
                        {
                            var fittingData = DataInstance<Tab_FittingBase>.Instance.GetDataById(tmpUnit.Id);
                            if (fittingData != null && fittingData.Type == (int) EFittingType.Wing && fittingData.ItemID == itemId)
                            {
                                bIsUnlock = true;
                                break;
                            }
                        }
                    }
                }
                break;
            
            case ItemType.HeadPeishi:
                bIsUnlock = GetActiveList(EPeiShiType.Type_Head, itemId);
                break;

            case ItemType.ChatPeiShi:
                bIsUnlock = GetActiveList(EPeiShiType.Type_Chat, itemId);
                break;
            
            case ItemType.Hair:
            case ItemType.Clothes:
            case ItemType.Weapon:
                var fittingType = 0;
                if (itemIndex == (int) ItemType.Hair)
                {
                    fittingType = (int) EFittingType.Hair;
                }
                else if (itemIndex == (int) ItemType.Clothes)
                {
                    fittingType = (int) EFittingType.Cloth;
                }
                else if (itemIndex == (int) ItemType.Weapon)
                {
                    fittingType = (int) EFittingType.Weapon;
                }
                var clothLst = GameManager.gameManager.PlayerDataPool.AvatarData.GetAvatarLst();
                for (var i = 0; i < clothLst.Count; i++)
                {
                    var tmpUnit = clothLst[i];
                    if (tmpUnit != null)
                    {
                        if (tmpUnit.ExpireTime != 0)
                        {
                            var fittingData = DataInstance<Tab_FittingBase>.Instance.GetDataById(tmpUnit.Id);
                            if (fittingData != null && fittingData.Type == fittingType && fittingData.TypeID == itemId)
                            {
                                bIsUnlock = true;
                                break;
                            }
                        }
                    }
                }
                break;
        }

        return bIsUnlock;
    }

    /// <summary>
    /// Returns true when any owned ornament of the given kind has a compound row whose first
    /// RequireIDList entry equals the item id.
    /// </summary>
    private static bool GetActiveList(EPeiShiType eType, int itemId)
    {
        List<WELTATROPeiShiUnitData> activeList = null;
        switch (eType)
        {
            case EPeiShiType.Type_Head:
                activeList = GameManager.gameManager.PlayerDataPool.PeiShiData.GetHeadList();
                break;

            case EPeiShiType.Type_Chat:
                activeList = GameManager.gameManager.PlayerDataPool.PeiShiData.GetChatList();
                break;
        }

        if (activeList != null && activeList.Count > 0)
        {
            for (int index = 0; index < activeList.Count; index++)
            {
                var unitData = DataInstance<Tab_PeiShiCompoundBase>.Instance.GetDataById(activeList[index].Id);
                if (unitData != null)
                {
                    if (unitData.RequireIDList[0] == itemId)
                    {
                        activeList.Clear();
                        return true;
                    }
                }
            }
        }
        
        activeList.Clear();
        return false;
    }

    /// <summary>
    /// Sorts in descending order: higher Quality first, then higher AvatarExp. For Qualities 3 and
    /// 5 it returns 2, so the row with 5 comes first.
    /// </summary>
    public static int PeiShiCompare(Tab_PeiShiCompoundBase x, Tab_PeiShiCompoundBase y)
    {
        if (x.Quality != y.Quality)
        {
            return y.Quality - x.Quality;
        }

        if (x.AvatarExp != y.AvatarExp)
        {
            return y.AvatarExp - x.AvatarExp;
        }

        return 0;
    }

    /// <summary>
    /// Uses the same next-tier rule as OnClickWearBtn, so the point is lit exactly when a click
    /// would send an activation request.
    /// </summary>
    private void CheckJiHuoRedPoint()
    {
        var bShow = false;
        for (var i = 0; i < CollectSuitData.Count; i++)
        {
            if (CollectSuitData[i].BaseID == m_curSelectSuitId)
            {
                var nextSuitId = CollectSuitData[i].SuitID < 0
                    ? CollectSuitData[i].BaseID * 100 + 1
                    : CollectSuitData[i].SuitID + 1;
                var nextAttrData = DataInstance<Tab_TaoZhuangAttr>.Instance.GetDataById(nextSuitId);
                bShow = nextAttrData != null && m_unlockItemList.Count >= nextAttrData.Quantity;
                break;
            }
        }

        m_jiHuoBtnRedPoint.SetActive(bShow);
    }

    /// <summary>
    /// Each list entry re-evaluates its own red point.
    /// </summary>
    private void CheckSuitListRedPoint()
    {
        for (var i = 0; i < m_suitGrid.transform.childCount; i++)
        {
            var suitItem = CheckAndAddComp<SuitItem>(m_suitGrid.transform.GetChild(i).gameObject, true);
            if (suitItem != null)
            {
                suitItem.CheckRedPoint();
            }
        }
    }
}
