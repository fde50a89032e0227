/*
 * Shows one draw-count reward row: the row's items from its config, a draw progress label and a
 * button state taken from the shared activity data. The owning panel builds each row through
 * OnInitData and later calls UpdateButtonState when reward state changes. The same row serves the
 * egg and apple activities, picked by the activity type given to OnInitData.
 */
using Games.GlobeDefine;
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One reward row; m_CurConfig and m_ActivityType are set by OnInitData and used by every later
/// call.
/// </summary>
public class ActivityZaDanAward : ComponentBase
{
    private UIScrollView m_ItemScrollView;
    private UIGrid m_ItemGrid;
    private GameObject m_ItemInfo;
    private GameObject m_GetBtn;
    private GameObject m_YiLingQu;
    private GameObject m_NoBtn;
    private UILabel m_DesLabel;

    private Tab_SYHZaDanPingGuoNumReward m_CurConfig;
    private int m_ActivityType;

    private ActivityZaDanData ActivityZaDanData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.ActivityZaDanData;
        }
    }

    public override void Awake()
    {
        InitInspector();
    }

    /// <summary>
    /// Widget slots 0 to 4 and label 0 must match the prefab's attribute list; button 0 is the
    /// claim button and m_GetBtn is its GameObject.
    /// </summary>
    private void InitInspector()
    {
        AttributeList attr = GetAttrList();

        List<GameObject> lstGo = attr.m_lstGameObj;
        m_ItemScrollView = lstGo[0].GetComponent<UIScrollView>();
        m_ItemGrid = lstGo[1].GetComponent<UIGrid>();
        m_ItemInfo = lstGo[2];
        m_NoBtn = lstGo[3];
        m_YiLingQu = lstGo[4];

        List<UILabel> lstLabelAt = attr.m_lstLabel;
        m_DesLabel = lstLabelAt[0];

        List<UIButton> lstButton = attr.m_lstUIButton;
        lstButton[0].onClick.Add(new EventDelegate(OnGetBtnClick));
        m_GetBtn = lstButton[0].gameObject;
    }

    /// <summary>
    /// ItemIdList and ItemCountList are read by the same index; entries with a negative id or a
    /// count of 0 or less get no slot, so shown items stay contiguous.
    /// </summary>
    public void OnInitData(Tab_SYHZaDanPingGuoNumReward config, int activityType)
    {
        m_CurConfig = config;
        m_ActivityType = activityType;
        if (m_CurConfig == null) return;
        int index = 0;
        for (int i = 0; i < m_CurConfig.ItemIdList.Count; i++)
        {
            int itemId = m_CurConfig.ItemIdList[i];
            int itemCount = m_CurConfig.ItemCountList[i];
            if (itemId >= 0 && itemCount > 0)
            {
                GameObject goItem = UITool.GetOrCreateGo(index, m_ItemGrid.transform, m_ItemInfo);
                Games.Item.CItem cItem = new Games.Item.CItem(); ;
                cItem.ItemId = itemId;
                cItem.ItemCount = itemCount;
                UIItemCtrl itemCtrl = CheckAndAddComp<UIItemCtrl>(goItem);
                itemCtrl.ChangeItem(cItem);
                itemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
                index++;
            }
        }
        // The filled count is passed so extra item slots from an earlier config can be turned off
        // before layout.
        UITool.SetChildActiveFalse(index, m_ItemGrid.transform);
        m_ItemScrollView.ResetPosition();
        m_ItemGrid.Reposition();

        UpdateButtonState();
    }

    /// <summary>
    /// State 0 shows m_NoBtn, 1 the claim button, 2 m_YiLingQu; any other value hides all three.
    /// The label shows DrawTimes against the config's num, using egg data and text 40001015 unless
    /// the type is Apple.
    /// </summary>
    public void UpdateButtonState()
    {
        int state = ActivityZaDanData.GetRewardStateByConfigAndType(m_CurConfig, m_ActivityType);
        m_NoBtn.SetActive(state == 0);
        m_GetBtn.SetActive(state == 1);
        m_YiLingQu.SetActive(state == 2);

        if (m_CurConfig == null) return;
        WELTATROZaDanData activitydData = ActivityZaDanData.EggData;
        int dId = 40001015;
        if (m_ActivityType == (int)ActivityZaDanType.Apple)
        {
            activitydData = ActivityZaDanData.AppleData;
            dId = 40002211;
        }
        if (activitydData == null) return;
        UIManager.SetLabel(m_DesLabel, StrDictionary.GetClientDictionaryString(dId, activitydData.DrawTimes, m_CurConfig.num));
    }

    #region 点击事件
    private void OnGetBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundEffectID.BtnClickSound, 1.0f);

        // Only the Egg type uses the egg activity id; any other type uses the apple activity id.
        // The config id is sent as Param to name the reward being claimed.
        int activityId = m_ActivityType == (int)ActivityZaDanType.Egg ?
            GameManager.gameManager.ServerCfg.ActivityEggActivityId : GameManager.gameManager.ServerCfg.ActivityAppleActivityId;
        CG_ActivityZaDan_Ask msg = new CG_ActivityZaDan_Ask();
        msg.Action = (int)ActivityZaDanOptType.ZaDanAward;
        msg.ActivityId = activityId;
        msg.Param = m_CurConfig.id;
        NetworkSystem.Instance.SendMessage(msg);
    }
    #endregion
}
