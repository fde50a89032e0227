using Garrevex;

/// <summary>
/// The "not enough VIP level" tip: the reason text and the VIP level needed, with a button that
/// opens the recharge window on its recharge tab. Opened through UIManager.ShowUI with OnOpenUI
/// and the parameters (string text, int VIP level); opened without them it shows the window as
/// the prefab has it.
/// AttributeList: labels 0 text, 1 VIP level; buttons 0 recharge, 1 close.
/// </summary>
public class TipRecharge : ComponentBase
{
    // Recharge window and its recharge tab, as the other recharge entries open it.
    private const int RechargeUIId = 881;

    private static TipRecharge m_Instance;

    private UILabel m_TextLabel;
    private UILabel m_VipLabel;

    public override void Awake()
    {
        m_Instance = this;
        AttributeList attrList = GetAttrList();
        m_TextLabel = attrList.m_lstLabel[0];
        m_VipLabel = attrList.m_lstLabel[1];
        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnRechargeBtnClick));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    public override void OnDestroy()
    {
        if (m_Instance == this)
        {
            m_Instance = null;
        }
    }

    /// <summary>param[0] the text, param[1] the VIP level needed.</summary>
    public static void OnOpenUI(bool bSucc, object[] param)
    {
        if (!bSucc || m_Instance == null || param == null || param.Length < 2)
        {
            return;
        }
        m_Instance.Show(param[0] as string, (int)param[1]);
    }

    private void Show(string text, int vipLevel)
    {
        UIManager.SetLabel(m_TextLabel, text ?? string.Empty);
        UIManager.SetLabel(m_VipLabel, "VIP" + vipLevel);
    }

    private void OnRechargeBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        Close();
        if (UIManager.GetUIByUIInfo(RechargeUIId) == null)
        {
            UIManager.ShowUI(RechargeUIId, delegate (bool bSync, object[] vParam)
            {
                UIManager.AddCacheUIInfo((int)UI_Charge_Type.UI_TYPE_RECHARGE);
            });
        }
    }

    private void OnCloseBtnClick()
    {
        Close();
    }

    private void Close()
    {
        UIManager.CloseUI(UIInfo.TipRecharge);
    }
}
