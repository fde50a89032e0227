/*
 * Drives the experience copy-scene screen, which has four panels: encourage, potion, end results
 * and guard. The int type sent through Event_OpenExpCSUI picks which panel is shown and filled.
 * Awake binds the prefab's attribute lists to fields and wires the buttons, then OnEnable
 * subscribes to five events and refreshes the encourage label. Panels are filled from the player
 * data pool, mission data and data tables, and most button handlers send CG_ExpEncourage_Ask or
 * CG_ExpShouHu_Ask messages instead of changing local state. Update runs the end-panel countdown
 * and keeps the guard panel's exp-lost labels in step with a mission flag. The guard item picked
 * when panel type 5 opens is stored in m_BestShouHuItemId and read again by OnClickOpShouHu0Btn.
 */
using Games.Item;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

/// <summary>
/// Every GameObject and label field is bound once in SetAttributes. Handlers and Update assume that
/// binding has already run.
/// </summary>
public class ExpCSUI : ComponentBase
{
    /// <summary>
    /// m_Encourage, m_Potion, m_End and m_ShouHu are the four top-level panels. Each OpenExpCSUI
    /// branch, and InitExpPotionUI, activates one of them and hides the other three.
    /// </summary>
    private GameObject m_Encourage;
    private GameObject m_Potion;
    private GameObject m_End;
    /// <summary>
    /// m_CoinOne and m_CoinTwo are mutually exclusive selection markers, and whichever is active
    /// sets the Type that OnClickOkBtn sends. m_CoinThree is a separate toggle mirrored into a
    /// player preference.
    /// </summary>
    private GameObject m_CoinOne;
    private GameObject m_CoinTwo;
    private GameObject m_CoinThree;
    /// <summary>
    /// Written only by UpdateExpEncourage, from the sum of two mission counters.
    /// </summary>
    private UILabel m_LabInjuryValue;
    private UILabel m_ExpPotionTitle;
    /// <summary>
    /// Template cloned once per row into both potion grids, then configured through an
    /// ExpPotionUnit component.
    /// </summary>
    private GameObject m_PrefExpPotionUnit;
    private UIGrid m_ExpPotionGrid;
    /// <summary>
    /// Awake creates an empty child node here when the field is null.
    /// </summary>
    private GameObject itemRoot01;
    private UIGrid m_HuaShenExpPotionGrid;
    private UISprite m_ExpPotionBg;
    private UILabel m_Time;
    private UILabel m_Kill;
    private UILabel m_Exp;
    /// <summary>
    /// Rewritten by Update with the whole seconds left until m_EndTime.
    /// </summary>
    private UILabel m_TimeCounter;
    /// <summary>
    /// Set when the end panel opens, as the current server time plus the table's wait time. Update
    /// counts down against it.
    /// </summary>
    private DateTime m_EndTime;
    private GameObject m_BestRecord;
    private UILabel m_BestRecordLabel;
    private GameObject m_BestRecordEffectPos;
    private GameObject m_WinEffectPos;
    private GameObject m_ShouHu;
    private GameObject m_ShouHuNone;
    private UILabel m_ShouHuNoneTitle;
    private UILabel m_ShouHuNoneRate;
    private UILabel m_ShouHuNoneExpLost;
    private UILabel m_ShouHuNoneBottom;
    private GameObject m_ShouHu1;
    private Transform m_ShouHu1Tr;
    private GameObject m_ShouHu2;
    private Transform m_ShouHu2Tr;
    private GameObject m_ShouHuExist;
    private UILabel m_ShouHuExistTitle;
    private UILabel m_ShouHuExistExpLost;
    private UILabel m_ShouHuExistBottom;
    private GameObject m_ShouHu0;
    private Transform m_ShouHu0Tr;
    private GameObject m_ShouHuCloseBtn;
    private GameObject m_ShouHuBtn1;
    private GameObject m_ShouHuBtn2;
    private GameObject m_EncourageOKBtn;
    private GameObject m_EncourageCancleBtn;
    private GameObject m_EncourageCoinOneBtn;
    private GameObject m_EncourageCoinTwoBtn;
    private GameObject m_EncourageCoinThreeBtn;
    private GameObject m_EncourageCloseBtn;
    private GameObject m_PotionCloseBtn;
    /// <summary>
    /// Rows in the main potion grid follow this array's order. Index 2 is also checked on its own
    /// before the loop in UpdateExpPotionUI, so reordering the array changes which item that check
    /// covers.
    /// </summary>
    private int[] m_ExpPitionItemIdArray = new int[]
{
    102300003,
    102300002,
    102300001,
    102300000
};

    /// <summary>
    /// Scanned in order by UpdateHuaShenExpPotionUI. The entry 103500021 always yields a row,
    /// either owned or as a shop row.
    /// </summary>
    private int[] m_HuaShenExpPitionItemIdArray = new int[]
    {
    103500026,
    103500025,
    103500024,
    103500023,
    103500022,
    103500021
    };

    /// <summary>
    /// Only index 0 is read. It is passed as the shop entry for every unowned main-grid row.
    /// </summary>
    private int[] m_ExpPitionShopItemIdArray = new int[]
    {
    6000001
    };

    /// <summary>
    /// Only index 0 is read, as the shop entry for unowned rows in the second grid.
    /// </summary>
    private int[] m_HuaShenExpPitionShopItemIdArray = new int[]
    {
    6000022
    };

    /// <summary>
    /// Set by the type 5 scan, where 0 means no unexpired guard item was found. OnClickOpShouHu0Btn
    /// looks up this id in the backpack.
    /// </summary>
    private int m_BestShouHuItemId;
    /// <summary>
    /// Rate of m_BestShouHuItemId from ExpCopySceneStageUILogic.GetShouHuExpRate, used to compare
    /// candidates and shown in DescLabel.
    /// </summary>
    private int m_BestShouHuRate;
    /// <summary>
    /// These two names are also effect group names. OnDisable removes the groups by the same
    /// strings written as literals, so a rename here must be made there too.
    /// </summary>
    private const string BestRecordEffectName = "BG_UI_jingyanjiesuan_01";
    private const string WinEffectName = "BG_ui_fuben_shengli_01";
    /// <summary>
    /// Guard item ids searched in the backpack when panel type 5 opens. The order only matters for
    /// ties, because a later item must have a strictly higher rate to replace an earlier one.
    /// </summary>
    private int[] m_ExpShouHuItemIdArray = new int[]
{
    110010043,
    110010053
};

    /// <summary>
    /// Index 0 feeds the m_ShouHu1 offer and OnClickOpShouHu1Btn, and index 1 feeds m_ShouHu2 and
    /// OnClickOpShouHu2Btn. Both handlers send these shop ids in the ItemGuid field.
    /// </summary>
    private int[] m_ExpShouHuShopItemIdArray = new int[]
{
    1000014,
    6000008
};

    private float m_ClickEncourageBtnTime;
    /// <summary>
    /// Computed once in Awake and passed to every UIItemCtrl.ChangeItem call.
    /// </summary>
    private int m_BitNum;
    /// <summary>
    /// bSet1 and bSet2 are latches for Update. bSet1 means the "0" text was written while the flag
    /// was set, and bSet2 means the ExpLost text was written while it was clear. Each branch clears
    /// the other latch, so every flag change causes exactly one rewrite.
    /// </summary>
    private bool bSet1;
    private bool bSet2;
    /// <summary>
    /// Starts at -1, which timeSpan.Seconds never equals while time remains. This forces the first
    /// countdown write.
    /// </summary>
    private int nTime1 = -1;

    /// <summary>
    /// Binds by fixed positions in the prefab's AttributeList. Index 29 (m_CoinThree) sits between
    /// others, and the label, sprite and button come from separate lists, so any reordering of the
    /// prefab lists silently misbinds fields.
    /// </summary>
    private void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        this.m_Encourage = attrList.m_lstGameObj[0];
        this.m_Potion = attrList.m_lstGameObj[1];
        this.m_End = attrList.m_lstGameObj[2];
        this.m_CoinOne = attrList.m_lstGameObj[3];
        this.m_CoinTwo = attrList.m_lstGameObj[4];
        this.m_ExpPotionTitle = attrList.m_lstGameObj[5].GetComponent<UILabel>();
        this.m_PrefExpPotionUnit = attrList.m_lstGameObj[6];
        this.m_ExpPotionGrid = attrList.m_lstGameObj[7].GetComponent<UIGrid>();
        this.m_Time = attrList.m_lstGameObj[8].GetComponent<UILabel>();
        this.m_Kill = attrList.m_lstGameObj[9].GetComponent<UILabel>();
        this.m_Exp = attrList.m_lstGameObj[10].GetComponent<UILabel>();
        this.m_TimeCounter = attrList.m_lstGameObj[11].GetComponent<UILabel>();
        this.m_BestRecord = attrList.m_lstGameObj[12];
        this.m_BestRecordLabel = attrList.m_lstGameObj[13].GetComponent<UILabel>();
        this.m_BestRecordEffectPos = attrList.m_lstGameObj[14];
        this.m_WinEffectPos = attrList.m_lstGameObj[15];
        this.m_ShouHu = attrList.m_lstGameObj[16];
        this.m_ShouHuNone = attrList.m_lstGameObj[17];
        this.m_ShouHuNoneTitle = attrList.m_lstGameObj[18].GetComponent<UILabel>();
        this.m_ShouHuNoneRate = attrList.m_lstGameObj[19].GetComponent<UILabel>();
        this.m_ShouHuNoneExpLost = attrList.m_lstGameObj[20].GetComponent<UILabel>();
        this.m_ShouHuNoneBottom = attrList.m_lstGameObj[21].GetComponent<UILabel>();
        this.m_ShouHu1 = attrList.m_lstGameObj[22];
        // Transforms are cached because OpenExpCSUI looks up named children (SquareItemBig,
        // NameLabel, CoinIcon, CoinLabel, DescLabel) under them.
        this.m_ShouHu1Tr = this.m_ShouHu1.transform;
        this.m_ShouHu2 = attrList.m_lstGameObj[23];
        this.m_ShouHu2Tr = this.m_ShouHu2.transform;
        this.m_ShouHuExist = attrList.m_lstGameObj[24];
        this.m_ShouHuExistTitle = attrList.m_lstGameObj[25].GetComponent<UILabel>();
        this.m_ShouHuExistExpLost = attrList.m_lstGameObj[26].GetComponent<UILabel>();
        this.m_ShouHuExistBottom = attrList.m_lstGameObj[27].GetComponent<UILabel>();
        this.m_ShouHu0 = attrList.m_lstGameObj[28];
        this.m_ShouHu0Tr = this.m_ShouHu0.transform;
        this.m_CoinThree = attrList.m_lstGameObj[29];
        this.m_LabInjuryValue = attrList.m_lstLabel[0];
        this.m_ShouHuCloseBtn = attrList.m_lstGameObj[30];
        // The guard close button goes through CloseExpSubUI, which ends in OnClickCloseBtn, the
        // same target as the encourage and potion close buttons below.
        this.m_ShouHuCloseBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.CloseExpSubUI)));
        this.m_ShouHuBtn1 = attrList.m_lstGameObj[31];
        this.m_ShouHuBtn1.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickOpShouHu1Btn)));
        this.m_ShouHuBtn2 = attrList.m_lstGameObj[32];
        this.m_ShouHuBtn2.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickOpShouHu2Btn)));
        this.m_EncourageOKBtn = attrList.m_lstGameObj[33];
        this.m_EncourageOKBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickOkBtn)));
        this.m_EncourageCancleBtn = attrList.m_lstGameObj[34];
        this.m_EncourageCancleBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickCancelBtn)));
        this.m_EncourageCoinOneBtn = attrList.m_lstGameObj[35];
        this.m_EncourageCoinOneBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickCoinOneBtn)));
        this.m_EncourageCoinTwoBtn = attrList.m_lstGameObj[36];
        this.m_EncourageCoinTwoBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickCoinTwoBtn)));
        this.m_EncourageCoinThreeBtn = attrList.m_lstGameObj[37];
        this.m_EncourageCoinThreeBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickCoinThreeBtn)));
        this.m_EncourageCloseBtn = attrList.m_lstGameObj[38];
        this.m_EncourageCloseBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickCloseBtn)));
        this.m_PotionCloseBtn = attrList.m_lstGameObj[39];
        this.m_PotionCloseBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickCloseBtn)));
        this.m_HuaShenExpPotionGrid = attrList.m_lstGameObj[40].GetComponent<UIGrid>();
        this.m_ExpPotionBg = attrList.m_lstSprite[0];
        // The guard "use" button is the first entry of the UIButton list, not part of
        // m_lstGameObj, and it is not stored in a field.
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OnClickOpShouHu0Btn)));
    }

    /// <summary>
    /// The order is required: fields must be bound before OnEnable, because OnEnable calls
    /// UpdateExpEncourage, which writes m_LabInjuryValue.
    /// </summary>
    public override void Awake()
    {
        this.SetAttributes();
        this.m_BitNum = Utils.GetBitNumOfItemShowTypeList(4101);
        if (this.itemRoot01 == null)
        {
            this.itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);
        }
        // Called directly, so the five event handlers are registered and the encourage label is
        // filled during Awake.
        this.OnEnable();
        this.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Each registration passes a new delegate over the same method. OnDestroy unregisters with
    /// equally built delegates, and C# delegates compare equal by target and method.
    /// </summary>
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_OpenExpCSUI, new Action<int>(this.OpenExpCSUI));
        CEventManager.Instance.RegisterEvent<long, int>(EEventType.Event_ShowBestRecord, new Action<long, int>(this.ShowBestRecord));
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SwitchEncourageType, new Action<int>(this.SwitchEncourageType));
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseExpSubUI, new Action(this.CloseExpSubUI));
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateExpEncourage, new Action(this.UpdateExpEncourage));
        this.UpdateExpEncourage();
    }

    /// <summary>
    /// Stops both UI effects created by OpenExpCSUI type 0 and ShowBestRecord. OnDestroy also runs
    /// this before unregistering events.
    /// </summary>
    public override void OnDisable()
    {
        EffectManager.Instance.RemoveByGroupName("BG_UI_jingyanjiesuan_01");
        EffectManager.Instance.RemoveByGroupName("BG_ui_fuben_shengli_01");
    }

    public override void OnDestroy()
    {
        this.OnDisable();
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_OpenExpCSUI, new Action<int>(this.OpenExpCSUI));
        CEventManager.Instance.UnRegisterEvent<long, int>(EEventType.Event_ShowBestRecord, new Action<long, int>(this.ShowBestRecord));
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SwitchEncourageType, new Action<int>(this.SwitchEncourageType));
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseExpSubUI, new Action(this.CloseExpSubUI));
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateExpEncourage, new Action(this.UpdateExpEncourage));
    }

    /// <summary>
    /// Holds two independent parts, the end-panel countdown and the guard-panel exp-lost text. Each
    /// runs only while its panel is active.
    /// </summary>
    public override void Update()
    {
        if (this.m_End.activeSelf)
        {
            // Both times come from ServerTimeHelper, so the countdown follows server time and not
            // the local clock.
            TimeSpan timeSpan = this.m_EndTime - ServerTimeHelper.GetCurDateTime();
            // The screen closes once the truncated remaining seconds reach zero or less. The
            // label is rewritten only when timeSpan.Seconds changes, so the dictionary lookup
            // happens at most about once per second.
            if ((int)timeSpan.TotalSeconds <= 0)
            {
                UIManager.CloseUI(241, true, false, null);
            }
            else if (this.nTime1 != timeSpan.Seconds)
            {
                this.nTime1 = timeSpan.Seconds;
                this.m_TimeCounter.text = StrDictionary.GetClientDictionaryString(50403, new object[]
                {
                    (int)timeSpan.TotalSeconds
                });
            }
        }
        // The exp-lost text shows "0" while the EMF_ExpCSExpLost flag is set. Otherwise it shows
        // ExpCSData.ExpLost formatted by Utils.GetExpString.
        if (this.m_ShouHu.activeSelf)
        {
            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_ExpCSExpLost))
            {
                this.bSet2 = false;
                if (!this.bSet1)
                {
                    this.bSet1 = true;
                    this.m_ShouHuNoneExpLost.text = StrDictionary.GetClientDictionaryString(50037, new object[]
                    {
                        "0"
                    });
                    this.m_ShouHuExistExpLost.text = StrDictionary.GetClientDictionaryString(50037, new object[]
                    {
                        "0"
                    });
                    return;
                }
            }
            else
            {
                // Clearing bSet1 here means that when the flag turns on again, the "0" text is
                // written once more.
                this.bSet1 = false;
                if (!this.bSet2)
                {
                    this.bSet2 = true;
                    this.m_ShouHuNoneExpLost.text = StrDictionary.GetClientDictionaryString(50037, new object[]
                    {
                        Utils.GetExpString(GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost)
                    });
                    this.m_ShouHuExistExpLost.text = StrDictionary.GetClientDictionaryString(50037, new object[]
                    {
                        Utils.GetExpString(GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost)
                    });
                }
            }
        }
    }

    /// <summary>
    /// Handles types 3, 4, 0 and 5. Any other value leaves every panel as it was. The checks are
    /// separate ifs, but one value can match only one of them.
    /// </summary>
    public void OpenExpCSUI(int type)
    {
        if (type == 3)
        {
            this.m_Encourage.SetActive(true);
            this.m_Potion.SetActive(false);
            this.m_End.SetActive(false);
            this.m_ShouHu.SetActive(false);
            // The default marker depends on the sum of the two encouragement counters. For
            // example, 3 + 2 = 5 reaches the threshold and preselects coin two, while 2 + 2 = 4
            // preselects coin one.
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BindMoneyEncouragement) + GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoEncouragement) >= 5)
            {
                this.m_CoinOne.SetActive(false);
                this.m_CoinTwo.SetActive(true);
            }
            else
            {
                this.m_CoinOne.SetActive(true);
                this.m_CoinTwo.SetActive(false);
            }
            // Scenes 131 to 134 keep their own auto-encourage preference. OnClickCoinThreeBtn uses
            // the same scene test to decide which preference to write.
            if (GameManager.gameManager.RunningScene == 131 || GameManager.gameManager.RunningScene == 132 || GameManager.gameManager.RunningScene == 133 || GameManager.gameManager.RunningScene == 134)
            {
                this.m_CoinThree.SetActive(PlayerPreferenceData.AutoEncouragePeaceMiJing);
            }
            else
            {
                this.m_CoinThree.SetActive(PlayerPreferenceData.AutoEncourage);
            }
        }
        if (type == 4)
        {
            this.InitExpPotionUI();
        }
        if (type == 0)
        {
            this.m_Encourage.SetActive(false);
            this.m_Potion.SetActive(false);
            this.m_ShouHu.SetActive(false);
            this.m_End.SetActive(true);
            // The end panel shows the kill count, formatted experience, logic time and a
            // countdown, then plays the win effect and a sound.
            ExpCSData expCSData = GameManager.gameManager.PlayerDataPool.ExpCSData;
            this.m_Kill.text = expCSData.MonsterKillNum.ToString();
            int tenThousand = 10000;
            int hundredMillion = 100000000;
            long trillion = 1000000000000L;
            StringBuilder stringBuilder = MyStrBuilder.Get();
            // Experience is shown in three compact bands (10,000, 100,000,000 and
            // 1,000,000,000,000), each with two truncated decimals and a dictionary suffix. For
            // example, 123,456 becomes "12" + "." + "34" + suffix. The fraction is
            // zero-padded to two digits, so 100,500 shows as "10.05".
            if (expCSData.Exp < tenThousand)
            {
                stringBuilder.Append(expCSData.Exp);
            }
            else if (expCSData.Exp < hundredMillion)
            {
                stringBuilder.Append(expCSData.Exp / tenThousand);
                stringBuilder.Append(".");
                stringBuilder.Append((expCSData.Exp % tenThousand / (tenThousand / 100)).ToString("D2"));
                stringBuilder.Append(StrDictionary.GetClientDictionaryString(1662033, new object[0]));
            }
            else if (expCSData.Exp < trillion)
            {
                // Example for this band: 250,000,000 gives 250,000,000 / 100,000,000 = 2 and
                // 50,000,000 / 1,000,000 = 50, so the text is "2.50" plus the suffix.
                stringBuilder.Append(expCSData.Exp / hundredMillion);
                stringBuilder.Append(".");
                stringBuilder.Append((expCSData.Exp % hundredMillion / (hundredMillion / 100)).ToString("D2"));
                stringBuilder.Append(StrDictionary.GetClientDictionaryString(2030115, new object[0]));
            }
            else
            {
                // Example for the top band: 3,070,000,000,000 gives 3 and 7 padded to "07", so the
                // text is "3.07" plus the suffix.
                stringBuilder.Append(expCSData.Exp / trillion);
                stringBuilder.Append(".");
                stringBuilder.Append((expCSData.Exp % trillion / (trillion / 100L)).ToString("D2"));
                stringBuilder.Append(StrDictionary.GetClientDictionaryString(2030116, new object[0]));
            }
            string expText = stringBuilder.ToString();
            // The builder goes back to the pool only after ToString, so the builder must not be
            // used after this call.
            MyStrBuilder.Recycle(stringBuilder);
            this.m_Exp.text = expText;
            // If row 702 is absent, the time label and m_EndTime keep their previous values. On a
            // first open, m_EndTime is still the DateTime default, so the remaining time in Update
            // is negative and the screen closes when Update next runs.
            Tab_CopySceneLimit dataById = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(702);
            if (dataById != null)
            {
                // LogicTime is in milliseconds. For example, 125,000 gives 125 seconds, shown as
                // "2" + Minute + "5" + Second.
                this.m_Time.text = (dataById.LogicTime / 1000 / 60).ToString() + Utils.Minute + (dataById.LogicTime / 1000 % 60).ToString() + Utils.Second;
                // Integer division drops any fraction of a second from WaitEndTime before it is
                // added.
                this.m_EndTime = ServerTimeHelper.GetCurDateTime().AddSeconds((double)(dataById.WaitEndTime / 1000));
            }
            StringBuilder stringBuilder2 = MyStrBuilder.Get();
            stringBuilder2.Append("UIEffect/");
            stringBuilder2.Append("BG_ui_fuben_shengli_01");
            string effectPath = stringBuilder2.ToString();
            MyStrBuilder.Recycle(stringBuilder2);
            // The group name passed here is the one OnDisable removes.
            EffectManager.Instance.CreateEffect(effectPath, this.m_WinEffectPos, 0, "BG_ui_fuben_shengli_01", -1, null, false);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22029, 1f);
        }
        if (type == 5)
        {
            this.m_Encourage.SetActive(false);
            this.m_Potion.SetActive(false);
            this.m_End.SetActive(false);
            this.m_ShouHu.SetActive(true);
            CItemContainer backPack = GameManager.gameManager.PlayerDataPool.BackPack;
            this.m_BestShouHuItemId = 0;
            this.m_BestShouHuRate = 0;
            // Every guard id is compared against every backpack slot. A slot counts only if it is
            // non-null, has that id, and its ActiveTime is not earlier than the current server
            // time.
            for (int i = 0; i < this.m_ExpShouHuItemIdArray.Length; i++)
            {
                for (int j = 0; j < backPack.GetItemCount(); j++)
                {
                    CItem cItem = backPack.ItemList[j];
                    if (cItem != null && cItem.ItemId == this.m_ExpShouHuItemIdArray[i] && cItem.ActiveTime >= ServerTimeHelper.CurServerTime)
                    {
                        // m_BestShouHuItemId is reset before the scan, so each opening chooses
                        // afresh. The value 0 stands for "none found".
                        if (this.m_BestShouHuItemId == 0)
                        {
                            this.m_BestShouHuItemId = cItem.ItemId;
                            this.m_BestShouHuRate = ExpCopySceneStageUILogic.GetShouHuExpRate(this.m_BestShouHuItemId);
                        }
                        else
                        {
                            int shouHuExpRate = ExpCopySceneStageUILogic.GetShouHuExpRate(cItem.ItemId);
                            if (shouHuExpRate > this.m_BestShouHuRate)
                            {
                                this.m_BestShouHuItemId = cItem.ItemId;
                                this.m_BestShouHuRate = shouHuExpRate;
                            }
                        }
                    }
                }
            }
            // With no usable guard item, the panel offers the two shop entries and returns early,
            // so the "exist" layout below is never touched.
            if (this.m_BestShouHuItemId == 0)
            {
                this.m_ShouHuNone.SetActive(true);
                this.m_ShouHuExist.SetActive(false);
                // The rate label below uses this shop entry's ItemID even when its Tab_CommonItem
                // row is missing, but it is skipped when the shop row itself is missing.
                Tab_ShopItem dataById2 = DataInstance<Tab_ShopItem>.Instance.GetDataById(this.m_ExpShouHuShopItemIdArray[0]);
                if (dataById2 != null)
                {
                    Tab_CommonItem dataById3 = DataInstance<Tab_CommonItem>.Instance.GetDataById(dataById2.ItemID);
                    if (dataById3 != null)
                    {
                        this.m_ShouHu1.SetActive(true);
                        // A bare CItem carrying only the id, built just to drive the icon. It is
                        // not a backpack item.
                        CItem cItem2 = new CItem();
                        cItem2.ItemId = dataById3.Id;
                        GameObject gameObject = this.m_ShouHu1Tr.Find("SquareItemBig").gameObject;
                        this.CheckAndAddComp<UIItemCtrl>(gameObject, true, null).ChangeItem(cItem2, this.m_BitNum);
                        this.CheckAndAddComp<UIItemCtrl>(gameObject, true, null).SetBtnOnClickNoneBtnAndNoneGetPath();
                        UILabel component = this.m_ShouHu1Tr.Find("NameLabel").GetComponent<UILabel>();
                        component.text = dataById3.Name;
                        component.color = Utils.GetColorByString(null, true, cItem2.GetQuality());
                        this.m_ShouHu1Tr.Find("CoinIcon").GetComponent<UISprite>().spriteName = Utils.GetMoneyIcon((MONEYTYPE)dataById2.GoldType);
                        this.m_ShouHu1Tr.Find("CoinLabel").GetComponent<UILabel>().text = dataById2.PayGold.ToString();
                    }
                    this.m_ShouHuNoneRate.text = StrDictionary.GetClientDictionaryString(50036, new object[]
                    {
                        ExpCopySceneStageUILogic.GetShouHuExpRate(dataById2.ItemID).ToString() + "%"
                    });
                }
                Tab_ShopItem dataById4 = DataInstance<Tab_ShopItem>.Instance.GetDataById(this.m_ExpShouHuShopItemIdArray[1]);
                if (dataById4 != null)
                {
                    Tab_CommonItem dataById5 = DataInstance<Tab_CommonItem>.Instance.GetDataById(dataById4.ItemID);
                    if (dataById5 != null)
                    {
                        this.m_ShouHu2.SetActive(true);
                        CItem cItem3 = new CItem();
                        cItem3.ItemId = dataById5.Id;
                        // Only the second offer's display item is marked bound, so its icon can
                        // differ from the first.
                        cItem3.BindFlag = true;
                        this.CheckAndAddComp<UIItemCtrl>(this.m_ShouHu2Tr.Find("SquareItemBig").gameObject, true, null).ChangeItem(cItem3, this.m_BitNum);
                        this.CheckAndAddComp<UIItemCtrl>(this.m_ShouHu2Tr.Find("SquareItemBig").gameObject, true, null).SetBtnOnClickNoneBtnAndNoneGetPath();
                        this.m_ShouHu2Tr.Find("NameLabel").GetComponent<UILabel>().text = dataById5.Name;
                        this.m_ShouHu2Tr.Find("NameLabel").GetComponent<UILabel>().color = Utils.GetColorByString(null, true, cItem3.GetQuality());
                        this.m_ShouHu2Tr.Find("CoinIcon").GetComponent<UISprite>().spriteName = Utils.GetMoneyIcon((MONEYTYPE)dataById4.GoldType);
                        this.m_ShouHu2Tr.Find("CoinLabel").GetComponent<UILabel>().text = dataById4.PayGold.ToString();
                    }
                }
                this.m_ShouHuNoneTitle.text = StrDictionary.GetClientDictionaryString(50035, new object[0]);
                if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_ExpCSExpLost))
                {
                    this.m_ShouHuNoneExpLost.text = StrDictionary.GetClientDictionaryString(50037, new object[]
                    {
                        "0"
                    });
                }
                else
                {
                    this.m_ShouHuNoneExpLost.text = StrDictionary.GetClientDictionaryString(50037, new object[]
                    {
                        Utils.GetExpString(GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost)
                    });
                }
                this.m_ShouHuNoneBottom.text = StrDictionary.GetClientDictionaryString(50038, new object[0]);
                return;
            }
            // The owned-guard layout shows the chosen item and its rate. The use button
            // (OnClickOpShouHu0Btn) later finds that item again by id.
            this.m_ShouHuNone.SetActive(false);
            this.m_ShouHuExist.SetActive(true);
            Tab_CommonItem dataById6 = DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_BestShouHuItemId);
            if (dataById6 != null)
            {
                this.m_ShouHu0.SetActive(true);
                CItem cItem4 = new CItem();
                cItem4.ItemId = dataById6.Id;
                this.CheckAndAddComp<UIItemCtrl>(this.m_ShouHu0Tr.Find("SquareItemBig").gameObject, true, null).ChangeItem(cItem4, this.m_BitNum);
                // The rate is passed as an int argument to the dictionary string, unlike the shop
                // offer above, which appends "%" itself.
                this.m_ShouHu0Tr.Find("DescLabel").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(2030114, new object[]
                {
                    this.m_BestShouHuRate
                });
            }
            this.m_ShouHuExistTitle.text = StrDictionary.GetClientDictionaryString(50039, new object[0]);
            if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_ExpCSExpLost))
            {
                this.m_ShouHuExistExpLost.text = StrDictionary.GetClientDictionaryString(50037, new object[]
                {
                    "0"
                });
            }
            else
            {
                this.m_ShouHuExistExpLost.text = StrDictionary.GetClientDictionaryString(50037, new object[]
                {
                    Utils.GetExpString(GameManager.gameManager.PlayerDataPool.ExpCSData.ExpLost)
                });
            }
            this.m_ShouHuExistBottom.text = StrDictionary.GetClientDictionaryString(50038, new object[0]);
        }
    }

    /// <summary>
    /// Bit 243 of FunctionOpen decides whether the second potion column is shown. Both grids are
    /// rebuilt whatever the bit is, and both results feed the title choice. Text 50044 is used when
    /// neither grid has an owned potion, 1669900 when the bit is set, and 50045 otherwise.
    /// </summary>
    private void InitExpPotionUI()
    {
        this.m_Encourage.SetActive(false);
        this.m_Potion.SetActive(true);
        this.m_End.SetActive(false);
        this.m_ShouHu.SetActive(false);
        bool bitFlag = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 243);
        this.UpdateExpPotionUIPosition(bitFlag);
        bool hasExpPotion = this.UpdateExpPotionUI();
        bool hasHuaShenExpPotion = this.UpdateHuaShenExpPotionUI();
        if (!hasExpPotion && !hasHuaShenExpPotion)
        {
            this.m_ExpPotionTitle.text = StrDictionary.GetClientDictionaryString(50044, new object[0]);
            return;
        }
        if (bitFlag)
        {
            this.m_ExpPotionTitle.text = StrDictionary.GetClientDictionaryString(1669900, new object[0]);
            return;
        }
        this.m_ExpPotionTitle.text = StrDictionary.GetClientDictionaryString(50045, new object[0]);
    }

    /// <summary>
    /// Destroys the grid's old rows and rebuilds them. It returns true only if at least one potion
    /// from the array is in the backpack. For each id, a bound copy is preferred over an unbound
    /// one.
    /// </summary>
    private bool UpdateExpPotionUI()
    {
        CItemContainer backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        ComponentTools.DestroyChildrenComponents(this.m_ExpPotionGrid.gameObject.transform, this);
        UIChecker.SetActive(this.m_ExpPotionGrid.gameObject, true);
        bool result = false;
        // True once the recharge total mission counter is above zero. This changes how the index 2
        // item is offered.
        bool flag = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRechargeMoney) > 0;
        int copySceneId = GameManager.gameManager.PlayerDataPool.CopySceneId;
        CItem cItem = backPack.GetBindItemByItemId(this.m_ExpPitionItemIdArray[2]);
        if (cItem == null)
        {
            cItem = backPack.GetItemByItemId(this.m_ExpPitionItemIdArray[2]);
        }
        // With no recharge and no index 2 item, a shop row for that item is created first with the
        // third argument true. The loop below then skips that id because of the same recharge
        // test.
        if (!flag && cItem == null)
        {
            GameObject gameObject = NGUITools.AddChild(this.m_ExpPotionGrid.gameObject, this.m_PrefExpPotionUnit, false);
            this.CheckAndAddComp<ExpPotionUnit>(gameObject, true, null).CreateExpPotion(this.m_ExpPitionShopItemIdArray[0], this.m_ExpPitionItemIdArray[2], true);
        }
        for (int i = 0; i < this.m_ExpPitionItemIdArray.Length; i++)
        {
            cItem = backPack.GetBindItemByItemId(this.m_ExpPitionItemIdArray[i]);
            if (cItem == null)
            {
                cItem = backPack.GetItemByItemId(this.m_ExpPitionItemIdArray[i]);
            }
            if (cItem != null)
            {
                result = true;
                GameObject gameObject2 = NGUITools.AddChild(this.m_ExpPotionGrid.gameObject, this.m_PrefExpPotionUnit, false);
                this.CheckAndAddComp<ExpPotionUnit>(gameObject2, true, null).SetExpPotion(cItem.ItemId, cItem.ItemGuid, cItem.ItemCount);
            }
            else if (102300000 == this.m_ExpPitionItemIdArray[i])
            {
                GameObject gameObject3 = NGUITools.AddChild(this.m_ExpPotionGrid.gameObject, this.m_PrefExpPotionUnit, false);
                this.CheckAndAddComp<ExpPotionUnit>(gameObject3, true, null).CreateExpPotion(this.m_ExpPitionShopItemIdArray[0], this.m_ExpPitionItemIdArray[i], false);
            }
            else if (102300001 != this.m_ExpPitionItemIdArray[i] || flag)
            {
                Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_ExpPitionItemIdArray[i]);
                if (dataById != null && GameManager.gameManager.PlayerDataPool.ExpCSData.ExpPotion == dataById.UseParam % 100 * 10)
                {
                    GameObject gameObject4 = NGUITools.AddChild(this.m_ExpPotionGrid.gameObject, this.m_PrefExpPotionUnit, false);
                    ExpPotionUnit expPotionUnit = this.CheckAndAddComp<ExpPotionUnit>(gameObject4, true, null);
                    expPotionUnit.CreateExpPotion(this.m_ExpPitionShopItemIdArray[0], this.m_ExpPitionItemIdArray[i], false);
                    expPotionUnit.m_NotUseFlag = true;
                }
            }
        }
        // Reposition lays out the new rows. Resetting the parent UIScrollView scrolls back to the
        // start, which requires the grid's parent to carry a UIScrollView.
        this.m_ExpPotionGrid.Reposition();
        this.m_ExpPotionGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        return result;
    }

    /// <summary>
    /// Same rebuild as UpdateExpPotionUI, for the second potion list, but without the recharge
    /// rule. The last id always yields a row, and other unowned ids appear only when their UseParam
    /// matches HuaShenExpPotion.
    /// </summary>
    private bool UpdateHuaShenExpPotionUI()
    {
        bool result = false;
        CItemContainer backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        ComponentTools.DestroyChildrenComponents(this.m_HuaShenExpPotionGrid.gameObject.transform, this);
        UIChecker.SetActive(this.m_HuaShenExpPotionGrid.gameObject, true);
        for (int i = 0; i < this.m_HuaShenExpPitionItemIdArray.Length; i++)
        {
            CItem cItem = backPack.GetBindItemByItemId(this.m_HuaShenExpPitionItemIdArray[i]);
            if (cItem == null)
            {
                cItem = backPack.GetItemByItemId(this.m_HuaShenExpPitionItemIdArray[i]);
            }
            if (cItem != null)
            {
                result = true;
                GameObject gameObject = NGUITools.AddChild(this.m_HuaShenExpPotionGrid.gameObject, this.m_PrefExpPotionUnit, false);
                this.CheckAndAddComp<ExpPotionUnit>(gameObject, true, null).SetExpPotion(cItem.ItemId, cItem.ItemGuid, cItem.ItemCount);
            }
            else if (103500021 == this.m_HuaShenExpPitionItemIdArray[i])
            {
                GameObject gameObject2 = NGUITools.AddChild(this.m_HuaShenExpPotionGrid.gameObject, this.m_PrefExpPotionUnit, false);
                this.CheckAndAddComp<ExpPotionUnit>(gameObject2, true, null).CreateExpPotion(this.m_HuaShenExpPitionShopItemIdArray[0], this.m_HuaShenExpPitionItemIdArray[i], false);
            }
            else
            {
                Tab_CommonItem dataById = DataInstance<Tab_CommonItem>.Instance.GetDataById(this.m_HuaShenExpPitionItemIdArray[i]);
                if (dataById != null && GameManager.gameManager.PlayerDataPool.ExpCSData.HuaShenExpPotion == dataById.UseParam % 100 * 10)
                {
                    GameObject gameObject3 = NGUITools.AddChild(this.m_HuaShenExpPotionGrid.gameObject, this.m_PrefExpPotionUnit, false);
                    ExpPotionUnit expPotionUnit = this.CheckAndAddComp<ExpPotionUnit>(gameObject3, true, null);
                    expPotionUnit.CreateExpPotion(this.m_HuaShenExpPitionShopItemIdArray[0], this.m_HuaShenExpPitionItemIdArray[i], false);
                    expPotionUnit.m_NotUseFlag = true;
                }
            }
        }
        this.m_HuaShenExpPotionGrid.Reposition();
        this.m_HuaShenExpPotionGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        return result;
    }

    /// <summary>
    /// The grid's grandparent is the whole second column. When it is shown, the background is
    /// widened by 500 and the two columns are placed side by side at x = 245 and x = -245. When it
    /// is hidden, only the active state changes.
    /// </summary>
    private void UpdateExpPotionUIPosition(bool isShowHuaShen)
    {
        Transform parent = this.m_HuaShenExpPotionGrid.transform.parent.parent;
        UIChecker.SetActive(parent.gameObject, isShowHuaShen);
        if (isShowHuaShen)
        {
            this.m_ExpPotionBg.width += 500;
            parent.localPosition = new Vector3(245f, -64f, 0f);
            this.m_ExpPotionGrid.transform.parent.parent.localPosition = new Vector3(-245f, -64f, 0f);
        }
    }

    /// <summary>
    /// Runs from OnEnable and on Event_UpdateExpEncourage. The two encouragement counters are
    /// summed and shown times ten, so a sum of 3 displays 30. A sum of zero or less clears the
    /// label.
    /// </summary>
    private void UpdateExpEncourage()
    {
        int encouragePoints = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BindMoneyEncouragement) + GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoEncouragement);
        if (encouragePoints > 0)
        {
            this.m_LabInjuryValue.text = StrDictionary.GetClientDictionaryString(50050, new object[]
            {
                encouragePoints * 10
            });
            return;
        }
        this.m_LabInjuryValue.text = string.Empty;
    }

    /// <summary>
    /// Sends Type 0 with the first guard shop id in ItemGuid. It does not check whether the offer
    /// row was shown.
    /// </summary>
    public void OnClickOpShouHu1Btn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        CG_ExpShouHu_Ask cG_ExpShouHu_Ask = new CG_ExpShouHu_Ask();
        cG_ExpShouHu_Ask.ItemGuid = this.m_ExpShouHuShopItemIdArray[0];
        cG_ExpShouHu_Ask.Type = 0;
        NetworkSystem.Instance.SendMessage(cG_ExpShouHu_Ask);
    }

    /// <summary>
    /// Same as the first offer button, but with the second guard shop id.
    /// </summary>
    public void OnClickOpShouHu2Btn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        CG_ExpShouHu_Ask cG_ExpShouHu_Ask = new CG_ExpShouHu_Ask();
        cG_ExpShouHu_Ask.ItemGuid = this.m_ExpShouHuShopItemIdArray[1];
        cG_ExpShouHu_Ask.Type = 0;
        NetworkSystem.Instance.SendMessage(cG_ExpShouHu_Ask);
    }

    /// <summary>
    /// Rescans the backpack instead of keeping the CItem from the open-time scan. The first slot
    /// with the chosen id that is still unexpired is sent as Type 1 with its real ItemGuid. If none
    /// is found, nothing is sent.
    /// </summary>
    public void OnClickOpShouHu0Btn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        CItemContainer backPack = GameManager.gameManager.PlayerDataPool.BackPack;
        CItem cItem = null;
        for (int i = 0; i < backPack.ItemList.Count; i++)
        {
            if (backPack.ItemList[i].ItemId == this.m_BestShouHuItemId && backPack.ItemList[i].ActiveTime >= ServerTimeHelper.CurServerTime)
            {
                cItem = backPack.ItemList[i];
                break;
            }
        }
        if (cItem != null)
        {
            CG_ExpShouHu_Ask cG_ExpShouHu_Ask = new CG_ExpShouHu_Ask();
            cG_ExpShouHu_Ask.ItemGuid = cItem.ItemGuid;
            cG_ExpShouHu_Ask.Type = 1;
            NetworkSystem.Instance.SendMessage(cG_ExpShouHu_Ask);
        }
    }

    /// <summary>
    /// Coroutine that closes the screen after a fixed 10-second wait.
    /// </summary>
    private IEnumerator CloseEndUI()
    {
        yield return new WaitForSeconds(10f);
        UIManager.CloseUI(241, true, false, null);
        yield break;
    }

    /// <summary>
    /// Radio behaviour: the pressed marker is turned on and the other is turned off.
    /// SwitchEncourageType reuses this path.
    /// </summary>
    public void OnClickCoinOneBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        this.m_CoinOne.SetActive(true);
        if (this.m_CoinTwo.activeSelf)
        {
            this.m_CoinTwo.SetActive(false);
        }
    }

    public void OnClickCoinTwoBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        this.m_CoinTwo.SetActive(true);
        if (this.m_CoinOne.activeSelf)
        {
            this.m_CoinOne.SetActive(false);
        }
    }

    /// <summary>
    /// Flips m_CoinThree and saves its new state to the preference chosen by scene, the same scene
    /// split OpenExpCSUI uses to read it.
    /// </summary>
    public void OnClickCoinThreeBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        this.m_CoinThree.SetActive(!this.m_CoinThree.activeSelf);
        if (GameManager.gameManager.RunningScene == 131 || GameManager.gameManager.RunningScene == 132 || GameManager.gameManager.RunningScene == 133 || GameManager.gameManager.RunningScene == 134)
        {
            PlayerPreferenceData.AutoEncouragePeaceMiJing = this.m_CoinThree.activeSelf;
            return;
        }
        PlayerPreferenceData.AutoEncourage = this.m_CoinThree.activeSelf;
    }

    /// <summary>
    /// Coin one sends Type 2 and coin two sends Type 1, reusing one request object. If neither
    /// marker is active, no message is sent.
    /// </summary>
    public void OnClickOkBtn()
    {
        UIButton.lastClickTime = 0f;
        CG_ExpEncourage_Ask cG_ExpEncourage_Ask = new CG_ExpEncourage_Ask();
        if (this.m_CoinOne == null)
        {
            return;
        }
        if (this.m_CoinOne.activeSelf)
        {
            cG_ExpEncourage_Ask.Type = 2;
            NetworkSystem.Instance.SendMessage(cG_ExpEncourage_Ask);
        }
        if (this.m_CoinTwo == null)
        {
            return;
        }
        if (this.m_CoinTwo.activeSelf)
        {
            cG_ExpEncourage_Ask.Type = 1;
            NetworkSystem.Instance.SendMessage(cG_ExpEncourage_Ask);
        }
    }

    /// <summary>
    /// Always sends Type 3, whatever marker is selected.
    /// </summary>
    public void OnClickCancelBtn()
    {
        UIButton.lastClickTime = 0f;
        CG_ExpEncourage_Ask cG_ExpEncourage_Ask = new CG_ExpEncourage_Ask();
        cG_ExpEncourage_Ask.Type = 3;
        NetworkSystem.Instance.SendMessage(cG_ExpEncourage_Ask);
    }

    /// <summary>
    /// Every close path in this class ends here, including button presses and Event_CloseExpSubUI.
    /// </summary>
    public void OnClickCloseBtn()
    {
        UIManager.CloseUI(241, true, false, null);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
    }

    /// <summary>
    /// The screen is closed first, then the main player is asked to leave the copy scene.
    /// </summary>
    public void OnClickQuitBtn()
    {
        UIManager.CloseUI(241, true, false, null);
        Singleton<ObjManager>.Instance.MainPlayer.QuitCopyScene();
    }

    public static void OnOpenExpCSUI(bool bSync, object[] vParam)
    {
        // The event is registered with an int payload, so it is fired as one. vParam[0] must hold
        // the screen type (0, 3, 4 or 5), and vParam must not be empty.
        CEventManager.Instance.FireEvent<int>(EEventType.Event_OpenExpCSUI, (int)vParam[0], null);
    }

    /// <summary>
    /// Shows the best-record area and plays its effect every time. Type 0 formats ratio directly,
    /// and type 1 prefixes text 50046 to Utils.GetExpStringNoDot(ratio). Type 2 hides the label,
    /// while any other value leaves the label visible with its previous text.
    /// </summary>
    public void ShowBestRecord(long ratio, int type)
    {
        this.m_BestRecord.SetActive(true);
        StringBuilder stringBuilder = MyStrBuilder.Get();
        stringBuilder.Append("UIEffect/");
        stringBuilder.Append("BG_UI_jingyanjiesuan_01");
        string effectPath = stringBuilder.ToString();
        MyStrBuilder.Recycle(stringBuilder);
        EffectManager.Instance.CreateEffect(effectPath, this.m_BestRecordEffectPos, 0, "BG_UI_jingyanjiesuan_01", -1, null, false);
        this.m_BestRecordLabel.gameObject.SetActive(true);
        if (type == 0)
        {
            this.m_BestRecordLabel.text = StrDictionary.GetClientDictionaryString(50029, new object[]
            {
                ratio
            });
            return;
        }
        if (type == 1)
        {
            this.m_BestRecordLabel.text = StrDictionary.GetClientDictionaryString(50046, new object[0]) + Utils.GetExpStringNoDot(ratio);
            return;
        }
        if (type == 2)
        {
            this.m_BestRecordLabel.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Lets an event drive the coin markers. Type 1 selects coin one and type 2 selects coin two,
    /// with the same click sound. Other values do nothing.
    /// </summary>
    public void SwitchEncourageType(int type)
    {
        if (type == 1)
        {
            this.OnClickCoinOneBtn();
            return;
        }
        if (type == 2)
        {
            this.OnClickCoinTwoBtn();
        }
    }

    /// <summary>
    /// Target of both Event_CloseExpSubUI and the guard panel's close button.
    /// </summary>
    public void CloseExpSubUI()
    {
        this.OnClickCloseBtn();
    }
}
