/*
 * Drives one skill cell inside a plan. Init shows the icon, name and level, and locks the cell
 * when the level is below 1. It then marks the cell selected if its SkillExID is in the given
 * plan's list; the update event repeats this check for another plan id. A press starts a counter
 * that Update advances, and once it reaches PRESS_GAP a skill tip is shown. A release before that
 * counts as a click, which plays a sound and then either shows a locked message or calls the
 * callback.
 */
using System;
using Garrevex;
using UnityEngine;

public class ShenTongPlanChildItem : ComponentBase
{
    private UISprite sprite;
    private UILabel nameLabel;
    private UILabel level;
    public GameObject selectSprite;
    private GameObject lockSprite;
    private ProUIButton btn;
    private Tab_SkillEx info;
    private Games.SkillModle.OwnSkillData ownData;
    private Action<Tab_SkillEx> onClick;
    private bool isLock;
    /// <summary>
    /// Compared against a counter that goes up by one per Update call, not against seconds.
    /// </summary>
    private const float PRESS_GAP = 1.0f;
    public static ShenTongPlanChildItem selectItem;
    private AttributeList m_AttriList;
    private bool isShowTip;
    public Games.SkillModle.OwnSkillData OwnData
    {
        get { return ownData; }
    }

    public override void Awake()
    {
        InitAttr();
        selectSprite.SetActive(false);
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdateShenTongSelect, UpdateSelectIcon);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdateShenTongSelect, UpdateSelectIcon);
    }

    /// <summary>
    /// After a press sets counter to 0, the first Update moves it to 1. The next Update sees 1
    /// &gt;= PRESS_GAP and shows the tip, and isShowTip stops it from showing again.
    /// </summary>
    public override void Update()
    {
        if (counter != -1 && !isShowTip)
        {
            if (counter >= PRESS_GAP)
            {
                isShowTip = true;
                Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
                Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.ShenTongSkill, pos,
                    info.SkillExID, 0);
            }

            counter++;
        }
    }

    /// <summary>
    /// Unregisters the event listener on destroy as well.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// 初始化UI
    /// </summary>
    private void InitAttr()
    {
        m_AttriList = GetAttrList();
        
        if (m_AttriList.m_lstSprite[0] != null)
            sprite = m_AttriList.m_lstSprite[0];
        if (m_AttriList.m_lstLabel[0] != null)
            nameLabel = m_AttriList.m_lstLabel[0];
        if (m_AttriList.m_lstLabel[1] != null)
            level = m_AttriList.m_lstLabel[1];
        if (m_AttriList.m_lstGameObj[0] != null)
            selectSprite = m_AttriList.m_lstGameObj[0];
        if (m_AttriList.m_lstGameObj[1] != null)
            lockSprite = m_AttriList.m_lstGameObj[1];
        btn = gameObject.GetComponent<ProUIButton>();
        UIEventTrigger trigger = gameObject.GetComponent<UIEventTrigger>();
        if (trigger == null)
        {
            trigger = gameObject.AddComponent<UIEventTrigger>();
        }
        trigger.onPress.Add(new EventDelegate(OnPointerDown));
        trigger.onRelease.Add(new EventDelegate(OnPointerUp));
    }

    /// <summary>
    /// A value of -1 means no press is in progress, and Update skips counting.
    /// </summary>
    private float counter = -1f;

    private void OnPointerDown()
    {
        counter = 0;
    }

    /// <summary>
    /// If the counter has reached PRESS_GAP and no tip is showing yet, a tip is shown instead of a
    /// click. If Update already showed a tip, the release does nothing. Both flags are reset so the
    /// next press starts fresh.
    /// </summary>
    private void OnPointerUp()
    {
        if (counter >= PRESS_GAP && !isShowTip)
        {
            Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
            Singleton<TipsManager>.Instance.ShowCommonSkillTips(SkillTipType.ShenTongSkill, pos,
                info.SkillExID, 0);
            isShowTip = true;
        }
        else if (!isShowTip)
            OnClick();

        isShowTip = false;
        counter = -1;
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void Init(Tab_SkillEx info, Games.SkillModle.OwnSkillData ownData, Action<Tab_SkillEx> onClick,
        int shentongIndex)
    {
        this.info = info;
        this.ownData = ownData;
        this.onClick = onClick;
        
        UIManager.SetSkillIcon(sprite, info.Icon);
        // Level 0 or below locks the cell, and OnClick then shows a message instead of calling the
        // callback.
        isLock = (ownData.SkillLevel < 1);
        lockSprite.SetActive(isLock);
        nameLabel.text = info.Name;
        level.text = ownData.SkillLevel.ToString();
        UpdateSelectIcon(shentongIndex);
    }

    /// <summary>
    /// The id is a plan id. The marker shows when this cell's SkillExID is in that plan's list and
    /// hides otherwise.
    /// </summary>
    private void UpdateSelectIcon(int id)
    {
        bool flag = false;
        var list = GameManager.gameManager.PlayerDataPool.GetShenTongListByPlanId(id);
        for (int i = 0; i < list.Count; i++)
        {
            int itemId = list[i];
            if (info.SkillExID == itemId)
            {
                flag = true;
                break;
            }
        }

        selectSprite.SetActive(flag);
    }

    /// <summary>
    /// 点击回调
    /// </summary>
    public void OnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (isLock)
        {
            MessageTipManager.ShowTips(1742);
            return;
        }
        onClick(info);
    }
}
