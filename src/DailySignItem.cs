/*
 * Shows one day of a daily sign-in calendar. Awake caches the labels, the item slot and the sign,
 * make-up and signed markers, and Init chooses the visible marker from mission data. A sign click
 * sends a CG_RewardType of type 1 with parameter 1, and a make-up click sends parameter 0 after a
 * confirmation box; both record an analytics event. The owner can flip markers afterwards with
 * HideSignOK, HideRetroactive and SetRetroactive without running Init again.
 */
using System;
using UnityEngine;
using Garrevex;
using Games.Item;
using LitJson;

public class DailySignItem : ComponentBase
{
    UILabel m_DayLabel;     // 日期
    UILabel m_VipLabel;     // vip描述
    UIItemCtrl m_ItemCtrl;  // 礼包
    GameObject m_OK;        // 签到
    GameObject m_Retroactive;//补签
    GameObject m_Sign;      // 已签到
    GameObject m_Effect;    // 签到特效
    Tab_SignInReward vCurTab;
    int m_BitNum;
    public override void Awake()
    {
        // Computed once per component and passed to ChangeItem each time Init runs.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(6201);
        m_DayLabel = transform.Find("ItemRoot/Label").GetComponent<UILabel>();
        m_VipLabel = transform.Find("ItemRoot/VipLabel").GetComponent<UILabel>();
        m_ItemCtrl = this.CheckAndAddComp<UIItemCtrl>(transform.Find("ItemRoot/SquareItemBig").gameObject);
        m_OK = transform.Find("ItemRoot/OK").gameObject;
        m_Retroactive = transform.Find("ItemRoot/BuQian").gameObject;
        m_Effect = transform.Find("Effect").gameObject;
        m_Sign = transform.Find("ItemRoot/Sign").gameObject;

        UIEventListener.Get(m_OK.transform.Find("OnClickMask").gameObject).onClick = OnClickSign;
        UIEventListener.Get(m_Retroactive.transform.Find("OnClickMask").gameObject).onClick = OnClickRetroactive;
        // The effect is created only when the node has no children, so a reused item keeps the one
        // it already has.
        if (m_Effect.transform.childCount <= 0)
        {
            EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_qiandao_01", m_Effect, 0, "BG_FirstEffect", -1);
        }
        // Hidden until Init finds that this is the day to sign now.
        m_Effect.SetActive(false);
    }

    public override void OnRecle()
    {
        // Recycling hides the effect so a reused item does not carry over a previous highlight.
        m_Effect.SetActive(false);
    }

    public override void OnDisable()
    {

    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    // Init，事件绑定
    public void Init(int nDay,Tab_SignInReward vTab)
    {
        ProfilerUtil.BeginSample(" DailySignItem.Init 1");
        // nDay arrives zero-based; after this increment it is the one-based day shown, so nDay - 1
        // below is the original index.
        nDay++;
        vCurTab = vTab;
        m_DayLabel.text =StrDictionary.GetClientDictionaryString(1662460,nDay);
        // The VIP label shows only when VipTime is above 1 and VipLvl is positive, though its text
        // is set either way.
        if (vTab.VipTime <= 1 || vTab.VipLvl <= 0)
        {
            m_VipLabel.gameObject.SetActive(false);
        }
        else
        {
            m_VipLabel.gameObject.SetActive(true);
        }
        string strTime = "";
        // VipTime 2 uses string 2003020 itself; any other value uses 2003020 plus VipTime.
        if (vTab.VipTime == 2)
        {
            strTime = StrDictionary.GetClientDictionaryString(2003020);
        }
        else
        {
            strTime = StrDictionary.GetClientDictionaryString(2003020 + vTab.VipTime);
        }
        m_VipLabel.text = StrDictionary.GetClientDictionaryString(2003251, vTab.VipLvl.ToString() + strTime);
        CItem vItem = new CItem();
        vItem.ItemId = vTab.ItemID;
        vItem.ItemCount = vTab.ItemNum;
        m_ItemCtrl.ChangeItem(vItem, m_BitNum);
        m_ItemCtrl.SetBtnOnClickNoneBtnAndNoneGetPath();
        // EMD_RewardTime packs two values. The part above the last two digits goes to
        // CheckRefreshTime, and the last two digits are the days signed, so 1234507 gives 12345
        // and 7.
        int lastSginTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RewardTime);
        var curServerTime = TimeCheckHelp.CheckRefreshTime(lastSginTime / 100, ERefreshType.Daily);
        ProfilerUtil.EndSample();
        // A total sign count that is a multiple of 30, including 0, together with a stored part
        // equal to the refresh result shows every day as signed.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_AllSignTimes) % 30 == 0&& lastSginTime/100 == curServerTime)
        {
            m_Effect.SetActive(false);
            m_OK.SetActive(false);
            m_Retroactive.SetActive(false);
            m_Sign.SetActive(true);
        }
        else
        {
            ProfilerUtil.BeginSample(" DailySignItem.Init 2");
            // Days up to the signed count are signed, so a count of 5 marks days 1 to 5.
            if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RewardTime) % 100 > (nDay - 1))
            {
                m_OK.SetActive(false);
                m_Retroactive.SetActive(false);
                m_Sign.SetActive(true);
            }
            else if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RewardTime) % 100 == (nDay - 1))
            {
                // This is the next day to sign. If the stored part differs from the refresh result
                // it can be signed now with the effect on; otherwise make-up is offered while the
                // make-up count is under 3.
                if (lastSginTime / 100 != curServerTime)
                {
                    m_Effect.SetActive(true);
                    m_OK.SetActive(true);
                    m_Retroactive.SetActive(false);
                    m_Sign.SetActive(false);
                }
                else
                {
                    // The make-up count is the last two digits of EMD_RetroactiveTimes, and the
                    // limit checked here is 3.
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RetroactiveTimes) % 100 < 3)
                    {
                        m_OK.SetActive(false);
                        m_Retroactive.SetActive(true);
                        m_Sign.SetActive(false);
                    }
                    else
                    {
                        m_OK.SetActive(false);
                        m_Retroactive.SetActive(false);
                        m_Sign.SetActive(false);
                    }
                }
            }
            else if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RewardTime) % 100 == nDay &&
                     GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RetroactiveTimes) % 100 < 3)
            {
                m_OK.SetActive(false);
                m_Retroactive.SetActive(true);
                m_Sign.SetActive(false);
            }
            else
            {
                // Any other day shows no marker.
                m_OK.SetActive(false);
                m_Retroactive.SetActive(false);
                m_Sign.SetActive(false);
            }
            ProfilerUtil.EndSample();
        }
    }

    // 道具点击响应
    public void OnClickItem(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1f);
        CItem ret = new CItem();
        ret.ItemId = vCurTab.ItemID;
        Vector3 vPos = UIRoot.list[0].gameObject.transform.InverseTransformPoint(go.transform.position);
        vPos.x += go.GetComponent<UIWidget>().width / 2;
        vPos.y += go.GetComponent<UIWidget>().height / 2;
    }

    public void OnClickSign(GameObject go)
    {
        CG_RewardType vPKG = new CG_RewardType();
        // Type 1 with parameter 1 requests today's sign; the analytics event is sent right away,
        // not after the server replies.
        vPKG.Type = 1;
        vPKG.nParam1 = 1;
        NetworkSystem.Instance.SendMessage(vPKG);

        JsonData data = ChanConnector.GetJsonData();
        data["event_type"] = "EventDailyCheck";
        data["Amount"] = 1.ToString();
        SdkEvent.Dot(data);
    }

    public void OnClickRetroactive(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        // Make-up goes through a confirmation box, with Retroactive passed as its callback.
        MessageBoxLogic.OpenOKBox(StrDictionary.GetClientDictionaryString(8712), null, Retroactive);                                   
    }

    void Retroactive()
    {
        CG_RewardType vPKG = new CG_RewardType();
        vPKG.Type = 1;
        // Parameter 0 marks a make-up request, and the same analytics event is recorded.
        vPKG.nParam1 = 0;
        NetworkSystem.Instance.SendMessage(vPKG);

        JsonData data = ChanConnector.GetJsonData();
        data["event_type"] = "EventDailyCheck";
        data["Amount"] = 1.ToString();
        SdkEvent.Dot(data);
    }

    public bool HideSignOK()
    {
        // Returns whether this item was the signable one, switching it to signed if so.
        if (m_OK.activeSelf)
        {
            m_OK.SetActive(false);
            m_Effect.SetActive(false);
            m_Sign.SetActive(true);
            return true;
        }

        return false;
    }

    public bool HideRetroactive()
    {
        // Same pattern for the make-up marker: returns true only if it was showing.
        if (m_Retroactive.activeSelf)
        {
            m_Retroactive.SetActive(false);
            m_Sign.SetActive(true);
            return true;
        }

        return false;
    }

    public void SetRetroactive(bool show)
    {
        m_Retroactive.SetActive(show);
    }
}
