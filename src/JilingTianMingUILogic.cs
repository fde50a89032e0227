/*
 * Drives the destiny level panel. It reads the player's level from JiLingData and the level-up
 * table, then fills attribute labels, the progress sliders and the ball sprites, and sends a
 * level-up request on click. Awake first resolves widget references, then resets the visuals and
 * refreshes money, effects, red points and attributes before subscribing to three events.
 * Afterwards, the money event recolors the cost label, the level event redraws the attributes and
 * replays the effects, and the red point event toggles the badges. The cached money field is
 * shared state: UpdateAttr reads it, so it must be filled first.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// 天命模块的UILOGIC实现
/// </summary>
public class JiLingTianMingUILogic : ComponentBase
{
    #region 成员应用
    //通用标题栏
    UICommonTitle m_Title;

    /// <summary>
    /// Each child of this object carries a UISprite used as a filled progress bar, one per segment
    /// between balls.
    /// </summary>
    GameObject m_SliderList;

    /// <summary>
    /// Each child is expected to have "Sprite", "Name" and "Effect" children, all looked up by path
    /// below.
    /// </summary>
    GameObject m_BallList;

    GameObject m_BaseAttr;

    GameObject m_DecRedPoint;

    GameObject m_LevelUpRedPoint;

    GameObject m_EffectPoints;

    GameObject m_BgObj;

    UIButton m_LevelUpBtn;

    UILabel m_Level;

    UILabel m_NeedCount;


    /// <summary>
    /// Four labels: index 0 shows the level, and indexes 1 to 3 show the three attribute values.
    /// </summary>
    UILabel[] m_AttrLevel;

    UILabel[] m_AttrNextValue;

    /// <summary>
    /// Only three names, for Attr2 to Attr4, so m_AttrName[k] pairs with m_AttrLevel[k + 1].
    /// </summary>
    UILabel[] m_AttrName;

    UISprite[] m_Slider;

    UISprite[] m_Ball;

    GameObject m_LevelUpNeed;

    /// <summary>
    /// Re-reads the data pool on every access rather than caching a reference.
    /// </summary>
    JiLingData mJiLingData { get { return GameManager.gameManager.PlayerDataPool.JiLingData; } }
    /// <summary>
    /// -1 until UpdateMoney runs; after that it holds the balance used by UpdateAttr to color the
    /// cost label.
    /// </summary>
    long money = -1;
    #endregion

    #region 公开接口
    /// <summary>
    /// 初始化
    /// </summary>
    public override void Awake()
    {
        // Must run first, because every later step dereferences the fields it fills.
        InitAttr();
        SetAllIsFalse();
        // Runs before UpdateAttr so that money is set when the cost color is computed.
        UpdateMoney();
        InitLeftEffect();
        UpdateRedPoint();
        UpdateAttr();
        // Subscribes to events directly from Awake.
        OnEnable();
    }
    /// <summary>
    /// 启用
    /// </summary>
    public override void OnEnable()
    {
        // Each registration here is paired with an UnRegisterEvent in OnDisable using the same
        // handler.
        CEventManager.Instance.RegisterEvent(EEventType.Event_JLUpdateTianmingMoney, UpdateMoney);
        CEventManager.Instance.RegisterEvent(EEventType.Event_JLUpdateTianming, LevelUp);

        CEventManager.Instance.RegisterEvent(EEventType.Event_JLUpdateTianmingRedPoint, UpdateRedPoint);
    }
    /// <summary>
    /// 禁用
    /// </summary>
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JLUpdateTianmingMoney, UpdateMoney);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JLUpdateTianming, LevelUp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_JLUpdateTianmingRedPoint, UpdateRedPoint);
    }
    //释放
    public override void OnDestroy()
    {
        // Teardown only removes the event subscriptions.
        OnDisable();
    }
    #endregion

    #region 私有函数
    //初始化属性面板
    private void InitAttr()
    {
        var list = GetAttrList();

        // Widgets are taken by fixed index, so the order of the attribute list on the object must
        // match these positions.
        m_Title = CheckAndAddComp<UICommonTitle>(list.m_lstGameObj[0]);
        m_Title.Init(615, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao,MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        m_SliderList = list.m_lstGameObj[1];
        m_BallList = list.m_lstGameObj[2];
        m_BaseAttr = list.m_lstGameObj[3];
        m_DecRedPoint = list.m_lstGameObj[4];
        m_LevelUpRedPoint = list.m_lstGameObj[5];
        m_EffectPoints = list.m_lstGameObj[6];
        m_BgObj = list.m_lstGameObj[7];
        m_LevelUpNeed = list.m_lstGameObj[8];
        m_Level = list.m_lstLabel[0];
        m_NeedCount = list.m_lstLabel[1];
        // The button at index 2 is kept as a field because UpdateAttr disables it and relabels it
        // at max level.
        m_LevelUpBtn = list.m_lstUIButton[2].GetComponent<UIButton>();
        list.m_lstUIButton[0].GetComponent<UIButton>().onClick.Add(new EventDelegate(AttrInfoBtnOnClick));
        list.m_lstUIButton[1].GetComponent<UIButton>().onClick.Add(new EventDelegate(DecBtnOnClick));
        list.m_lstUIButton[2].GetComponent<UIButton>().onClick.Add(new EventDelegate(LevelUpBtnOnClick));

        m_AttrLevel = new UILabel[4];
        m_AttrLevel[0] = m_BaseAttr.transform.Find("Attr1/Level").GetComponent<UILabel>();
        m_AttrLevel[1] = m_BaseAttr.transform.Find("Attr2/Level").GetComponent<UILabel>();
        m_AttrLevel[2] = m_BaseAttr.transform.Find("Attr3/Level").GetComponent<UILabel>();
        m_AttrLevel[3] = m_BaseAttr.transform.Find("Attr4/Level").GetComponent<UILabel>();

        m_AttrNextValue = new UILabel[4];
        m_AttrNextValue[0] = m_BaseAttr.transform.Find("Attr1/NextValue").GetComponent<UILabel>();
        m_AttrNextValue[1] = m_BaseAttr.transform.Find("Attr2/NextValue").GetComponent<UILabel>();
        m_AttrNextValue[2] = m_BaseAttr.transform.Find("Attr3/NextValue").GetComponent<UILabel>();
        m_AttrNextValue[3] = m_BaseAttr.transform.Find("Attr4/NextValue").GetComponent<UILabel>();

        // Attr1 has no name label here; its row shows the level instead.
        m_AttrName = new UILabel[3];
        m_AttrName[0] = m_BaseAttr.transform.Find("Attr2/Label").GetComponent<UILabel>();
        m_AttrName[1] = m_BaseAttr.transform.Find("Attr3/Label").GetComponent<UILabel>();
        m_AttrName[2] = m_BaseAttr.transform.Find("Attr4/Label").GetComponent<UILabel>();

        m_Slider = new UISprite[m_SliderList.transform.childCount];
        for (int i = 0; i < m_SliderList.transform.childCount; i++)
        {
            m_Slider[i] = m_SliderList.transform.GetChild(i).GetComponent<UISprite>();
        }

        m_Ball = new UISprite[m_BallList.transform.childCount];

        for (int i = 0; i < m_Ball.Length; i++)
        {
            // The recolored sprite is the "Sprite" child, not the ball root.
            m_Ball[i] = m_BallList.transform.GetChild(i).transform.Find("Sprite").GetComponent<UISprite>();
        }

    }

    //设置所有项目为不可用状态
    private void SetAllIsFalse()
    {
        for (int i = 0; i < m_SliderList.transform.childCount; i++)
        {
            UISprite sprite = m_SliderList.transform.GetChild(i).GetComponent<UISprite>();
            // Sliders are switched to Filled with fillAmount 0, so every bar starts empty until
            // InitLeftEffect fills them.
            sprite.type = UIBasicSprite.Type.Filled;
            sprite.fillAmount = 0;
        }

        List<Tab_JiLingDestinyAddAttr> lstData = DataInstance<Tab_JiLingDestinyAddAttr>.Instance.ListData;
        for (int i = 0; i < m_BallList.transform.childCount; i++)
        {
            m_BallList.transform.GetChild(i).transform.Find("Sprite").GetComponent<UISprite>().spriteName = "TianMingBall_Gray";
        }
        // Names come from table rows by index, so the ball list needs at least as many children as
        // the table has rows.
        for (int i = 0; i < lstData.Count; i++)
        {
            m_BallList.transform.GetChild(i).transform.Find("Name").GetComponent<UILabel>().text = lstData[i].Name;
        }
    }
    //升级
    private void LevelUp()
    {
        // Runs on Event_JLUpdateTianming, redrawing the numbers first and then replaying the
        // left-side effects.
        UpdateAttr();
        SetLeftListState();
    }

    private void UpdateAttr()
    {
        // At level 0 the next-value column is hidden, because the panel previews row 1 as the
        // current row.
        if (mJiLingData.DestinyLevel == 0)
        {
            for (int i = 0; i < m_AttrNextValue.Length; i++)
            {
                m_AttrNextValue[i].gameObject.SetActive(false);
            }
        }
        else
        {
            for (int i = 0; i < m_AttrNextValue.Length; i++)
            {
                m_AttrNextValue[i].gameObject.SetActive(true);
            }
        }

        
        // Level 0 is shown as row 1. For example, at level 0, row 1 fills the values and row 2 is
        // fetched, but its next-value labels stay hidden.
        int lv = mJiLingData.DestinyLevel == 0 ? 1 : mJiLingData.DestinyLevel;
        Tab_JiLingDestinyLevelUp curdata = DataInstance<Tab_JiLingDestinyLevelUp>.Instance.GetDataById(lv);
        if (curdata == null)
        {
            // A missing row leaves every label unchanged, including m_Level below.
            return;
        }
        UIManager.SetLabel(m_AttrLevel[0], lv.ToString());
        UIManager.SetLabel(m_AttrLevel[1], curdata.AttrValueList[0].ToString());
        UIManager.SetLabel(m_AttrLevel[2], curdata.AttrValueList[1].ToString());
        UIManager.SetLabel(m_AttrLevel[3], curdata.AttrValueList[2].ToString());
        UIManager.SetLabel(m_AttrName[0], StrDictionary.GetClientDictionaryString(curdata.AttrIDList[0]) + ":");
        UIManager.SetLabel(m_AttrName[1], StrDictionary.GetClientDictionaryString(curdata.AttrIDList[1]) + ":");
        UIManager.SetLabel(m_AttrName[2], StrDictionary.GetClientDictionaryString(curdata.AttrIDList[2]) + ":");

        Tab_JiLingDestinyLevelUp nextdata = DataInstance<Tab_JiLingDestinyLevelUp>.Instance.GetDataById(lv + 1);
        if (nextdata != null)
        {
            UIManager.SetLabel(m_AttrNextValue[0], (lv + 1).ToString());
            // Shows the increase, not the total. For example, a current value of 100 and a next
            // value of 130 show "+30".
            UIManager.SetLabel(m_AttrNextValue[1], "+" + (nextdata.AttrValueList[0] - curdata.AttrValueList[0]));
            UIManager.SetLabel(m_AttrNextValue[2], "+" + (nextdata.AttrValueList[1] - curdata.AttrValueList[1]));
            UIManager.SetLabel(m_AttrNextValue[3], "+" + (nextdata.AttrValueList[2] - curdata.AttrValueList[2]));
            // When a next row exists, the names are overwritten with that row's attribute IDs.
            UIManager.SetLabel(m_AttrName[0], StrDictionary.GetClientDictionaryString(nextdata.AttrIDList[0]) + ":");
            UIManager.SetLabel(m_AttrName[1], StrDictionary.GetClientDictionaryString(nextdata.AttrIDList[1]) + ":");
            UIManager.SetLabel(m_AttrName[2], StrDictionary.GetClientDictionaryString(nextdata.AttrIDList[2]) + ":");

            // At level 0 the price shown is row 1's cost, which buys the first level; otherwise it
            // is the cost of row lv + 1.
            if (mJiLingData.DestinyLevel == 0)
            {
                mJiLingData.SetNeedCountColor(m_NeedCount, money, curdata.CostValue);
            }
            else
            {
                mJiLingData.SetNeedCountColor(m_NeedCount, money, nextdata.CostValue);
            }
            
        }
        else
        {
            // With no next row the level is the maximum: the preview and the cost are hidden, and
            // the button is disabled and relabeled with string 1752.
            for (int i = 0; i < m_AttrNextValue.Length; i++)
            {
                m_AttrNextValue[i].transform.gameObject.SetActive(false);
            }
            m_LevelUpNeed.SetActive(false);
            m_LevelUpBtn.isEnabled = nextdata != null;

            m_LevelUpBtn.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(1752);
        }

        // Shows the real DestinyLevel, so level 0 appears here even though the rows above show row
        // 1.
        UIManager.SetLabel(m_Level, StrDictionary.GetClientDictionaryString(30050061, mJiLingData.DestinyLevel));
    }
    //初始化左侧特效和滑动条
    private void InitLeftEffect()
    {
        // Ball 12 is lit by its own unlocking level from row 12 of the table, which needs at least
        // 13 rows and 13 balls.
        if (mJiLingData.DestinyLevel >= DataInstance<Tab_JiLingDestinyAddAttr>.Instance.ListData[12].UnlockingLevel)
        {
            m_Ball[12].spriteName = "TianMingBall";
            // Checking for an existing child under "Effect" keeps repeated calls from stacking
            // duplicate effects.
            if (m_BallList.transform.GetChild(12).transform.Find("Effect").childCount == 0)
            {
                EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_JLtianming_01", m_BallList.transform.GetChild(12).transform.Find("Effect").gameObject, 0, "WS_UI_JLtianming_01");
            }
        }

        for (int i = 0; i < m_Ball.Length; i++)
        {
            // Lights the balls below GetExtractBaseData() - 1. For example, a value of 4 lights
            // balls 0 to 2.
            if (i < mJiLingData.GetExtractBaseData() - 1)
            {
                m_Ball[i].spriteName = "TianMingBall";

                if (m_BallList.transform.GetChild(i).transform.Find("Effect").childCount == 0)
                {
                    EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_JLtianming_01", m_BallList.transform.GetChild(i).transform.Find("Effect").gameObject, 0, "WS_UI_JLtianming_01");
                }
            }
        }

        for (int i = 0; i < m_Slider.Length; i++)
        {
            // Below level 1 every slider stays empty.
            if (mJiLingData.DestinyLevel < 1)
            {
                break;
            }

            // Before the unlocking level of row id 2 is reached, every lit segment gets the
            // partial fill. After it, segments below value - 2 are full and segment value - 2 is
            // partial. For example, a value of 5 makes segments 0 to 2 full and segment 3 partial.
            if (mJiLingData.DestinyLevel < DataInstance<Tab_JiLingDestinyAddAttr>.Instance.GetDataById(2).UnlockingLevel)
            {
                if (i < mJiLingData.GetExtractBaseData() - 1)
                {
                    m_Slider[i].color = Color.white;
                    m_Slider[i].fillAmount = mJiLingData.GetLastFillAmount();
                }
            }
            else
            {
                if (i < mJiLingData.GetExtractBaseData() - 2)
                {
                    m_Slider[i].color = Color.white;
                    m_Slider[i].fillAmount = 1;
                }
                else
                {
                    if (i < mJiLingData.GetExtractBaseData() - 1)
                    {
                        m_Slider[i].color = Color.white;
                        m_Slider[i].fillAmount = mJiLingData.GetLastFillAmount();
                    }
                }
            }
        }
    }
    //刷新左侧列表
    private void SetLeftListState()
    {
        // Reapplies the persistent ball and slider state, then plays one-off effects on the
        // background and on every effect point, passing 1000 and 2000 as the last argument.
        InitLeftEffect();
        EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_ZC_zfshengji_01_tip", m_BgObj, 0, "WS_UI_ZC_zfshengji_01_tip", 1000);
        for (int i = 0; i < m_EffectPoints.transform.childCount; i++)
        {
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_shuxingtisheng_01_tip", m_EffectPoints.transform.GetChild(i).transform.gameObject, 0, "WS_UI_shuxingtisheng_01_tip", 2000);

        }
    }

    //更改天命消耗
    private void UpdateMoney()
    {
        // Caches the balance of money type 61 for later use by UpdateAttr.
        money = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(61);

        // This uses the same level 0 to 1 mapping as UpdateAttr, and like it takes the cost from
        // row 1 at level 0 and from row lv + 1 above that.
        int lv = mJiLingData.DestinyLevel == 0 ? 1 : mJiLingData.DestinyLevel;
        Tab_JiLingDestinyLevelUp nextdata = DataInstance<Tab_JiLingDestinyLevelUp>.Instance.GetDataById(lv + 1);
        // At the maximum level no row lv + 1 exists, so the cost label keeps its previous color.
        if (nextdata != null)
        {
            mJiLingData.SetNeedCountColor(m_NeedCount, money, (mJiLingData.DestinyLevel == 0 ? DataInstance<Tab_JiLingDestinyLevelUp>.Instance.GetDataById(lv) : nextdata).CostValue);
        }
    }

    //更变红点
    private void UpdateRedPoint()
    {
        // Both badges follow JiLingData predicates and are refreshed only here, on Awake and on
        // the red point event.
        m_LevelUpRedPoint.SetActive(mJiLingData.BTianMingEnough());
        m_DecRedPoint.SetActive(mJiLingData.TianMingDecom());
    }

    #endregion

    #region 按钮事件
    private void AttrInfoBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    private void DecBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        UIManager.ShowUI(620);
    }

    private void LevelUpBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // The tip shows only when resources are short and a next level still exists; in every
        // other case the request is sent.
        if (!mJiLingData.BTianMingEnough() && !TianMingMaxLevel())
        {
            MessageTipManager.ShowTips(30050103);
            return;
        }

        // The request is sent with no fields set.
        CG_JiLingDestinyLevelUp data = new CG_JiLingDestinyLevelUp();
        NetWorkHelper.Instance.SendMessage(data);
    }

    private bool TianMingMaxLevel()
    {
        // The level counts as maximum when the table has no row for DestinyLevel + 1.
        if (DataInstance<Tab_JiLingDestinyLevelUp>.Instance.GetDataById(mJiLingData.DestinyLevel + 1) == null)
        {
            return true;
        }
        return false;
    }
    #endregion
}
