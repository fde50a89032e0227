/*
 * Runs the ZhanHun treasure-draw panel with the same structure as LingBaoTreasure. It uses its own
 * treasure type, effect group, free-time field, luck counter and red-point check. Widgets come
 * from an AttributeList by index, cost labels feed the base class lists, and the CommonTreasure
 * hooks update the free-draw, countdown, asset, red-point and blessing displays. Awake must assign
 * widgets before InitData and bindings, and OnDestroy clears them after the base cleanup.
 */
using System.Text;
using Garrevex;
using UnityEngine;

public class ZhanHunTreasure : CommonTreasure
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
    /// Reads and writes PlayerDataPool.ZhanHunTreasureFreeTime, so the free-draw time persists
    /// outside this component and is kept apart from LingBao's.
    /// </summary>
    protected override long TreasureFreeTime
    {
        get { return GameManager.Instance.PlayerDataPool.ZhanHunTreasureFreeTime; }
        set { GameManager.Instance.PlayerDataPool.ZhanHunTreasureFreeTime = value; }
    }

    /// <summary>
    /// InitAttributes must run first because InitData and BindEvents dereference the widgets it
    /// assigns. Start is then run for the initial refresh.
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
    /// Positions are fixed by the prefab. Buttons are read as once, ten, fifty, mask, rate
    /// description. Any mismatch binds the wrong widget or throws on a short list.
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
    /// The type, effect group and cost id are set ahead of base.InitData() so they are present when
    /// it runs.
    /// </summary>
    protected override void InitData()
    {
        FXGROUPNAME = "ZhanHunTreasureFx";
        m_TreasureType = ETreasureType.HuaShenNew;
        m_CostYuanBaoDicId = 30200045;
        base.InitData();
        m_BlessSlider = m_Obj_BlessSliderBar.GetComponent<UISlider>();
        // Filled in once, ten, fifty order so each index pairs an asset label with the matching
        // cost label of the same button.
        m_TreasureAssetCostLbList.Add(m_Lb_Once_Asset);
        m_TreasureAssetCostLbList.Add(m_Lb_Ten_Asset);
        m_TreasureAssetCostLbList.Add(m_Lb_Fifth_Asset);
        m_YuanBaoCostLbList.Add(m_Lb_Once_YB);
        m_YuanBaoCostLbList.Add(m_Lb_Ten_YB);
        m_YuanBaoCostLbList.Add(m_Lb_Fifth_YB);
    }

    /// <summary>
    /// Runs inside Awake after InitData, so the sprites, item list, costs and free timer are drawn
    /// from prepared state.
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
        m_OneSpr.spriteName = SetCoinSpr();
        m_TenSpr.spriteName = SetCoinSpr();
        m_FifSpr.spriteName = SetCoinSpr();
        m_CostSpr.spriteName = SetCoinSpr();
    }

    private void InitTreasureItemList()
    {
        InitTreasureItemList(m_Panel_ItemList.transform);
    }

    /// <summary>
    /// The mask button covers the single-draw button when the base asks for it, and its clicks go
    /// to OnMaskClick.
    /// </summary>
    protected override void SetOnceMaskActive(bool isShow)
    {
        UIChecker.SetActive(m_Btn_OnceMask.gameObject, isShow);
    }

    protected override void UpdateOnceBtnRedPoint()
    {
        bool isComfortableChaoFanRP = GameManager.Instance.UpAndRedPointManager.CheckZhanHunTreasureHunt();
        UIChecker.SetActive(m_Obj_OnceRedPoint,isComfortableChaoFanRP);
    }

    /// <summary>
    /// Shows either the countdown plus cost (no free draw) or the free description (free draw
    /// ready), never both.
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
    /// Same calculation as the LingBao panel but with the HuaShen luck counter. The counter over
    /// m_TreasureData.Blessing drives both the slider and the "value/max" label.
    /// </summary>
    protected override void UpdateTreasureBlessValue()
    {
        m_TreasureValueInt = GameManager.gameManager.MissionManager.Missions
            .GetMissionDataById(EMissionDataId.EMD_NewTreasureHuaShenLuckCountNew);
        float maxBlessValue = m_TreasureData.Blessing;
        // For example, counter 45 and Blessing 150 give a slider value of 0.3.
        float currentBlessValue = m_TreasureValueInt / maxBlessValue;
        // Covers counter and Blessing both zero, where the division gives NaN, by showing zero
        // progress.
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
            // Only one effect instance is created under the root. Later calls just toggle the
            // root's visibility.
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
    /// Moves the third entry of the base order to the end. For example, [5,6,7,8] becomes
    /// [5,6,8,7]. Fewer than 3 entries are kept as the base made them.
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
    /// Base cleanup first, then the cached widget references are released.
    /// </summary>
    public override void OnDestroy()
    {
        base.OnDestroy();
        PartMemberDispose();
    }

    /// <summary>
    /// Chooses the Free count type while m_IsFreeTimeOnce is set, and One otherwise.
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
