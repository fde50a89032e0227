/*
 * Shows two experience offers, a mission side and a monster side. Awake binds the labels, flags
 * and buttons, hides all four state objects, registers for Event_GetFindExpBallData and then
 * requests the data from the server. The reply event runs UpdatePanelData, which reads
 * ExpGlobeData from the player data pool and fills both sides. The mission button re-checks cost
 * and state before sending CG_GetExpGlobe; the monster button opens the VIP charge UI, and the
 * third button closes the panel.
 */
using System;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class FindExpBallPanel : ComponentBase
{
    private WELTATROExpGlobe m_Data;
    private UILabel m_MissionDesc;
    private UILabel m_MonsterDesc;
    private UILabel m_MissionExpNum;
    private UILabel m_MonsterExpNum;
    private UILabel m_MissionCostMoney;
    private UIButton m_MissionBtn;
    private UIButton m_MonsterBtn;

    private GameObject m_MissionFlag;
    private GameObject m_MonsterFlag;
    private GameObject m_MissionCanFind;
    private GameObject m_MonsterCanFind;
    public override void Awake()
    {
        AttributeList cList = GetAttrList();
        // These indexes follow the prefab's AttributeList order for labels, game objects and
        // buttons.
        m_MissionDesc = cList.m_lstLabel[0];
        m_MonsterDesc = cList.m_lstLabel[1];
        m_MissionExpNum = cList.m_lstLabel[2];
        m_MonsterExpNum = cList.m_lstLabel[3];
        m_MissionCostMoney = cList.m_lstLabel[4];

        m_MissionFlag = cList.m_lstGameObj[0];
        m_MonsterFlag = cList.m_lstGameObj[1];
        m_MissionCanFind = cList.m_lstGameObj[2];
        m_MonsterCanFind = cList.m_lstGameObj[3];

        m_MissionBtn = cList.m_lstUIButton[0];
        m_MonsterBtn = cList.m_lstUIButton[1];

        m_MissionBtn.onClick.Add(new EventDelegate(FindMissionExp));
        m_MonsterBtn.onClick.Add(new EventDelegate(GoToVipPanel));
        cList.m_lstUIButton[2].onClick.Add(new EventDelegate(ClosePanel));

        m_MissionFlag.SetActive(false);
        m_MonsterFlag.SetActive(false);
        m_MissionCanFind.SetActive(false);
        m_MonsterCanFind.SetActive(false);
        // Registration comes before the request, so the reply event has a listener when it fires.
        OnEnable();
        CG_GetMissionAndMonsterExp vMsg = new CG_GetMissionAndMonsterExp();
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_GetFindExpBallData, UpdatePanelData);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GetFindExpBallData, UpdatePanelData);
    }

    private void UpdatePanelData()
    {
        WELTATROExpGlobe vData = GameManager.gameManager.PlayerDataPool.FindExpBallData.ExpGlobeData;
        // The data is kept for FindMissionExp, which re-checks the mission count and cost on
        // click.
        m_Data = vData;
        // The cost is MissionCount × 20 coins; for example, 7 missions cost 140. The amount gets
        // one color tag when it exceeds the coins held and another otherwise. When MissionExp is 0
        // or less, the flag is shown and the cost label is left unchanged.
        if (vData.MissionExp > 0)
        {
            m_MissionCanFind.SetActive(true);
            m_MissionFlag.SetActive(false);
            string vExp = Utils.GetExpString(vData.MissionExp);
            m_MissionExpNum.text = vExp;  
            int vMoney = vData.MissionCount * 20;
            long vLocalMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int) Garrevex.EMoneyType.Coin);
            string vMoneyStr = string.Empty;
            if (vMoney > vLocalMoney)
            {
                vMoneyStr = "[F93F4C]";
            }
            else
            {
                vMoneyStr = "[34BA45]";
            }
            m_MissionCostMoney.text = vMoneyStr + vMoney;
            m_MissionDesc.text = StrDictionary.GetClientDictionaryString(2000,vData.MissionCount);
        }
        else
        {
            m_MissionFlag.SetActive(true);
            m_MissionCanFind.SetActive(false);
            m_MissionDesc.text = StrDictionary.GetClientDictionaryString(2002);
        }


        // The monster side is shown as available only at VIP level 0; any other VIP level shows
        // the flag and text 2003. When MonsterExp is 0, the amount label is hidden.
        if (GameManager.gameManager.PlayerDataPool.VipLvl == 0)
        {
            m_MonsterCanFind.SetActive(true);
            m_MonsterFlag.SetActive(false);
            if (vData.MonsterExp == 0)
            {
                m_MonsterExpNum.gameObject.SetActive(false);
                m_MonsterDesc.text = StrDictionary.GetClientDictionaryString(2004);
            }
            else
            {
                m_MonsterExpNum.gameObject.SetActive(true);
                string vExp = Utils.GetExpString(vData.MonsterExp);
                m_MonsterExpNum.text = vExp;
                m_MonsterDesc.text = StrDictionary.GetClientDictionaryString(2001,vData.MonsterCount);
            }
        }
        else
        {
            m_MonsterCanFind.SetActive(false);
            m_MonsterFlag.SetActive(true);
            m_MonsterDesc.text = StrDictionary.GetClientDictionaryString(2003);
        }
    }

    private void GoToVipPanel()
    {
        // Scene class 600 and scenes where Utils.IsInShenYu is true are refused with a tip.
        // Other-world scenes and running scene 1350 return silently after the sound.
        if (GameManager.gameManager.PlayerDataPool.CurSceneClassId == 600)
        {
            MessageTipManager.ShowTips(99115);
            return;
        }

        if (Utils.IsInShenYu(GameManager.gameManager.PlayerDataPool.CurSceneClassId))
        {
            MessageTipManager.ShowTips(99244);
            return;
        }


        GameManager.gameManager.SoundManager.PlaySoundEffect(MEffectID.SE_UI_Usual);
        if (Utils.IsInOtherWorld() || GameManager.gameManager.RunningScene == 1350)
        {
            return;
        }
        
        UIManager.ShowUI(EUIID.UI_VipChargeEnter,(bSync,vParam) =>
        {
            UIManager.AddCacheUIInfo(CacheUIInfo.VipChargePanel);
        });
    }

    private void FindMissionExp()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(MEffectID.SE_ButtonAffirm);
        if (Utils.IsInOtherWorld())
        {
            return;
        }
        // m_Data is null until the first server reply arrives, so a click before that does nothing.
        if (m_Data == null)
        {
            return;
        }
        int vCount = m_Data.MissionCount;
        if (vCount <= 0)
        {
            return;
        }
        // The cost uses the same count × 20 rule as the display, checked against the current coin
        // balance at click time. For example, 3 missions cost 60, so a balance of 50 shows tip
        // 3202.
        int vMoney = vCount * 20;
        
        long vLocalMoney = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int) Garrevex.EMoneyType.Coin);
        
        if (vMoney > vLocalMoney)
        {
            MessageTipManager.ShowTips(3202);
            return;
        }

        // When this mission flag is set, the second-password UI opens instead of the request being
        // sent.
        if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(EMissionFlagId.EMF_Level2PwdStage))
        {
            UIManager.ShowUI(EUIID.UI_ActivateSecondPassword);
            return;
        }
        
        CG_GetExpGlobe vMsg = new CG_GetExpGlobe();
        vMsg.Type = 1;
        NetworkSystem.Instance.SendMessage(vMsg);
    }

    private void ClosePanel()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(MEffectID.SE_Close);
        // If the UI manager tracks this panel, it closes through the manager; otherwise the panel
        // is made fully transparent and its root object is deactivated.
        if (UIManager.GetUIByUIInfo(EUIID.UI_FindExpMagicBall)!=null)
            UIManager.CloseUI(EUIID.UI_FindExpMagicBall);
        else
        {
            gameObject.GetComponent<UIPanel>().alpha = 0;
            SetRootObjActive(false);
        }
    }
}
