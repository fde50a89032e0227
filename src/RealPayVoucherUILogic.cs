/*
 * Shows how many vouchers the player may use today and how many they hold. Awake maps the
 * attribute list, fills the labels once from mission counters, VIP config and money, then clears
 * the login red-point flag and fires the red-point update event. Each button logs a Dot id, plays
 * the default button sound and opens another UI.
 */
using Garrevex;
using UnityEngine;
using UnityEngine.SceneManagement;

public class RealPayVoucherUILogic : ComponentBase
{
    private UICommonTitle m_title;
    private UILabel m_todayLimitLabel;
    private UILabel m_todayCanUseLabel;
    private UILabel m_curNumLabel;

    /// <summary>
    /// InitAttr must run before InitPanel, because the labels InitPanel writes are assigned there.
    /// The labels are filled only here, so they do not refresh while the panel stays open.
    /// </summary>
    public override void Awake()
    {
        InitAttr();
        OnEnable();
        InitPanel();
        GameManager.gameManager.PlayerDataPool.LogInZhenChongQuanRedPoint = false;
        CEventManager.Instance.FireEvent(EEventType.Event_UpdateMainThreeRedPoint);
    }

    private void InitAttr()
    {
        AttributeList m_AttriList = GetAttrList(); ;

        m_title = CheckAndAddComp<UICommonTitle>(m_AttriList.m_lstGameObj[0]);
        // The title shows four money types, the voucher-limit currency among them.
        m_title.Init(898, false, true, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_VoucherLimit);

        var labelList = m_AttriList.m_lstLabel;
        m_todayLimitLabel = labelList[0];
        m_todayCanUseLabel = labelList[1];
        m_curNumLabel = labelList[2];

        m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnGoToUseBtnClick)));
        m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnGetMoreBtnClick)));

        m_AttriList.m_lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnDailyMissionBtnClick)));
        m_AttriList.m_lstUIButton[3].onClick.Add(new EventDelegate(new EventDelegate.Callback(OnBossBtnClick)));
    }

    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// The limit label shows the daily plus total counters, and the usable label adds the VIP bonus
    /// and subtracts today's use. Example: daily 5, total 2, VIP 3, used 4 gives "7" and "6/10".
    /// </summary>
    private void InitPanel()
    {
        // 每天可领取
        int dayLimit = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_VoucherLimitAddCountToday);
        int totalLimit = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_VoucherLimitAddCountTotal);
        m_todayLimitLabel.text = (dayLimit + totalLimit).ToString();

        int vipAdd = 0;
        Tab_VIPLimit vipLimitCfg = DataInstance<Tab_VIPLimit>.Instance.GetDataById((int)VipLimitType.VipLimitType_getVoucherLimit);
        if (vipLimitCfg != null)
        {
            int curVipLvl = GameManager.gameManager.PlayerDataPool.VipLvl;
            // The VIP level indexes the config list; a missing config or an out-of-range level
            // adds nothing.
            if (curVipLvl >= 0 && curVipLvl < vipLimitCfg.VIPList.Count)
            {
                vipAdd = vipLimitCfg.VIPList[curVipLvl];
            }
        }
        int usedToday = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_VoucherLimitUsedCountToday);

        var totalCount = dayLimit + totalLimit + vipAdd;
        m_todayCanUseLabel.text = (totalCount - usedToday).ToString() + "/" + totalCount.ToString();

        m_curNumLabel.text = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)MONEYTYPE.MONEYTYPE_VoucherLimit).ToString();
    }

    /// <summary>
    /// Each of the four handlers follows the same steps with its own Dot id and target UI.
    /// </summary>
    private void OnGoToUseBtnClick()
    {
        DotUtil.Inst.Dot(11028);
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundSEDataId.BTN_Default);
        UIManager.ShowUI((int)UIDef.REALPAY_VOUCHERUSEUILOGIC);
    }

    private void OnGetMoreBtnClick()
    {
        DotUtil.Inst.Dot(11025);
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundSEDataId.BTN_Default);
        UIManager.ShowUI((int)UIDef.EXCHANGE_VOUCHERUSEUILOGIC);
    }

    private void OnDailyMissionBtnClick()
    {
        DotUtil.Inst.Dot(11026);
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundSEDataId.BTN_Default);
        UIManager.ShowUI((int)UIDef.MISSION_DAILYMISSIONUILOGIC);
    }

    private void OnBossBtnClick()
    {
        DotUtil.Inst.Dot(11027);
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)ESoundSEDataId.BTN_Default);
        UIManager.ShowUI((int)UIDef.DUNGEON_BOSS_TEST_LOGIC);
    }
}
