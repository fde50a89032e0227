/*
 * Shows one daily mission row of the lucky roll activity. OnInitData takes a
 * Tab_LuckyRollDailyMissions row, shows its reward item and count, then fills the progress label
 * and the button state from LuckyRollNewData. The same two refresh steps run again whenever
 * Event_ActivityAllPeopleUpdate fires, so the row follows progress changes without being rebuilt.
 * The claim button sends a request carrying the mission ID. The go-to button opens the configured
 * UI when its function is unlocked.
 */
using Games.Item;
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

internal class LuckyRollActivityInfo : ComponentBase
{
    private UIItemCtrl m_ItemCtrl;
    private GameObject m_GetBtn;
    private GameObject m_GoToBtn;
    private GameObject m_AlreadySpr;
    private UILabel m_Label;
    private UILabel m_CountLabel;

    /// <summary>
    /// Display bit number passed to UIItemCtrl.ChangeItem; it is computed once in Awake.
    /// </summary>
    private int m_BitNum;

    /// <summary>
    /// Row assigned by OnInitData; every refresh step and click handler returns early while it is
    /// null.
    /// </summary>
    private Tab_LuckyRollDailyMissions m_Config;
    private LuckyRollNewData LuckyRollNewData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.LuckyRollNewData;
        }
    }
    public override void Awake()
    {
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(7601);

        // Slot order in the attribute list is fixed: object 0 is the item slot and object 1 the
        // claimed marker, labels 0 and 1 are the text and the count, and buttons 0 and 1 are claim
        // and go-to.
        AttributeList attrList = GetAttrList();
        List<GameObject> gameObjects = attrList.m_lstGameObj;
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(gameObjects[0]);
        m_AlreadySpr = gameObjects[1];

        List<UILabel> labels = attrList.m_lstLabel;
        m_Label = labels[0];
        m_CountLabel = labels[1];

        List<UIButton> buttons = attrList.m_lstUIButton;
        m_GetBtn = buttons[0].gameObject;
        m_GoToBtn = buttons[1].gameObject;

        buttons[0].onClick.Add(new EventDelegate(OnGetAwardBtnClick));
        buttons[1].onClick.Add(new EventDelegate(OnGoToBtnClick));

        // Registers the update listener from Awake as well; OnDestroy removes it again through
        // OnDisable.
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, UpdateDataByMessage);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ActivityAllPeopleUpdate, UpdateDataByMessage);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public void OnInitData(Tab_LuckyRollDailyMissions vTab)
    {
        if (vTab == null)
        {
            return;
        }
        m_Config = vTab;
        m_CountLabel.text = "x" + vTab.RewardCount.ToString();

        CItem showItem = new CItem();
        showItem.ItemId = vTab.RewardItem;
        showItem.ItemCount = vTab.RewardCount;
        m_ItemCtrl.ChangeItem(showItem, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();

        // Both refreshes need m_Config, so they can run only after it has been assigned above.
        UpdateMissionCount();
        UpdateButtonState();
    }

    private void UpdateMissionCount()
    {
        if (m_Config == null)
        {
            return;
        }
        // The first color marks a met target and is swapped for the second when progress is below
        // TypeParam; [-] closes the color in the label markup.
        string colorStr = "[34BA45]";
        switch (m_Config.LogicType)
        {
            // Type 23 compares daily activity and type 24 compares daily consumption; with
            // TypeParam 100 and progress 80, the 80 is shown in the second color.
            case 23:
                int dailyVitatlyCount = LuckyRollNewData.GetDailyActivityVitatly();
                if (dailyVitatlyCount < m_Config.TypeParam)
                {
                    colorStr = "[F93F4C]";
                }

                m_Label.text = StrDictionary.GetClientDictionaryString(m_Config.StrId, colorStr + dailyVitatlyCount.ToString() + "[-]");
                break;

            case 24:
                int dailyConsumption = LuckyRollNewData.GetDailyConsume();
                if (dailyConsumption < m_Config.TypeParam)
                {
                    colorStr = "[F93F4C]";
                }
                m_Label.text = StrDictionary.GetClientDictionaryString(m_Config.StrId, colorStr + dailyConsumption.ToString() + "[-]");
                break;

            // Other types show the dictionary text without a progress argument, including type 22,
            // which GetDailyMissionStage does count.
            default:
                m_Label.text = StrDictionary.GetClientDictionaryString(m_Config.StrId);
                break;
        }
    }

    private void UpdateButtonState()
    {
        if (m_Config == null)
        {
            return;
        }
        // Stage 0, 1 or 2 shows exactly one of the go-to button, the claim button and the claimed
        // marker; any other value hides all three.
        int stage = LuckyRollNewData.GetDailyMissionStage(m_Config.ID);
        m_GetBtn.SetActive(stage == 1);
        m_GoToBtn.SetActive(stage == 0);
        m_AlreadySpr.SetActive(stage == 2);
    }

    private void UpdateDataByMessage()
    {
        UpdateMissionCount();
        UpdateButtonState();
    }

    private void OnGetAwardBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        if (m_Config == null)
        {
            return;
        }
        // The server identifies the claimed daily mission by the ID sent in BuyNum; this row
        // redraws only when the update event arrives.
        CG_TimeLimitActivity_Ask cmdAskInfor = new CG_TimeLimitActivity_Ask();
        cmdAskInfor.TimeLimitActivityId = 26;
        cmdAskInfor.ReqType = 4;
        cmdAskInfor.BuyNum = m_Config.ID;
        NetworkSystem.Instance.SendMessage(cmdAskInfor);
    }

    private void OnGoToBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1.0f);
        if (m_Config == null)
        {
            return;
        }
        // A FunctionId of -1 skips the unlock check; otherwise that function's bit in FunctionOpen
        // must be set, or tip 3339 is shown instead.
        if (m_Config.FunctionId == -1 || (m_Config.FunctionId != -1 && BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, m_Config.FunctionId)))
        {
            if (m_Config.UIInfoId == -1)
            {
                return;
            }

            // Mission ID 1 does nothing while Utils.IsInOtherWorld(true, 0) is true.
            if (m_Config.ID == 1 && Utils.IsInOtherWorld(true, 0))
            {
                return;
            }

            // The callback reads m_Config when it runs, so it uses whichever row is assigned at
            // that moment; a Param of -1 adds no cached UI.
            UIManager.ShowUI(m_Config.UIInfoId, delegate(bool bSync, object[] vParam)
            {
                if (m_Config.Param != -1)
                {
                    UIManager.AddCacheUIInfo(m_Config.Param);
                }
            });
            // UI 651 is the same id that the tip panel's close button closes.
            UIManager.CloseUI(651);
        }
        else
        {
            MessageTipManager.ShowTips(3339);
        }
    }
}
