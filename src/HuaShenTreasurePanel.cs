/*
 * Specializes the treasure-draw panel for the HuaShen type, with paid tiers of one, ten and fifty
 * draws and a free single draw. Awake wires UI references from the AttributeList by index, sets
 * the type, effect group and price string before the base data loads, binds the buttons and runs
 * the first refresh. The free-draw end time is stored in PlayerDataPool, and the bless progress
 * comes from mission data. The base class's virtual hooks are implemented here to drive labels,
 * the red point, the mask and the countdown.
 */
using System.Text;
using Garrevex;
using UnityEngine;

public class HuaShenTreasurePanel : CommonTreasure
{
    private UISlider m_BlessSlider;                     //祝福值進度條滑動條
    private GameObject m_Panel_ItemList;
    private GameObject m_Obj_BlessSliderBar;            //祝福值進度條
    private GameObject m_Obj_SliderEffectRoot;          //滑動條特效掛點
    private GameObject m_Obj_OnceRedPoint;              //單抽紅點
    private GameObject m_Obj_AssetCostRoot;             //資產消耗根節點
    private GameObject m_Obj_OnceFreeDesc;              //單抽免費說明
    private UILabel m_Lb_BlessValue;                    //祝福值數值
    private UILabel m_Lb_FreeCountDown;                 //免費倒數時間文本
    private UILabel m_Lb_Once_Asset;                    //單抽資產消耗量
    private UILabel m_Lb_Once_YB;                       //單抽元寶消耗
    private UILabel m_Lb_Ten_Asset;                     //十連抽資產消耗量
    private UILabel m_Lb_Ten_YB;                        //十連抽元寶消耗
    private UILabel m_Lb_Fifth_Asset;                   //五十連抽資產消耗量
    private UILabel m_Lb_Fifth_YB;                      //五十連抽元寶消耗
    private UILabel m_Lb_AssetValue;                    //資產數值

    private UIButton m_Btn_Once;                        //單抽按鈕
    private UIButton m_Btn_OnceMask;                    //單抽遮罩按鈕
    private UIButton m_Btn_Ten;                         //十抽按鈕
    private UIButton m_Btn_Fifty;                       //五十抽按鈕
    private UIButton m_Btn_RateDesc;                    //概率說明按鈕

    /// <summary>
    /// Kept in PlayerDataPool, so the cooldown end time is held outside this panel.
    /// </summary>
    protected override long TreasureFreeTime
    {
        get => GameManager.Instance.PlayerDataPool.HuaShenTreasureFreeTime;
        set => GameManager.Instance.PlayerDataPool.HuaShenTreasureFreeTime = value;
    }

    public override void Awake()
    {
        // InitAttributes must come first because InitData reads the slider bar and cost labels.
        InitAttributes();
        InitData();
        BindEvents();
        // Start is called directly here, after the data and button bindings exist.
        Start();
        OnEnable();
    }

    protected override void InitData()
    {
        FXGROUPNAME = "HuaShenTreasureFx";
        // Must be set before base.InitData, which looks up the Tab_Treasure row by this type.
        m_TreasureType = ETreasureType.HuaShen;
        m_CostYuanBaoDicId = 30200023;
        base.InitData();
        m_BlessSlider = m_Obj_BlessSliderBar.GetComponent<UISlider>();
        // Added in Once, Ten, Fifty order to match CostNumList indices 0 to 2.
        m_TreasureAssetCostLbList.Add(m_Lb_Once_Asset);
        m_TreasureAssetCostLbList.Add(m_Lb_Ten_Asset);
        m_TreasureAssetCostLbList.Add(m_Lb_Fifth_Asset);
        m_YuanBaoCostLbList.Add(m_Lb_Once_YB);
        m_YuanBaoCostLbList.Add(m_Lb_Ten_YB);
        m_YuanBaoCostLbList.Add(m_Lb_Fifth_YB);
    }

    private void Start()
    {
        InitTreasureItemList();
        UpdateTreasureInfo();
        InitYuanBaoCost();
        // Shows the countdown or the free state right away instead of waiting for the first
        // Update.
        UpdateFreeTime();
    }

    private void InitTreasureItemList()
    {
        InitTreasureItemList(m_Panel_ItemList.transform);
    }
    //设置遮罩显示状态
    protected override void SetOnceMaskActive(bool isShow)
    {
        UIChecker.SetActive(m_Btn_OnceMask.gameObject, isShow);
    }
    //更新单抽红点
    protected override void UpdateOnceBtnRedPoint()
    {
        bool isShow = GameManager.Instance.UpAndRedPointManager.CheckHuaShenTreasureHunt();
        UIChecker.SetActive(m_Obj_OnceRedPoint, isShow);
    }
    //切换单抽按钮
    protected override void SwitchFreeOnce()
    {
        // While a free draw is available, the countdown and cost are hidden and the free note is
        // shown; otherwise the reverse.
        UIChecker.SetActive(m_Lb_FreeCountDown.gameObject, !m_IsFreeTimeOnce);
        UIChecker.SetActive(m_Obj_AssetCostRoot, !m_IsFreeTimeOnce);
        UIChecker.SetActive(m_Obj_OnceFreeDesc, m_IsFreeTimeOnce);
    }
    //设置免费时间显示
    protected override void SetFreeTime(string timeStr)
    {
        UIManager.SetLabel(m_Lb_FreeCountDown, timeStr);
    }
    //设置资产数量显示
    protected override void SetAssetValue(int count)
    {
        UIManager.SetLabel(m_Lb_AssetValue, count.ToString());
    }
    //更新寻宝祝福值
    protected override void UpdateTreasureBlessValue()
    {
        // Stored in the base field so UpdateShowPanel can send it with the result.
        m_TreasureValueInt = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_NewTreasureHuaShenLuckCount);
        float allValue = m_TreasureData.Blessing;
        // Float division: 30 of Blessing 100 gives 0.3 and the label "30/100".
        float percentValue = m_TreasureValueInt / allValue;
        // 0 divided by 0 gives NaN, which is mapped to an empty bar.
        if (float.IsNaN(percentValue))
        {
            percentValue = 0;
        }
        m_BlessSlider.value = percentValue;
        StringBuilder allFormationBuilder = MyStrBuilder.Get();
        allFormationBuilder.Append(m_TreasureValueInt);
        allFormationBuilder.Append("/");
        allFormationBuilder.Append(allValue);
        string allPowerStr = allFormationBuilder.ToString();
        MyStrBuilder.Recycle(allFormationBuilder);

        UIManager.SetLabel(m_Lb_BlessValue, allPowerStr);
        if (m_TreasureValueInt != 0)
        {
            // The effect is created only while its root has no children, so later calls just show
            // or hide it.
            if (m_Obj_SliderEffectRoot.transform.childCount == 0)
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jindutiao_huang_01_pop", m_Obj_SliderEffectRoot, 0, FXGROUPNAME);
            UIChecker.SetActive(m_Obj_SliderEffectRoot, true);
        }
        else
            UIChecker.SetActive(m_Obj_SliderEffectRoot, false);
    }

    //调整道具选中顺序
    protected override void SetItemSelectOrder()
    {
        base.SetItemSelectOrder();
        // With two or fewer entries there is no third index to move.
        if (m_ItemIndexOrderList.Count <= 2)       //添加交界区域判断
            return;
        // Moves the third item to the end of the cursor order; for 8 items the order becomes
        // 0,1,3,4,5,6,7,2.
        int index2 = m_ItemIndexOrderList[2];
        m_ItemIndexOrderList.RemoveAt(2);
        m_ItemIndexOrderList.Add(index2);
    }

    public override void OnEnable()
    {
        base.OnEnable();
    }

    public override void OnDisable()
    {
        base.OnDisable();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
        // Clears UI references after the base has removed effects and event handlers.
        PartMemberDispose();
    }
    private void Btn_Once_OnClick()
    {
        // Sends a free draw while the free flag is set, otherwise a paid single draw.
        if (m_IsFreeTimeOnce)
        {
            SendCheckLevel2PwdMsg(ETreasureCountType.Free);
        }
        else
        {
            SendCheckLevel2PwdMsg(ETreasureCountType.One);
        }
    }

    private void Btn_OnceMask_OnClick()
    {
        // Skips the running animation and opens the result at once.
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

    #region //初始化UI操作部分
    private void InitAttributes()
    {
        // Indices must match the order in the AttributeList on this object; buttons are taken from
        // slots 0, 1, 2, 4 and 6.
        AttributeList attribute = transform.GetComponent<AttributeList>();

        m_Panel_ItemList = attribute.m_lstGameObj[0];
        m_Obj_BlessSliderBar = attribute.m_lstGameObj[1];
        m_Obj_SliderEffectRoot = attribute.m_lstGameObj[2];
        m_Obj_OnceRedPoint = attribute.m_lstGameObj[3];
        m_Obj_AssetCostRoot = attribute.m_lstGameObj[4];
        m_Obj_OnceFreeDesc = attribute.m_lstGameObj[5];

        m_Lb_BlessValue = attribute.m_lstLabel[0];
        m_Lb_FreeCountDown = attribute.m_lstLabel[1];
        m_Lb_Once_Asset = attribute.m_lstLabel[2];
        m_Lb_Once_YB = attribute.m_lstLabel[3];
        m_Lb_Ten_Asset = attribute.m_lstLabel[4];
        m_Lb_Ten_YB = attribute.m_lstLabel[5];
        m_Lb_Fifth_Asset = attribute.m_lstLabel[6];
        m_Lb_Fifth_YB = attribute.m_lstLabel[7];
        m_Lb_AssetValue = attribute.m_lstLabel[8];

        m_Btn_Once = attribute.m_lstUIButton[0];
        m_Btn_OnceMask = attribute.m_lstUIButton[1];
        m_Btn_Ten = attribute.m_lstUIButton[2];
        m_Btn_Fifty = attribute.m_lstUIButton[4];
        m_Btn_RateDesc = attribute.m_lstUIButton[6];
    }
    private void BindEvents()
    {
        // The draw buttons all enter the base flow through SendCheckLevel2PwdMsg with their draw
        // count.
        m_Btn_Once.onClick.Add(new EventDelegate(Btn_Once_OnClick));
        m_Btn_OnceMask.onClick.Add(new EventDelegate(Btn_OnceMask_OnClick));
        m_Btn_Ten.onClick.Add(new EventDelegate(Btn_Ten_OnClick));
        m_Btn_Fifty.onClick.Add(new EventDelegate(Btn_Fifty_OnClick));
        m_Btn_RateDesc.onClick.Add(new EventDelegate(Btn_RateDesc_OnClick));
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
        m_Btn_OnceMask = null;
        m_Btn_Ten = null;
        m_Btn_Fifty = null;
        m_Btn_RateDesc = null;
    }
    #endregion
}
