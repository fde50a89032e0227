/*
 * Shows the two fighter cards for an offline competition: name, level, sprites, HP and combat
 * power. Awake caches the widgets and registers four CEventManager handlers. The show event fills
 * the player card from PlayerDataPool and the target card from OfflineCompetionData. After that,
 * HP events keep the labels and bars current, and the reset event refills the target's bar.
 * GetCombatString formats combat power for both cards.
 */
using UnityEngine;
using System.Collections.Generic;
using Garrevex;
using System;

public class OfflineCompetitionTargetUILogic : ComponentBase
{
    private GameObject m_EffectRoot;
    private GameObject m_LadderRoundEffect;
    private UILabel m_MyName;
    private UISprite m_MyHeadIcon;
    private UILabel m_MyLevel;
    private UISprite m_MyDianFengObj;
    private UISprite m_MyMenPai;
    private UISprite m_MyHpIcon;
    private UILabel m_MyHpLabel;
    private UILabel m_MyCombatPower;
    private UILabel m_TargetName;
    private UISprite m_TargetHeadIcon;
    private UILabel m_TargetLevel;
    private UISprite m_TargetDianFengObj;
    private UISprite m_TargetMenPai;
    private UISprite m_TargetHpIcon;
    private UILabel m_TargetHpLabel;
    private UILabel m_TargetCombatPower;
    private UILabel m_TimeLimit;
    private UISprite m_MyHeadPeiShi;
    private UISprite m_TargetHeadPeiShi;
    private LadderRoundEffect m_ladderRoundEffect;

    private UIButton m_SkipPKBtn;

    void InitInspector()
    {
        AttributeList attrList = GetAttrList();
        List<GameObject> obj = attrList.m_lstGameObj;

        // The indexes follow the prefab's AttributeList order. Indexes 19 and 20 are not read
        // here.
        m_EffectRoot = obj[0];
        m_LadderRoundEffect = obj[1];
        m_MyName = obj[2].GetComponent<UILabel>();//一级信息
        m_MyHeadIcon = obj[3].GetComponent<UISprite>();//头像
        m_MyLevel = obj[4].GetComponent<UILabel>();//等级
        m_MyDianFengObj = obj[5].GetComponent<UISprite>();//巅峰
        m_MyMenPai = obj[6].GetComponent<UISprite>();
        m_MyHpIcon = obj[7].GetComponent<UISprite>();
        m_MyHpLabel = obj[8].GetComponent<UILabel>();
        m_MyCombatPower = obj[9].GetComponent<UILabel>();

        m_TargetName = obj[10].GetComponent<UILabel>();
        m_TargetHeadIcon = obj[11].GetComponent<UISprite>();
        m_TargetLevel = obj[12].GetComponent<UILabel>();
        m_TargetDianFengObj = obj[13].GetComponent<UISprite>();
        m_TargetMenPai = obj[14].GetComponent<UISprite>();
        m_TargetHpIcon = obj[15].GetComponent<UISprite>();
        m_TargetHpLabel = obj[16].GetComponent<UILabel>();
        m_TargetCombatPower = obj[17].GetComponent<UILabel>();
        m_TimeLimit = obj[18].GetComponent<UILabel>();
        m_MyHeadPeiShi = obj[21].GetComponent<UISprite>();
        m_TargetHeadPeiShi = obj[22].GetComponent<UISprite>();
        m_SkipPKBtn = attrList.m_lstUIButton[0];
        // The skip button starts hidden.
        m_SkipPKBtn.gameObject.SetActive(false);
        m_SkipPKBtn.onClick.Add(new EventDelegate(OnSkipPKBtnOnClick));
    }

    public override void Awake()
    {
        InitInspector();
        OnEnable();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_ShowOfflineCompetitionMainUI, InitPanel);
        // The generic arguments int, long, long must match UpdateTargetHp and the UnRegisterEvent
        // call in OnDisable.
        CEventManager.Instance.RegisterEvent<int,long,long>(EEventType.Event_UpdateTargetHp_Other, UpdateTargetHp);
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateMainPlayerHp, UpdateBlood);
        CEventManager.Instance.RegisterEvent(EEventType.Event_OfflineCompetitionResetTargetHp, ResetTargetHp);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ShowOfflineCompetitionMainUI, InitPanel);
        CEventManager.Instance.UnRegisterEvent<int, long, long>(EEventType.Event_UpdateTargetHp_Other, UpdateTargetHp);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateMainPlayerHp, UpdateBlood);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_OfflineCompetitionResetTargetHp, ResetTargetHp);
    }

    public override void Update()
    {
    }

    void InitPanel()
    {
        InitMySelf();
        InitTarget();
    }

    void InitMySelf()
    {
        m_MyName.text = Singleton<ObjManager>.Instance.MainPlayer.BaseAttr.RoleName;
        // Levels above 350 are shown minus 350 with the DianFengLvl_00 sprite. For example, 362
        // shows "12", while 350 shows "350" with DianFengLvl_01.
        if (GameManager.gameManager.PlayerDataPool.AttrData.Level > 350)
        {
            m_MyLevel.text = (GameManager.gameManager.PlayerDataPool.AttrData.Level - 350) + "";
            m_MyDianFengObj.spriteName = "DianFengLvl_00";
        }
        else
        {
            m_MyLevel.text = GameManager.gameManager.PlayerDataPool.AttrData.Level + "";
            m_MyDianFengObj.spriteName = "DianFengLvl_01";
        }

        // Integer division drops the last digit. For example, MenPai 23 becomes 20, and with Sex 1
        // the sprite is "touxiang_icon_20_01".
        int menpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 * 10;
        m_MyHeadIcon.spriteName = "touxiang_icon_" + menpai + "_0" + GameManager.gameManager.PlayerDataPool.AttrData.Sex;

        int changeJId = GameManager.gameManager.PlayerDataPool.ChangeJobId;
        Tab_ChangeJobBase data = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(changeJId);
        // A missing table row, or a Sex that is neither male nor female, leaves the sprite that
        // was already set.
        if (data != null)
        {
            if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == (int)SEX.SEX_MALE)
            {
                m_MyMenPai.spriteName = data.HeadPic;
            }
            else if (GameManager.gameManager.PlayerDataPool.AttrData.Sex == (int)SEX.SEX_FEMALE)
            {
                m_MyMenPai.spriteName = data.HeadPicFemale;
            }
            m_MyMenPai.MakePixelPerfect();
        }
        m_MyCombatPower.text = GetCombatString(GameManager.gameManager.PlayerDataPool.AttrData.CombatValue);
        if (m_MyHeadPeiShi != null)
            PeiShiDatacs.SetPeiShi_Head(m_MyHeadPeiShi, GameManager.gameManager.PlayerDataPool.PeiShiData.CurHeadPeiShiID);
    }

    /// <summary>
    /// At 100000000 or more, integer division runs first: 123456789 / 100000 = 1234, and 1234 /
    /// 1000f = 1.234, giving "1.234亿". At 100000 or more, 1234567 / 100 = 12345, and 12345 / 100f =
    /// 123.45, giving "123.45万". Smaller values print unchanged. N formats add group separators
    /// according to the current culture.
    /// </summary>
    public string GetCombatString(long combatNum)
    {
        string str = null;
        if (combatNum >= 100000000)
        {
            str = string.Format("{0:N3}亿", (combatNum / 100000) / 1000f);
        }
        else if (combatNum >= 100000)
        {
            str = string.Format("{0:N2}万", ((int)(combatNum / 100)) / 100f);
        }
        else
        {
            str = string.Format("{0}", combatNum);
        }
        return str;
    }

    private void UpdateBlood()
    {
        if (GameManager.gameManager.PlayerDataPool != null)
        {
            long curHp = GameManager.gameManager.PlayerDataPool.AttrData.CurHp;
            long MaxHp = GameManager.gameManager.PlayerDataPool.AttrData.MaxHP;

            m_MyHpLabel.text = Utils.GetHpString(curHp, true) + "/" + Utils.GetHpString(MaxHp, true);
            // When MaxHp is 0, the label still updates but the bar keeps its old fill.
            if (MaxHp != 0)
            {
                float percent = (float)curHp / (float)MaxHp;
                // Small positive values are raised so any HP left still shows a sliver. For
                // example, 5 / 1000 = 0.005 becomes 0.01. Zero or negative values give an empty
                // bar.
                if (percent > 0 && percent < 0.01)
                {
                    percent = 0.01f;
                }
                if (percent > 0)
                {
                    m_MyHpIcon.fillAmount = percent;
                }
                else
                {
                    m_MyHpIcon.fillAmount = 0;
                }
            }
        }
    }

    void InitTarget()
    {
        OfflineCompetionData offlineCompetionData = GameManager.gameManager.PlayerDataPool.OfflineCompetionData;
        m_TargetName.text = offlineCompetionData.TargetName;
        if (offlineCompetionData.TargetLvl > 350)
        {
            m_TargetLevel.text = (offlineCompetionData.TargetLvl - 350) + "";
            m_TargetDianFengObj.spriteName = "DianFengLvl_00";
        }
        else
        {
            m_TargetLevel.text = offlineCompetionData.TargetLvl + "";
            m_TargetDianFengObj.spriteName = "DianFengLvl_01";
        }

        // A negative profession takes both sprites from the StringParam of client config rows 5600
        // and 5601.
        if (offlineCompetionData.TargetProfession < 0)
        {
            var str1 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5600);
            m_TargetHeadIcon.spriteName = str1.StringParam;
            var str2 = DataInstance<Tab_ClientConfig>.Instance.GetDataById(5601);
            m_TargetMenPai.spriteName = str2.StringParam;
            m_TargetMenPai.MakePixelPerfect();
        }
        else
        {
            int menpai = offlineCompetionData.TargetProfession / 10 * 10;
            m_TargetHeadIcon.spriteName = "touxiang_icon_" + menpai + "_0" + offlineCompetionData.TargetSex;
            // The profession is used rounded down to tens for the head icon, but in full as the
            // Tab_ChangeJobBase ID, which supplies the Target sprite fields.
            int changeJId = offlineCompetionData.TargetProfession;
            Tab_ChangeJobBase data = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(changeJId);
            if (data != null)
            {
                if (offlineCompetionData.TargetSex == (int)SEX.SEX_MALE)
                {
                    m_TargetMenPai.spriteName = data.TargetHeadPic;
                }
                else if (offlineCompetionData.TargetSex == (int)SEX.SEX_FEMALE)
                {
                    m_TargetMenPai.spriteName = data.TargetHeadPicFemale;
                }
                m_TargetMenPai.MakePixelPerfect();
            }
        }
        m_TargetCombatPower.text = GetCombatString(offlineCompetionData.TargetCombatPower);
        if (m_TargetHeadPeiShi != null)
            PeiShiDatacs.SetPeiShi_Head(m_TargetHeadPeiShi,offlineCompetionData.TargetHeadPeiShiId);
    }

    void ResetTargetHp()
    {
        // Both sides of the label use TargetHp, so it reads TargetHp/TargetHp and the bar is set
        // full.
        String s_LocalRecord = Utils.GetHpString(GameManager.gameManager.PlayerDataPool.OfflineCompetionData.TargetHp, true) + "/" + Utils.GetHpString(GameManager.gameManager.PlayerDataPool.OfflineCompetionData.TargetHp, true);
        m_TargetHpLabel.text = s_LocalRecord;
        m_TargetHpIcon.fillAmount = 1f;
    }

    void UpdateTargetHp(int nObjId, long lCurHp, long lHpMax)
    {
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
        {
            // Any object ID other than the main player's ServerID is treated as the target. For
            // the main player, only the label updates here; its bar is set by UpdateBlood.
            if (Singleton<ObjManager>.Instance.MainPlayer.ServerID != nObjId)
            {
                m_TargetHpLabel.text = Utils.GetHpString(lCurHp, true) + "/" + Utils.GetHpString(lHpMax, true);
                m_TargetHpIcon.fillAmount = (float)lCurHp / (float)lHpMax;
            }
            else
            {
                m_MyHpLabel.text = Utils.GetHpString(lCurHp, true) + "/" + Utils.GetHpString(lHpMax, true);
            }
        }
    }

    void OnSkipPKBtnOnClick()
    {

    }
}
