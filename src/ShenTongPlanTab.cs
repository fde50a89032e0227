/*
 * Drives one plan tab. Init stores the tab's index and info, reads two function-open bits from the
 * player's data, and shows the inactive overlay when the tab's own bit is not set. A click on a
 * tab other than the selected one plays a sound and then runs OnClick. OnClick does nothing when
 * the first bit is off, and it shows an unlock tip when the tab's own bit is off. Otherwise it
 * moves the selection highlight and name color to this tab and calls the callback with the index
 * and info.
 */
using Garrevex;
using UnityEngine;

public class ShenTongPlanTab : ComponentBase
{
    private UILabel nameLabel;
    private UISprite bg;
    private GameObject selectBg;
    private UIButton btn;
    private GameObject unActive;
    public int Index
    {
        get { return index; }
    }

    public WELTATROChangeShenTongInfo Info
    {
        get { return info; }
    }

    private int index;
    private WELTATROChangeShenTongInfo info;
    private System.Action<int, WELTATROChangeShenTongInfo> onClick;
    public static ShenTongPlanTab selectTab;
    private AttributeList m_AttriList;
    private bool isActive1;
    private bool isActive2;

    public override void Awake()
    {
        InitAttr();
        EventDelegate.Add(btn.onClick, OnClickEx);
    }

    /// <summary>
    /// 初始化UI
    /// </summary>
    private void InitAttr()
    {
        m_AttriList = GetAttrList();
        btn = gameObject.GetComponent<UIButton>();
        nameLabel = m_AttriList.m_lstLabel[0];
        bg = m_AttriList.m_lstSprite[0];
        selectBg = m_AttriList.m_lstGameObj[0];
        unActive = m_AttriList.m_lstGameObj[1];
    }

    /// <summary>
    /// Each tab checks its own function bit, ShenTongSkillSecondPage plus its index; index 0 uses
    /// that bit itself and index 1 uses the next one.
    /// </summary>
    public void Init(int index, WELTATROChangeShenTongInfo info, System.Action<int, WELTATROChangeShenTongInfo> onClick)
    {
        this.index = index;
        this.info = info;
        this.onClick = onClick;
        nameLabel.text = info.Name;
        isActive1 = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
            (int) FunctionOpenType.SkillYupei);
        isActive2 = BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen,
            (int) FunctionOpenType.ShenTongSkillSecondPage + index);
        unActive.SetActive(!isActive2);
    }

    /// <summary>
    /// Ignores clicks on the tab whose index is already selected, so the sound and callback do not
    /// repeat.
    /// </summary>
    private void OnClickEx()
    {
        if (selectTab == null || selectTab.index != index)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(21046);
            OnClick();
        }
    }

    /// <summary>
    /// 点击回调
    /// </summary>
    public void OnClick()
    {
        if (!isActive1)
        {
            return;
        }

        if (!isActive2)
        {
            // Reads the unlock parameter from the function row for this tab's bit, which is then
            // passed to the tip.
            var data = DataInstance<Tab_FunctionBase>.Instance.GetDataById((int) FunctionOpenType.ShenTongSkillSecondPage + index);
            MessageTipManager.ShowTips(1738, data.UnlockParam);
            return;
        }

        // Resets the previous tab's background and name color before this tab takes over the
        // shared selectTab.
        if (selectTab != null)
        {
            if (selectTab.selectBg != null)
            {
                selectTab.selectBg.SetActive(false);
                selectTab.nameLabel.color = Utils.GetColorByString("404678");
            }
        }

        selectBg.SetActive(true);
        nameLabel.color = Utils.GetColorByString("332910");
        selectTab = this;
        onClick(index, info);
    }

    /// <summary>
    /// 修改名字
    /// </summary>
    /// <param name="str"></param>
    public void ChangeName(string str)
    {
        nameLabel.text = str;
    }
}
