/*
 * Backs the divination choice window, which shows the current extra event's score, rating, reward
 * and redraw cost and lets the player accept it, draw again or leave. Awake wires the widgets and
 * buttons, fills the labels once, and subscribes to two events. New extra data then refills the
 * window, and red point updates refresh the accept marker. Redrawing runs two balance checks and
 * asks for confirmation when the current rating is 2 or lower. It then sends the draw request and
 * closes the window, while accepting asks for confirmation only on rating 5.
 */
using System;
using UnityEngine;
using Garrevex;

public class SelectZhanBu : ComponentBase
{
    // Fields
    private XingYunData mXingYunData => GameManager.gameManager.PlayerDataPool.XingyunData;

    private GameObject m_ReRedPoint;
    private GameObject m_AcceptRedPoint;
    private GameObject m_BlessItem;
    private GameObject m_Cost;
    private UILabel m_PingFen;
    private UILabel m_Info;
    private UILabel m_EventInfo;
    private UILabel m_CostNum;
    private UILabel m_ItemName;
    private UILabel m_SliderTipsLabel;
    private UISprite m_LevelSprite;
    private UISprite m_CostSprite;
    private UIButton m_ReSelectBtn;
    private UIButton m_AcceptBtn;
    private UIButton m_ExitBtn;
    /// <summary>
    /// NGUI colour tag placed before the rating name in the redraw confirmation text.
    /// </summary>
    private const string Gold = "[D9BB00]";

    // Methods
    public override void Awake()
    {
        // InitAttr runs before OnEnable subscribes, so this first fill does not depend on an event
        // arriving.
        Inspector();
        InitAttr();
        OnEnable();
    }
    private void Inspector()
    {
        var attrs = GetAttrList();
        m_ReRedPoint = attrs.m_lstGameObj[0];
        m_AcceptRedPoint = attrs.m_lstGameObj[1];
        m_BlessItem = attrs.m_lstGameObj[2];
        m_Cost = attrs.m_lstGameObj[3];
        m_ItemName = m_BlessItem.transform.Find("Label").GetComponent<UILabel>();
        m_CostSprite = m_Cost.transform.Find("Cost").GetComponent<UISprite>();
        m_PingFen = attrs.m_lstLabel[0];
        m_Info = attrs.m_lstLabel[1];
        m_EventInfo = attrs.m_lstLabel[2];
        m_CostNum = attrs.m_lstLabel[3];
        m_SliderTipsLabel = attrs.m_lstLabel[4];
        m_LevelSprite = attrs.m_lstSprite[0];
        m_ReSelectBtn = attrs.m_lstUIButton[0];
        m_AcceptBtn = attrs.m_lstUIButton[1];
        m_ExitBtn = attrs.m_lstUIButton[2];
        
        // These handlers are added once per component, since Inspector runs only from Awake.
        m_ReSelectBtn.onClick.Add(new EventDelegate(OnReSelectBtn));
        m_AcceptBtn.onClick.Add(new EventDelegate(OnAcceptBtn));
        m_ExitBtn.onClick.Add(new EventDelegate(OnExitBtn));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateQiYuanRedPoint, UpdateRedPoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_XingYunExtraData, InitAttr);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateQiYuanRedPoint, UpdateRedPoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_XingYunExtraData, InitAttr);
    }

    public override void OnDestroy()
    {
        // Unsubscribing here too means the event manager no longer holds this window's handlers
        // once it is destroyed.
        OnDisable();
    }
    private void InitAttr()
    {
        // The header comes from CurGuildId, while the accept and redraw buttons look up
        // ExtraEventData.ExtraEventId. A missing header row stops the whole refresh, including the
        // cost and red point.
        Tab_XingYunGuideEvent extraEventData = DataInstance<Tab_XingYunGuideEvent>.Instance.GetDataById(mXingYunData.CurGuildId);
        if (extraEventData == null)
        {
            return;
        }
        UIManager.SetLabel(m_PingFen, mXingYunData.ExtraEventData.ExtraFortuneValue.ToString());
        UIManager.SetLabel(m_Info, StrDictionary.GetClientDictionaryString(extraEventData.EventDescId, Array.Empty<object>()));
        UIManager.SetLabel(m_ItemName, extraEventData.ExtraDropItemName);

        var spriteName = "";
        // Ratings 1 to 5 map to five title sprites; any other rating sets an empty sprite name.
        switch (extraEventData.EvaLevel)
        {
            case 1:
                spriteName = "scroll_title_yuanji";
                break;
            case 2:
                spriteName = "scroll_title_shangji";
                break;
            case 3:
                spriteName = "scroll_title_daji";
                break;
            case 4:
                spriteName = "scroll_title_zhongji";
                break;
            case 5:
                spriteName = "scroll_title_xiaoji";
                break;
        }

        m_LevelSprite.spriteName = spriteName;
        Tab_XingYunBlessing blessEvent = DataInstance<Tab_XingYunBlessing>.Instance.GetDataById(mXingYunData.XingYunBlessEventId);
        // Without a blessing row the slider text, cost label and red point are not refreshed.
        if (blessEvent == null)
        {
            return;
        }

        // Blessing type 2 names its reward item, and only when that item exists in the item table;
        // every other type shows the buff description text.
        if (blessEvent.BlessType == 2)
        {
            Tab_CommonItem itemData = DataInstance<Tab_CommonItem>.Instance.GetDataById(blessEvent.RewardID);
            if (itemData != null)
            {
                m_EventInfo.text = itemData.Name;
            }
        }
        else
        {
            UIManager.SetLabel(m_EventInfo, StrDictionary.GetClientDictionaryString(blessEvent.BufDescId, Array.Empty<object>()));
        }
        // The dictionary text is followed directly by the current experience, with no separator
        // added here.
        UIManager.SetLabel(m_SliderTipsLabel, StrDictionary.GetClientDictionaryString(30020044, Array.Empty<object>()) + mXingYunData.CurExp);

        Tab_XingYunExtractBase extractData = mXingYunData.GetExtractBaseData();
        if (extractData != null)
        {
            // -1 means no price was chosen and ends up as 0. ExtraCostTimes of -1 gives 20 with
            // the gold_new_003 sprite. Otherwise the table price applies only when the next draw
            // number matches, e.g. ExtraCount 2 with ExtraCostTimes 3. With ExtraCostTimes 5 the
            // label shows 0 and the sprite keeps its previous name.
            var cost = -1;
            if (extractData.ExtraCostTimes == -1)
            {
                m_CostSprite.spriteName = "gold_new_003";
                cost = 20;
            } 
            else if (mXingYunData.ExtraCount + 1 == extractData.ExtraCostTimes)
            {
                m_CostSprite.spriteName = "gold_new_001";
                cost = extractData.CostMoneyCount;
            }

            if (cost < 0)
            {
                cost = 0;
            }
            UIManager.SetLabel(m_CostNum, cost.ToString());
        }

        UpdateRedPoint();
    }

    private void UpdateRedPoint()
    {
        // The accept marker follows HasEvent alone.
        m_AcceptRedPoint.SetActive(mXingYunData.HasEvent());
    }

    private void OnReSelectBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundIdEnums.TipButton, 1f);
        // Failing this check sends a request of type 29 instead of drawing and stops here.
        if (!mXingYunData.HasEnoughBangYuan())
        {
            CG_Level2PwdShow req = new CG_Level2PwdShow();
            req.type = 29;
            NetworkSystem.Instance.SendMessage(req);
            return;
        }
        Tab_XingYunGuideEvent eventData = DataInstance<Tab_XingYunGuideEvent>.Instance.GetDataById(mXingYunData.ExtraEventData.ExtraEventId);
        if (eventData == null)
        {
            return;
        }

        // Only ratings 2 and lower need confirmation before being replaced. The rating name comes
        // from string id 30020023 plus the rating, so rating 1 reads id 30020024.
        if (eventData.EvaLevel <= 2)
        {
            string varStr = Gold + StrDictionary.GetClientDictionaryString(eventData.EvaLevel + 30020023, Array.Empty<object>());
            string message = StrDictionary.GetClientDictionaryString(30020021, varStr);
            string title = StrDictionary.GetClientDictionaryString(1672014, Array.Empty<object>());
            MessageBoxLogic.OpenOptionOkCancelBox(message, title, ShowMessageBox);
        }
        else
        {
            SendXingYunExtractMessage();
        }
    }

    /// <summary>
    /// Passed as the message box's callback; it ignores opt and sends the draw.
    /// </summary>
    private void ShowMessageBox(object opt)
    {
        SendXingYunExtractMessage();
    }

    private void SendXingYunExtractMessage()
    {
        // The money check sits here rather than in OnReSelectBtn, so it also covers draws
        // confirmed through the message box.
        if (!mXingYunData.HasEnoughMoney())
        {
            MessageTipManager.ShowTips(3103, Array.Empty<object>());
            return;
        }

        CG_XingYunExtra_Ask req = new CG_XingYunExtra_Ask();
        // With no listed extra events the replaced id is sent as 0; otherwise only the first
        // entry's id is used.
        if (mXingYunData.ExtraListData == null || mXingYunData.ExtraListData.Count <= 0)
        {
            req.RepleaceGuideEventId = 0;
        }
        else
        {
            req.RepleaceGuideEventId = mXingYunData.ExtraListData[0].ExtraEventId;
        }

        NetworkSystem.Instance.SendMessage(req);
        // Both flags are set as soon as the request is sent, without waiting for a reply, and the
        // window closes right away.
        mXingYunData.IsPlaying = true;
        mXingYunData.HasZhanbu = true;

        UIManager.CloseUI(UIInfo.SelectZhangBu, true);
    }

    private void OnAcceptBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int) SoundIdEnums.TipButton, 1f);
        Tab_XingYunGuideEvent eventData = DataInstance<Tab_XingYunGuideEvent>.Instance.GetDataById(mXingYunData.ExtraEventData.ExtraEventId);
        if (eventData == null)
        {
            return;
        }

        // Only rating 5 asks for confirmation; every other rating is accepted straight away.
        if (eventData.EvaLevel == 5)
        {
            string message = StrDictionary.GetClientDictionaryString(30020022, Array.Empty<object>());
            string title = StrDictionary.GetClientDictionaryString(1672014, Array.Empty<object>());
            MessageBoxLogic.OpenOptionOkCancelBox(message, title, OnClick);
        }
        else
        {
            ClickOk();
        }
    }

    private void OnClick(object opt)
    {
        ClickOk();
    }

    private void ClickOk()
    {
        CG_XingYunAcceptGuideEvent_Ask req = new CG_XingYunAcceptGuideEvent_Ask();
        // Sends the same id the accept button looked up, then closes the window without waiting
        // for a reply.
        req.GuideEventId = mXingYunData.ExtraEventData.ExtraEventId;
        NetworkSystem.Instance.SendMessage(req);
        UIManager.CloseUI(UIInfo.SelectZhangBu, true);
    }

    private void OnExitBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect((int)SoundIdEnums.OpenInterface, 1f);
        UIManager.CloseUI(UIInfo.SelectZhangBu, true);
    }
}
