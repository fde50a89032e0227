/*
 * Fills in the ChaoFan version of the CommonTreasure panel. InitData sets the effect group,
 * treasure type and cost dictionary id before calling the base, then registers the cost labels in
 * order: once, ten, fifty. The overridden members draw the base's state on this panel's own
 * widgets: mask, red point, free countdown, asset count and the bless progress bar. Button clicks
 * become count types and all go through SendCheckLevel2PwdMsg. In Awake, Start runs before
 * OnEnable, so the item list, costs and free time are all built before base.OnEnable runs.
 */
using System.Text;
using UnityEngine;
using Garrevex;

public class ChaoFanTreasurePanel : CommonTreasure
{
    /// <summary>
    /// The panel keeps no copy of this value. It lives in the player data pool on GameManager, so a
    /// reopened panel reads the same free time.
    /// </summary>
    protected override long TreasureFreeTime
    {
        get
        {
            return GameManager.Instance.PlayerDataPool.ChaoFanTreasureFreeTime;
        }
        set
        {
            GameManager.Instance.PlayerDataPool.ChaoFanTreasureFreeTime = value;
        }
    }

    UISlider m_BlessSlider;

    GameObject m_Panel_ItemList;
    GameObject m_Obj_BlessSliderBar;
    GameObject m_Obj_SliderEffectRoot;
    GameObject m_Obj_OnceRedPoint;
    GameObject m_Obj_AssetCostRoot;
    GameObject m_Obj_OnceFreeDesc;
    UILabel m_Lb_BlessValue;
    UILabel m_Lb_FreeCountDown;
    UILabel m_Lb_Once_Asset;
    UILabel m_Lb_Once_YB;
    UILabel m_Lb_Ten_Asset;
    UILabel m_Lb_Ten_YB;
    UILabel m_Lb_Fifth_Asset;
    UILabel m_Lb_Fifth_YB;
    UILabel m_Lb_AssetValue;
    UIButton m_Btn_Once;
    UIButton m_Btn_Ten;
    UIButton m_Btn_Fifty;
    UIButton m_Btn_OnceMask;
    UIButton m_Btn_RateDesc;

    /// <summary>
    /// __Generated__Method__格式化方法
    /// </summary>
    #region __Generated__Method__

    public override void Awake()
    {
        //  别动这个函数

        //  绑定UI组件
        InitAttributes();

        //  控件初始化当前游戏数据
        InitData();

        //  绑定UI控件事件到Framework接口
        BindEvents();

        //调用鼓励式生命周期函数,可快捷迅速的获得可配置组件
        Start();
        OnEnable();
    }

    /// <summary>
    /// These three fields are assigned before base.InitData, so they already hold this panel's
    /// values when the base method runs.
    /// </summary>
    protected override void InitData()
    {
        FXGROUPNAME = "ChaoFanTreasureFx";
        m_TreasureType = ETreasureType.ChaoFan;
        m_CostYuanBaoDicId = 30200011;

        base.InitData();
        // Depends on InitAttributes having bound the slider bar object first.
        m_BlessSlider = m_Obj_BlessSliderBar.GetComponent<UISlider>();
        // The list index pairs the labels. Index 0 belongs to the once button, 1 to ten and 2 to
        // fifty, and the YuanBao list below uses the same order, so one index gives the asset
        // label and the YuanBao label of the same button.
        m_TreasureAssetCostLbList.Add(m_Lb_Once_Asset);
        m_TreasureAssetCostLbList.Add(m_Lb_Ten_Asset);
        m_TreasureAssetCostLbList.Add(m_Lb_Fifth_Asset);
        m_YuanBaoCostLbList.Add(m_Lb_Once_YB);
        m_YuanBaoCostLbList.Add(m_Lb_Ten_YB);
        m_YuanBaoCostLbList.Add(m_Lb_Fifth_YB);
    }
    /// <summary>
    /// The item list is built first. After it come the treasure info, the YuanBao costs and the
    /// free-time display.
    /// </summary>
    void Start()
    {
        InitTreasureItemList();
        UpdateTreasureInfo();
        InitYuanBaoCost();
        UpdateFreeTime();
    }

    private void InitTreasureItemList()
    {
        InitTreasureItemList(m_Panel_ItemList.transform);
    }

    protected override void SetOnceMaskActive(bool isShow)
    {
        UIChecker.SetActive(m_Btn_OnceMask.gameObject, isShow);
    }

    protected override void UpdateOnceBtnRedPoint()
    {
        bool isShow = GameManager.Instance.UpAndRedPointManager.CheckChaoFanTreasureHunt();
        UIChecker.SetActive(m_Obj_OnceRedPoint, isShow);
    }

    /// <summary>
    /// While a free attempt is available, the countdown and the cost root are hidden and the free
    /// description is shown. When it is not, the reverse applies.
    /// </summary>
    protected override void SwitchFreeOnce()
    {
        UIChecker.SetActive(m_Lb_FreeCountDown.gameObject, !m_IsFreeTimeOnce);
        UIChecker.SetActive(m_Obj_AssetCostRoot, !m_IsFreeTimeOnce);
        UIChecker.SetActive(m_Obj_OnceFreeDesc, m_IsFreeTimeOnce);
    }

    protected override void SetFreeTime(string timeStr)
    {
        UIManager.SetLabel(m_Lb_FreeCountDown, timeStr);
    }

    protected override void SetAssetValue(int count)
    {
        UIManager.SetLabel(m_Lb_AssetValue, count.ToString());
    }

    /// <summary>
    /// The progress is the mission counter divided by the Blessing total of the current treasure
    /// data. For example, a counter of 30 with Blessing 100 gives a slider value of 0.3 and the
    /// label "30/100".
    /// </summary>
    protected override void UpdateTreasureBlessValue()
    {
        m_TreasureValueInt = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_NewTreasureLuckCount);

        float totalValue = m_TreasureData.Blessing;
        float per = (float)m_TreasureValueInt / totalValue;
        // Covers 0/0, which happens when both the counter and Blessing are zero. The slider then
        // shows empty.
        if (float.IsNaN(per)) per = 0;
        m_BlessSlider.value = per;

        // The pooled builder goes back to the pool only after ToString has copied its text out.
        StringBuilder sb = MyStrBuilder.Get();
        sb.Append(m_TreasureValueInt);
        sb.Append("/");
        sb.Append(totalValue);

        string blessValueStr = sb.ToString();
        MyStrBuilder.Recycle(sb);

        UIManager.SetLabel(m_Lb_BlessValue, blessValueStr);

        // The slider effect is created once, while its root is empty. After that it is only shown
        // while the counter is nonzero and hidden at zero.
        if (m_TreasureValueInt != 0)
        {
            if (m_Obj_SliderEffectRoot.transform.childCount == 0)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jindutiao_huang_01_pop", m_Obj_SliderEffectRoot, 0, FXGROUPNAME, -1, null);
            }
            UIChecker.SetActive(m_Obj_SliderEffectRoot, true);
        }
        else
        {
            UIChecker.SetActive(m_Obj_SliderEffectRoot, false);
        }
    }

    public override void OnEnable()
    {
        base.OnEnable();
    }

    public override void OnDisable()
    {
        base.OnDisable();
    }

    /// <summary>
    /// Base cleanup runs first, and the widget references are nulled after it.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        PartMemberDispose();
    }

    /// <summary>
    /// The once button sends the Free count type while a free attempt is available and One
    /// otherwise. Ten and Fifty go through the same SendCheckLevel2PwdMsg path.
    /// </summary>
    private void Btn_Once_OnClick()
    {
        if (m_IsFreeTimeOnce)
        {
            SendCheckLevel2PwdMsg(ETreasureCountType.Free);
        }
        else
        {
            SendCheckLevel2PwdMsg(ETreasureCountType.One);
        }
    }

    /// <summary>
    /// The mask button covers the once button while SetOnceMaskActive shows it. Its clicks go to
    /// OnMaskClick instead of starting a request.
    /// </summary>
    private void Btn_OnceMask_OnClick()
    {
        OnMaskClick();
    }

    private void Btn_Ten_OnClick()
    {
        SendCheckLevel2PwdMsg(ETreasureCountType.Ten);
    }

    private void Btn_Fifty_OnClick()
    {
        SendCheckLevel2PwdMsg(ETreasureCountType.Fifty);
    }

    private void Btn_RateDesc_OnClick()
    {
        RateDescBtnOnClick();
    }

    /// <summary>
    /// The indexes must match the prefab's AttributeList order. Label indexes 6 and 7 are the
    /// labels of the fifty button.
    /// </summary>
    private void InitAttributes()
    {
        AttributeList attrList = this.transform.GetComponent<AttributeList>();
        m_Panel_ItemList = attrList.m_lstGameObj[0];
        m_Obj_BlessSliderBar = attrList.m_lstGameObj[1];
        m_Obj_SliderEffectRoot = attrList.m_lstGameObj[2];
        m_Obj_OnceRedPoint = attrList.m_lstGameObj[3];
        m_Obj_AssetCostRoot = attrList.m_lstGameObj[4];
        m_Obj_OnceFreeDesc = attrList.m_lstGameObj[5];
        m_Lb_BlessValue = attrList.m_lstLabel[0];
        m_Lb_FreeCountDown = attrList.m_lstLabel[1];
        m_Lb_Once_Asset = attrList.m_lstLabel[2];
        m_Lb_Once_YB = attrList.m_lstLabel[3];
        m_Lb_Ten_Asset = attrList.m_lstLabel[4];
        m_Lb_Ten_YB = attrList.m_lstLabel[5];
        m_Lb_Fifth_Asset = attrList.m_lstLabel[6];
        m_Lb_Fifth_YB = attrList.m_lstLabel[7];
        m_Lb_AssetValue = attrList.m_lstLabel[8];
        m_Btn_Once = attrList.m_lstUIButton[0];
        m_Btn_Ten = attrList.m_lstUIButton[1];
        m_Btn_Fifty = attrList.m_lstUIButton[2];
        m_Btn_OnceMask = attrList.m_lstUIButton[3];
        m_Btn_RateDesc = attrList.m_lstUIButton[4];
    }

    /// <summary>
    /// Runs once, from Awake, so each button gets exactly one handler.
    /// </summary>
    private void BindEvents()
    {
        m_Btn_Once.onClick.Add(new EventDelegate(this.Btn_Once_OnClick));
        m_Btn_Ten.onClick.Add(new EventDelegate(this.Btn_Ten_OnClick));
        m_Btn_Fifty.onClick.Add(new EventDelegate(this.Btn_Fifty_OnClick));
        m_Btn_OnceMask.onClick.Add(new EventDelegate(this.Btn_OnceMask_OnClick));
        m_Btn_RateDesc.onClick.Add(new EventDelegate(this.Btn_RateDesc_OnClick));
    }

    private void PartMemberDispose()
    {
        m_Panel_ItemList = null;
        m_Obj_BlessSliderBar = null;
        m_Obj_SliderEffectRoot = null;
        m_Obj_OnceRedPoint = null;
        m_Obj_AssetCostRoot = null;
        m_Obj_OnceFreeDesc = null;
        m_Lb_BlessValue = null;
        m_Lb_FreeCountDown = null;
        m_Lb_Once_Asset = null;
        m_Lb_Once_YB = null;
        m_Lb_Ten_Asset = null;
        m_Lb_Ten_YB = null;
        m_Lb_Fifth_Asset = null;
        m_Lb_Fifth_YB = null;
        m_Lb_AssetValue = null;
        m_Btn_Once = null;
        m_Btn_Ten = null;
        m_Btn_Fifty = null;
        m_Btn_OnceMask = null;
        m_Btn_RateDesc = null;
    }

    #endregion
}
