/*
 * Shows whether the daily greeting-card mission is done and, when it is not, sends the player
 * along the path to it. Init sets both labels, the button red point, effect and gray state from
 * one completion flag, and runs on Awake and again on every OnEnable so reopening the tab reflects
 * the flag. The button handler reads a stored mission id, picks a random one when none is stored,
 * starts path search for it and closes UI 582.
 */
using Games.GlobeDefine;
using Games.Mission;
using Garrevex;
using System;
using UnityEngine;

class GreetingGiftPanel : ComponentBase
{
    private UILabel m_missionCompleteLabel;

    private UILabel m_countLabel;

    private GameObject m_btnRedPoint;

    private GameObject m_btnEffect;

    private GrayUISprite m_btnSp;

    public override void Awake()
    {
        InitInspector();
        Init();
    }

    public override void OnEnable()
    {
        Init();
    }

    /// <summary>
    /// 初始化
    /// </summary>
    private void InitInspector()
    {
        AttributeList lPanelAttrList = GetAttrList();

        m_missionCompleteLabel = lPanelAttrList.m_lstLabel[0];

        m_countLabel = lPanelAttrList.m_lstLabel[1];

        m_btnRedPoint = lPanelAttrList.m_lstGameObj[0];

        m_btnSp = lPanelAttrList.m_lstGameObj[1].GetComponent<GrayUISprite>();

		m_btnEffect = lPanelAttrList.m_lstGameObj[2];

        lPanelAttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickGetMissionBtn));
    }

    /// <summary>
    /// 初始化状态
    /// </summary>
    void Init()
    {
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_CompleteGreetingCardMissionFlag))
        {
            // Done: the labels get (1, 1) and 2, the button is grayed and its red point and effect
            // are hidden.
            m_missionCompleteLabel.text = StrDictionary.GetClientDictionaryString(30007036,1,1);
            m_countLabel.text = StrDictionary.GetClientDictionaryString(30007037, 2);
            m_btnRedPoint.SetActive(false);
            m_btnEffect.SetActive(false);
            m_btnSp.SetGray();
        }
        else
        {
            // Not done: the labels get (0, 1) and 0 and the button stays active with its red point
            // and effect.
            m_missionCompleteLabel.text = StrDictionary.GetClientDictionaryString(30007036,0, 1);
            m_countLabel.text = StrDictionary.GetClientDictionaryString(30007037, 0);
            m_btnRedPoint.SetActive(true);
            m_btnEffect.SetActive(true);
            m_btnSp.ClearGray();
        }
    }

    /// <summary>
    /// 点击到领取任务
    /// </summary>
    public void OnClickGetMissionBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_CompleteGreetingCardMissionFlag) == false)
        {
            //未完成
            int missionId = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_DailyGreetingCardMissionId);

            //不存在
            if (missionId == 0)
            {
                //随机
                missionId = RandomHelper.Instance.Range(40001, 40021);
            }

            MissionUnit missionUnit = GameManager.gameManager.MissionManager.GetMissionUnit(missionId);

            if (missionUnit == null)
            {
                // A mission the player does not hold yet still gets a unit so path search has
                // something to act on.
                missionUnit = new MissionUnit(missionId);
            }

            //走寻路
            GameManager.gameManager.MissionManager.OnMissionPathSearch(missionUnit, false, true);

            // The pop-up is closed so the player can follow the path.
            UIManager.CloseUI(582);
        }
        else
        {
            //已完成
            MessageTipManager.ShowTips(30007043);
        }
    }
}
