/*
 * Shows one goal row inside the panel's goal list. Init stores the goal and fills the description,
 * currency icon and amount, progress text and reward item cells. UpdateStage then shows the button
 * for the stage the panel computed: 2 claim, 1 claimed, 3 not met. The claim button sends a Type 0
 * request with the goal ID. The go-to button records the goal in the UI cache and opens a screen
 * chosen by the goal type, and SetStage lets the panel change the stage later without a new Init.
 */
using System;
using Games.Item;
using Garrevex;
using UnityEngine;

internal class ShenQiRenZhuTag : ComponentBase
{
    UITable m_ItemTable = null;

    GameObject m_ItemObj = null;

    GameObject CanOpen = null;
    GameObject Opened = null;
    GameObject NoOpened = null;
    GameObject Goto = null;

    GameObject CanOpenEffect = null;

    UISprite itemIcon = null;
    UILabel itemDicStr = null;
    UILabel itemMoneyNum = null;
    UILabel itemLabelText = null;

    private GameObject itemRoot01;

    /// <summary>
    /// Goal ID from the last Init; the panel's SetTagStage matches rows on it.
    /// </summary>
    public int Index = 0;
    private int nStage = 0;

    private Tab_ShenQiRenZhuType vCurTab;
    /// <summary>
    /// Computed once in Awake and passed to every reward cell through ChangeItem.
    /// </summary>
    private int itemBitNum = 0;

    public override void Awake()
    {
        itemBitNum = Utils.GetBitNumOfItemShowTypeList(6201);
        InitAttr();

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
    }

    /// <summary>
    /// Fixed attribute indices must match the row's widgets. The click handlers are added here once
    /// per component, and Init only updates data.
    /// </summary>
    private void InitAttr()
    {
        AttributeList allAttrList = GetAttrList();

        this.m_ItemTable = allAttrList.m_lstGameObj[0].GetComponent<UITable>();
        this.m_ItemObj = allAttrList.m_lstGameObj[2];

        this.Opened = allAttrList.m_lstGameObj[4];
        this.NoOpened = allAttrList.m_lstGameObj[5];

        this.CanOpenEffect = allAttrList.m_lstGameObj[6];

        this.itemIcon = allAttrList.m_lstSprite[0];

        this.itemDicStr = allAttrList.m_lstLabel[0];
        this.itemMoneyNum = allAttrList.m_lstLabel[1];
        this.itemLabelText = allAttrList.m_lstLabel[2];

        UIButton CanOpenBtn = allAttrList.m_lstUIButton[0];
        this.CanOpen = CanOpenBtn.gameObject;
        CanOpenBtn.onClick.Add(new EventDelegate(OnClickOpenBtn));

        UIButton GotoBtn = allAttrList.m_lstUIButton[1];
        this.Goto = GotoBtn.gameObject;
        GotoBtn.onClick.Add(new EventDelegate(OnClickGoTo));
    }

    private void SetMoneyInfoActive(bool isActive)
    {
        itemIcon.gameObject.SetActive(isActive);
        itemMoneyNum.gameObject.SetActive(isActive);
        itemLabelText.gameObject.SetActive(isActive);
    }

    public void Init(Tab_ShenQiRenZhuType vTab, int Stage)
    {
        // Money widgets stay hidden during the refill and are shown again once icon, amount and
        // count are set.
        SetMoneyInfoActive(false);

        this.vCurTab = vTab;
        this.nStage = Stage;
        this.Index = vTab.ID;
        // Goal type 2 replaces the formatted goal number with a dictionary string; for example,
        // GoalNum 5 reads entry 2003225 through GetEquipPointStr.
        string typeData = Utils.GetShenQiRenZhuTagString(this.vCurTab.GoalNum);
        if (this.vCurTab.GoalType == 2)
        {
            typeData = this.GetEquipPointStr(this.vCurTab.GoalNum);
        }

        // Called before the reward loop, which takes cells with GetChild from the same table and
        // root.
        NGUITools.HideChildren(this.m_ItemTable, this.itemRoot01);

        string iconSpriteName = GetIconSpriteName(this.vCurTab.RewaredId);
        // The count label treats the condition as met for both stage 2 and stage 1.
        string countStr = ArtifactData.CheckArtifactConditionCountLabel(Stage == 2 || Stage == 1, vTab.GoalType, vTab.GoalNum, vTab.Param);

        itemDicStr.text = StrDictionary.GetClientDictionaryString(this.vCurTab.DicStrId, typeData);
        itemIcon.spriteName = iconSpriteName;
        // Reads RewaredNumList[0], so the goal needs at least one reward amount.
        itemMoneyNum.text = Utils.GetShenQiRenZhuTagString(this.vCurTab.RewaredNumList[0]);
        itemLabelText.text = countStr;

        SetMoneyInfoActive(true);

        // Item IDs of 0 or less are skipped. Shown counts come from the same position in
        // RewaredNumList, or are 0 when ShowRewardNum is false.
        for (int j = 0; j < this.vCurTab.RewardItemIdList.Count; j++)
        {
            if (this.vCurTab.RewardItemIdList[j] > 0)
            {
                CItem cItem = new CItem
                {
                    ItemId = this.vCurTab.RewardItemIdList[j],
                    ItemCount = (this.vCurTab.ShowRewardNum ? this.vCurTab.RewaredNumList[j] : 0)
                };
                GameObject child = NGUITools.GetChild(this.m_ItemTable.gameObject, this.itemRoot01, this.m_ItemObj);
                UIItemCtrl uIItemCtrl = this.CheckAndAddComp<UIItemCtrl>(child);
                uIItemCtrl.ChangeItem(cItem, this.itemBitNum);
                uIItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            }
        }
        this.m_ItemTable.Reposition();
        this.UpdateStage();
        //UIEffect

        if (CanOpenEffect.transform.childCount <= 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_anniutishi_01_small", CanOpenEffect.gameObject, 0, "BG_FirstEffect");
        }
    }

    public void SetStage(int Stage)
    {
        this.nStage = Stage;
        this.UpdateStage();
    }

    /// <summary>
    /// Stages 1 to 3 each turn on exactly one of the four objects; at stage 3, ShowRewardNum picks
    /// NoOpened when true and Goto when false. Any other stage hides all four.
    /// </summary>
    private void UpdateStage()
    {
        this.CanOpen.SetActive(nStage == 2);
        this.Opened.SetActive(nStage == 1);
        this.NoOpened.SetActive(nStage == 3 && vCurTab.ShowRewardNum == true);
        this.Goto.SetActive(nStage == 3 && vCurTab.ShowRewardNum == false);
    }

    public string GetEquipPointStr(int nPoint)
    {
        return StrDictionary.GetClientDictionaryString(2003220 + nPoint);
    }

    /// <summary>
    /// Maps a money type ID to an icon sprite. PvpMoney and ARENA share gold_008, VITALITY and
    /// PetPoint share gold_010, and unlisted IDs keep the initial value.
    /// </summary>
    public string GetIconSpriteName(int nId)
    {
        string result = "";
        switch (nId)
        {
            case (int)MONEYTYPE.MONEYTYPE_BindMoney:
                result = "gold_001";
                break;
            case (int)MONEYTYPE.MONEYTYPE_YUANBAO:
                result = "gold_003";
                break;
            case (int)MONEYTYPE.MONEYTYPE_SENSE:
                result = "gold_005";
                break;
            case (int)MONEYTYPE.MONEYTYPE_PvpMoney:
                result = "gold_008";
                break;
            case (int)MONEYTYPE.MONEYTYPE_VITALITY:
                result = "gold_010";
                break;
            case (int)MONEYTYPE.MONEYTYPE_ARENA:
                result = "gold_008";
                break;
            case (int)MONEYTYPE.MONEYTYPE_TeamMoney:
                result = "gold_009";
                break;
            case (int)MONEYTYPE.MONEYTYPE_CardScore:
                result = "gold_012";
                break;
            case (int)MONEYTYPE.MONEYTYPE_PetPoint:
                result = "gold_010";
                break;
            case (int)MONEYTYPE.MONEYTYPE_CHIVALROUS:
                result = "gold_013";
                break;
            case (int)MONEYTYPE.MONEYTYPE_GuildMoney:
                result = "gold_007";
                break;
            case (int)MONEYTYPE.MONEYTYPE_BindYuanBao:
                result = "gold_015";
                break;
            case (int)MONEYTYPE.MONEYTYPE_RuneSpar:
                result = "gold_017";
                break;
            case (int)MONEYTYPE.MONEYTYPE_RuneExp:
                result = "gold_016";
                break;
            default:
                break;
        }
        return result;
    }

    /// <summary>
    /// Claims one goal with Type 0 and the goal ID, while the panel's open button uses Type 1 with
    /// a class ID.
    /// </summary>
    public void OnClickOpenBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);   //对话音效

        CG_ShenQiRenZhu_Ask cg_ASK = new CG_ShenQiRenZhu_Ask();
        cg_ASK.Type = 0;
        cg_ASK.Index = vCurTab.ID;
        NetworkSystem.Instance.SendMessage(cg_ASK);
    }

    /// <summary>
    /// Returns at once when Utils.IsInOtherWorld(true) is true. Otherwise it caches goal ID * 10 +
    /// 1 before opening anything, and the panel's Awake divides its cached UI value by 10 to get
    /// this goal ID back. Goal types 5 and 6 open the same screen, and 8 and 10 open
    /// TrainingFactoryPanel and add cache value 6 or 8 once it is shown. Unlisted types open
    /// nothing, but the cache entry stays.
    /// </summary>
    public void OnClickGoTo()
    {
        if (Utils.IsInOtherWorld(true))
        {
            return;
        }
        UIManager.AddCacheUIInfo(vCurTab.ID * 10 + 1);
        switch (vCurTab.GoalType)
        {
            case 5:
                {
                    UIManager.ShowUI(UIInfo.RoleNianSe);
                    break;
                }
            case 6:
                {
                    UIManager.ShowUI(UIInfo.RoleNianSe);
                    break;
                }
            case 7:
                {
                    ShopHelper.OpenShopBuyItemById(110010043);
                    break;
                }
            case 8:
                {
                    UIManager.ShowUI(UIInfo.TrainingFactoryPanel, delegate (bool bSync, object[] vParam)
                    {
                        UIManager.AddCacheUIInfo(6);
                    });
                    break;
                }
            case 9:
                {
                    UIManager.AddCacheUIInfoToUI(UIInfo.GetItem, 1);
                    UIManager.ShowUI(UIInfo.GetItem, delegate (bool bSync, object[] vParam)
                    {
                        CEventManager.Instance.FireEvent(EEventType.Event_OnDiamondTabSelect, 1);
                    });
                    break;
                }
            case 10:
                {
                    UIManager.ShowUI(UIInfo.TrainingFactoryPanel, delegate (bool bSync, object[] vParam)
                    {
                        UIManager.AddCacheUIInfo(8);
                    });
                    break;
                }
            default:
                break;
        }
    }
}
