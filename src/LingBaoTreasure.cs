/*
 * Runs one treasure-draw panel on top of CommonTreasure. It looks up its widgets by index from an
 * AttributeList, fills the base class's cost-label lists, and overrides the hooks the base calls
 * to show free-draw state, countdown text, asset count, red point and blessing progress. Awake
 * runs setup in a fixed order, since InitData reads the slider bar and cost labels that
 * InitAttributes assigns and BindEvents needs the buttons. Each draw button passes a count type to
 * SendCheckLevel2PwdMsg. The free-draw time lives in PlayerDataPool, and OnDestroy clears the
 * references InitAttributes set.
 */
using System.Text;
using Garrevex;
using UnityEngine;

public class LingBaoTreasure : CommonTreasure
{
    private GameObject m_Panel_ItemList;
    private GameObject m_Obj_BlessSliderBar;
    private GameObject m_Obj_SliderEffectRoot;
    private GameObject m_Obj_OnceRedPoint;
    private GameObject m_Obj_AssetCostRoot;
    private GameObject m_Obj_OnceFreeDesc;
    private UILabel m_Lb_BlessValue;
    private UILabel m_Lb_FreeCountDown;
    private UILabel m_Lb_Once_Asset;
    private UILabel m_Lb_Once_YB;
    private UILabel m_Lb_Ten_Asset;
    private UILabel m_Lb_Ten_YB;
    private UILabel m_Lb_Fifth_Asset;
    private UILabel m_Lb_Fifth_YB;
    private UILabel m_Lb_AssetValue;
    private UIButton m_Btn_Once;
    private UIButton m_Btn_OnceMask;
    private UIButton m_Btn_Ten;
    private UIButton m_Btn_Fifty;
    private UIButton m_Btn_RateDesc;
    private UISprite m_OneSpr;
    private UISprite m_TenSpr;
    private UISprite m_FifSpr;
    private UISprite m_CostSpr;

    private UISlider m_BlessSlider;

    /// <summary>
    /// Backed by PlayerDataPool.LingBaoTreasureFreeTime rather than a field, so the value outlives
    /// this component and stays separate from the ZhanHun panel's free time.
    /// </summary>
    protected override long TreasureFreeTime
    {
        get { return GameManager.Instance.PlayerDataPool.LingBaoTreasureFreeTime; }
        set { GameManager.Instance.PlayerDataPool.LingBaoTreasureFreeTime = value; }
    }

    /// <summary>
    /// Order matters: widgets first, then InitData, which uses them, then click bindings, then the
    /// first UI refresh in Start and the base OnEnable work.
    /// </summary>
    public override void Awake()
    {
        InitAttributes();
        InitData();
        BindEvents();
        Start();
        OnEnable();
    }

    /// <summary>
    /// Indices must match the prefab's AttributeList. The button list order is once, ten, fifty,
    /// mask, rate description, not the field order. A shorter list throws when it is indexed.
    /// </summary>
    private void InitAttributes()
    {
        AttributeList attribute_ = transform.GetComponent<AttributeList>();
        m_Panel_ItemList = attribute_.m_lstGameObj[0];
        m_Obj_BlessSliderBar = attribute_.m_lstGameObj[1];
        m_Obj_SliderEffectRoot = attribute_.m_lstGameObj[2];
        m_Obj_OnceRedPoint = attribute_.m_lstGameObj[3];
        m_Obj_AssetCostRoot = attribute_.m_lstGameObj[4];
        m_Obj_OnceFreeDesc = attribute_.m_lstGameObj[5];
        m_Lb_BlessValue = attribute_.m_lstLabel[0];
        m_Lb_FreeCountDown = attribute_.m_lstLabel[1];
        m_Lb_Once_Asset = attribute_.m_lstLabel[2];
        m_Lb_Once_YB = attribute_.m_lstLabel[3];
        m_Lb_Ten_Asset = attribute_.m_lstLabel[4];
        m_Lb_Ten_YB = attribute_.m_lstLabel[5];
        m_Lb_Fifth_Asset = attribute_.m_lstLabel[6];
        m_Lb_Fifth_YB = attribute_.m_lstLabel[7];
        m_Lb_AssetValue = attribute_.m_lstLabel[8];
        m_Btn_Once = attribute_.m_lstUIButton[0];
        m_Btn_Ten = attribute_.m_lstUIButton[1];
        m_Btn_Fifty = attribute_.m_lstUIButton[2];
        m_Btn_OnceMask = attribute_.m_lstUIButton[3];
        m_Btn_RateDesc = attribute_.m_lstUIButton[4];
        m_OneSpr = attribute_.m_lstSprite[0];
        m_TenSpr = attribute_.m_lstSprite[1];
        m_FifSpr = attribute_.m_lstSprite[2];
        m_CostSpr = attribute_.m_lstSprite[3];
    }

    private void BindEvents()
    {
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
        m_OneSpr = null;
        m_TenSpr = null;
        m_FifSpr = null;
        m_CostSpr = null;
    }

    /// <summary>
    /// FXGROUPNAME, m_TreasureType and m_CostYuanBaoDicId are assigned before base.InitData() so
    /// they are already set when the base runs.
    /// </summary>
    protected override void InitData()
    {
        FXGROUPNAME = "LingBaoTreasureFx";
        m_TreasureType = ETreasureType.ChaoFanNew;
        m_CostYuanBaoDicId = 30200034;
        base.InitData();
        m_BlessSlider = m_Obj_BlessSliderBar.GetComponent<UISlider>();
        // Both lists are filled in the order once, ten, fifty, so index 0, 1 and 2 of each list
        // belong to the same button.
        m_TreasureAssetCostLbList.Add(m_Lb_Once_Asset);
        m_TreasureAssetCostLbList.Add(m_Lb_Ten_Asset);
        m_TreasureAssetCostLbList.Add(m_Lb_Fifth_Asset);
        m_YuanBaoCostLbList.Add(m_Lb_Once_YB);
        m_YuanBaoCostLbList.Add(m_Lb_Ten_YB);
        m_YuanBaoCostLbList.Add(m_Lb_Fifth_YB);
    }

    /// <summary>
    /// Called from Awake after InitData, so the slider, label lists and item panel are ready before
    /// the item list, costs and free timer are drawn.
    /// </summary>
    void Start()
    {
        SetSpr();
        InitTreasureItemList();
        UpdateTreasureInfo();
        InitYuanBaoCost();
        UpdateFreeTime();
    }

    private void SetSpr()
    {
        // All four sprites get the same name from SetCoinSpr, so the three draw costs and the
        // asset display show one coin icon.
        m_OneSpr.spriteName = SetCoinSpr();
        m_TenSpr.spriteName = SetCoinSpr();
        m_FifSpr.spriteName = SetCoinSpr();
        m_CostSpr.spriteName = SetCoinSpr();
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
        bool isComfortableChaoFanRP = GameManager.Instance.UpAndRedPointManager.CheckLingBaoTreasureHunt();
        UIChecker.SetActive(m_Obj_OnceRedPoint,isComfortableChaoFanRP);
    }

    /// <summary>
    /// Free draw available: the countdown and cost root are hidden and the free description is
    /// shown. Otherwise the reverse.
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
    /// Reads the luck counter from mission data, draws it as a fraction of m_TreasureData.Blessing
    /// on the slider and label, and shows the bar effect only while the counter is nonzero.
    /// </summary>
    protected override void UpdateTreasureBlessValue()
    {
        m_TreasureValueInt = GameManager.gameManager.MissionManager.Missions
            .GetMissionDataById(EMissionDataId.EMD_NewTreasureLuckCountNew);
        float maxBlessValue = m_TreasureData.Blessing;
        // Float division. For example, counter 30 and Blessing 100 give slider 0.3 and label
        // "30/100".
        float currentBlessValue = m_TreasureValueInt / maxBlessValue;
        // 0 / 0 yields NaN, which would be an invalid slider value, so it is shown as an empty
        // bar.
        if (float.IsNaN(currentBlessValue))
        {
            currentBlessValue = 0;
        }
        m_BlessSlider.value = currentBlessValue;
        StringBuilder blessSb = MyStrBuilder.Get();
        blessSb.Append(m_TreasureValueInt);
        blessSb.Append("/");
        blessSb.Append(maxBlessValue);
        string blessText = blessSb.ToString();
        MyStrBuilder.Recycle(blessSb);
        UIManager.SetLabel(m_Lb_BlessValue, blessText);
        if (m_TreasureValueInt != 0)
        {
            // The effect is created only while the root has no children, so repeated refreshes
            // reuse one instance instead of stacking copies.
            if (m_Obj_SliderEffectRoot.transform.childCount == 0)
            {
                EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_jindutiao_huang_01_pop",
                    m_Obj_SliderEffectRoot,0,FXGROUPNAME);
            }
            UIChecker.SetActive(m_Obj_SliderEffectRoot, true);
        }
        else
        {
            UIChecker.SetActive(m_Obj_SliderEffectRoot, false);
        }
    }

    /// <summary>
    /// After the base builds the order, the entry at position 2 is moved to the end. For example,
    /// [0,1,2,3,4] becomes [0,1,3,4,2]. Lists shorter than 3 are left unchanged.
    /// </summary>
    protected override void SetItemSelectOrder()
    {
        base.SetItemSelectOrder();
        if (m_ItemIndexOrderList.Count < 3)
        {
            return;
        }

        int secondItemIndex = m_ItemIndexOrderList[2];
        m_ItemIndexOrderList.RemoveAt(2);
        m_ItemIndexOrderList.Add(secondItemIndex);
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
    /// Base cleanup runs before the widget references are cleared.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        PartMemberDispose();
    }

    /// <summary>
    /// While a free draw is available, the single-draw button sends the Free count type instead of
    /// One.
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
}
