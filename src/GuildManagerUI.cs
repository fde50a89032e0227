/*
 * Manages two guild pages, switched by OnClickUpgradePanel and OnClickFormationPanel. The upgrade
 * page shows capital, upkeep, dividend and level; the formation page shows level, experience, cost
 * and research time. Both read the current guild from GuildContainerForMem and look up rows in
 * Tab_GuildBase and Tab_GuildFormationLevel by level. Awake binds every reference, calls OnEnable
 * to open the upgrade page and register the formation event, then creates an update timer. Update
 * refreshes both pages from the same data, and when a stored research end time has passed it shows
 * the result and clears that time through SetGuildFormationResearchTime(-1). The button handlers
 * confirm and send the guild upgrade request, or show tips for formation research.
 */
using UnityEngine;
using System;
using Garrevex;

public class GuildManagerUI : ComponentBase
{
    public GameObject GuildUpgradeBtn;
    public GameObject GuildFormationBtn;
    public UILabel UpgradeBtnLabel;
    public GameObject UpgradeBtnSprite;
    public UILabel FormationBtnLabel;
    public GameObject FormationBtnSprite;

    public GameObject GuildFormation;
    public UISprite FormationBG;
    public UILabel FormationTitle;
    public UILabel FormationDesc;
    public UILabel FormationLevel;
    public UILabel FormationHint;
    public UILabel FormationExpLabel;
    public UISprite FormationExpSprite;
    public UILabel FormationResearchLabel;
    public UISprite FormationResearchSprite;
    public UISprite FormationOwnSprite;
    public UILabel FormationOwnLabel;
    public UISprite FormationCostSprite;
    public UILabel FormationCostLabel;

    public GameObject GuildUpgrade;
    public UILabel CapitalLabel;
    public UILabel MaintenanceLabel;
    public UILabel DividendLabel;
    public UILabel LevelLabel;
    public UISprite UpgradeCostSprite;
    public UILabel UpgradeCostLabel;
    public UISprite UpgradeNeedSprite;
    public UILabel UpgradeNeedLabel;
    public UILabel UpgradeLabel;
    public UISprite UpgradeSprite;
    public UISprite CloseBtn;

    public UISlider GuildExp;
    //公会数值
    private int m_GuildLevel;
    private int m_Capital;
    private int m_Dividend;
    private int m_FormationLevel;
    private int m_Exp;
    /// <summary>
    /// Formation research end time in DateTime ticks. Update and the formation page treat any value
    /// at or below zero as no research running.
    /// </summary>
    private Int64 m_Time;

    /// <summary>
    /// Each enable resets the view to the upgrade page and registers the formation event handler.
    /// OnDisable removes the handler, and OnDestroy reuses OnDisable so the handler is also removed
    /// on destroy.
    /// </summary>
    public override void OnEnable()
    {
        OnClickUpgradePanel();

        CEventManager.Instance.RegisterEvent(EEventType.Event_UpgradeGuildFormation, ShowUpgradeGuildFormation);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpgradeGuildFormation, ShowUpgradeGuildFormation);    
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    /// <summary>
    /// Recomputes both pages on every call, whichever page is visible. The upgrade labels here are
    /// written as bare numbers, which replaces the prefixed text OnClickUpgradePanel set.
    /// </summary>
    public override void Update()
    {
        // Guild values are read again on each call so the labels follow whatever is currently
        // stored in CurGuild.
        m_GuildLevel = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.GuildLevel;
        m_Capital = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Capital;
        m_Dividend = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Dividend;

        //根据公会等级取数据，显示到界面上
        Tab_GuildBase resultGuild = DataInstance<Tab_GuildBase>.Instance.GetDataById(m_GuildLevel);
        if (resultGuild != null)
        {
            this.CapitalLabel.text = m_Capital.ToString();
            this.MaintenanceLabel.text = resultGuild.UpKeepMoney.ToString();
            // When capital is above HighUpKeepLimit, the upkeep shown is HighUpKeepMoney instead
            // of UpKeepMoney.
            if(m_Capital > resultGuild.HighUpKeepLimit)
                this.MaintenanceLabel.text = resultGuild.HighUpKeepMoney.ToString();
            this.DividendLabel.text = m_Dividend.ToString();
            string maxLevelString;
            // Level is shown against a fixed cap of 10; for example, level 3 gives "3/10".
            maxLevelString = m_GuildLevel.ToString() + "/" + 10.ToString();
            this.LevelLabel.text = maxLevelString;
            this.UpgradeCostLabel.text = resultGuild.CostMoney.ToString();
            this.UpgradeNeedLabel.text = resultGuild.NeedMoney.ToString();
        }

        //公会科技数据
        m_FormationLevel = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationLevel;
        m_Time = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationResearchTime;
        m_Exp = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationExp;
        FormationOwnLabel.text = m_Capital.ToString();
        // A positive m_Time is an end time. Once server time reaches it, the research counts as
        // finished and this call shows the outcome. The call to SetGuildFormationResearchTime(-1)
        // below then clears the time so the finish handling is not repeated.
        if (m_Time > 0)
        {
            DateTime time = new DateTime(m_Time);
            DateTime curTime = ServerTimeHelper.GetCurDateTime();
            if (time <= curTime)//升级成功
            {
                FormationResearchLabel.text = StrDictionary.GetClientDictionaryString(1663116);
                FormationResearchLabel.color = Utils.GetColorByString("1C2832");
                FormationResearchSprite.spriteName = "1_public_btne_1";

                Tab_GuildFormationLevel resultFormation = DataInstance<Tab_GuildFormationLevel>.Instance.GetDataById(m_FormationLevel);
                if (resultFormation != null)
                {
                    // When the current exp plus UpgradeExp reaches or passes LevelExp, the panel
                    // already shows the next level.
                    if (m_Exp + resultFormation.UpgradeExp >= resultFormation.LevelExp)//升级
                    {
                        // The next row decides between showing the next level and the maxed state.
                        // A null row means the current level is the last one in the table.
                        Tab_GuildFormationLevel nextResultFormation = DataInstance<Tab_GuildFormationLevel>.Instance.GetDataById(m_FormationLevel + 1);
                        if (nextResultFormation != null)
                        {
                            // The bar is set to zero against the current LevelExp, while the label
                            // counts from zero against the next level's LevelExp.
                            SetCountBar(GuildExp,0,resultFormation.LevelExp);
                            FormationLevel.text = StrDictionary.GetClientDictionaryString(1663117) + (m_FormationLevel + 1).ToString();
                            FormationExpLabel.text = "0/" + nextResultFormation.LevelExp.ToString();
                            FormationCostLabel.text = nextResultFormation.CostMoney.ToString();
                            // UpgradeTime is taken as seconds and multiplied into ticks; for
                            // example, 3600 becomes a one-hour span for InitFormationHint.
                            var times = new TimeSpan(nextResultFormation.UpgradeTime * TimeSpan.TicksPerSecond);
                            InitFormationHint(times);
                        }
                        else
                        { 
                            // At the top level the bar and label are pinned full, the cost shows
                            // zero and the hint switches to its final text.
                            SetCountBar(GuildExp, resultFormation.LevelExp, resultFormation.LevelExp);
                            FormationExpLabel.text = resultFormation.LevelExp.ToString() + "/" + resultFormation.LevelExp.ToString();
                            FormationCostLabel.text = "0";
                            FormationHint.text = StrDictionary.GetClientDictionaryString(1663118);
                        }
                    }
                    else
                    {
                        // Gains that fall short of LevelExp land here; SetCountBar
                        // clamps the bar, but the label shows the raw sum.
                        SetCountBar(GuildExp, m_Exp + resultFormation.UpgradeExp, resultFormation.LevelExp);
                        FormationExpLabel.text = (m_Exp + resultFormation.UpgradeExp).ToString() + "/" + resultFormation.LevelExp.ToString();
                    }
                }

                // This runs after every finished research, even when the table row is missing, so
                // a stale end time does not keep reaching this branch.
                GameManager.gameManager.GuildManager.SetGuildFormationResearchTime(-1);
            }
            else
            {
                // Research is still running, so the hint counts down the end time minus the
                // current server time, refreshed on each Update call.
                FormationResearchLabel.text = StrDictionary.GetClientDictionaryString(1663119);
                FormationResearchLabel.color = Utils.GetColorByString("43596B");
                FormationResearchSprite.spriteName = "1_public_btne_0";
                var times = time - curTime;
                InitFormationHint(times);
            }
        }
        else
        {
            // No research running: shows the current level, experience and cost, with the full
            // upgrade duration as the hint.
            FormationResearchLabel.text = StrDictionary.GetClientDictionaryString(1663116);
            FormationResearchLabel.color = Utils.GetColorByString("1C2832");
            FormationResearchSprite.spriteName = "1_public_btne_1";

            Tab_GuildFormationLevel resultFormation = DataInstance<Tab_GuildFormationLevel>.Instance.GetDataById(m_FormationLevel);
            if (resultFormation != null)
            {
                SetCountBar(GuildExp,  m_Exp, resultFormation.LevelExp);
                FormationLevel.text = StrDictionary.GetClientDictionaryString(1663117) + m_FormationLevel.ToString();
                FormationExpLabel.text = m_Exp.ToString() + "/" + resultFormation.LevelExp.ToString();
                FormationCostLabel.text = resultFormation.CostMoney.ToString();
                var times = new TimeSpan(resultFormation.UpgradeTime * TimeSpan.TicksPerSecond);
                InitFormationHint(times);
            }
        }
    }

    /// <summary>
    /// Page and tab objects come from fixed child paths, and the labels and sprites come from
    /// AttributeList slots 0 to 21. The prefab's list order must match these indices, or the wrong
    /// widget is bound with no error.
    /// </summary>
    public override void Awake()
    {
        GuildUpgradeBtn = transform.Find("Btns/GuildUpgradeBtn").gameObject;
        GuildFormationBtn = transform.Find("Btns/GuildFormationBtn").gameObject;
        UpgradeBtnSprite = transform.Find("Btns/GuildUpgradeBtn/UpgradeBtnSprite").gameObject;
        FormationBtnSprite = transform.Find("Btns/GuildFormationBtn/FormationBtnSprite").gameObject;

        GuildFormation = transform.Find("Page/GuildFormation").gameObject;
        GuildUpgrade = transform.Find("Page/GuildUpgrade").gameObject;

        var componentTmp = this.transform.GetComponent<AttributeList>();
        UpgradeBtnLabel = componentTmp.m_lstGameObj[0].GetComponent<UILabel>();
        FormationBtnLabel = componentTmp.m_lstGameObj[1].GetComponent<UILabel>();
        FormationTitle = componentTmp.m_lstGameObj[2].GetComponent<UILabel>();
        FormationDesc = componentTmp.m_lstGameObj[3].GetComponent<UILabel>();
        FormationLevel = componentTmp.m_lstGameObj[4].GetComponent<UILabel>();
        FormationHint = componentTmp.m_lstGameObj[5].GetComponent<UILabel>();
        FormationExpLabel = componentTmp.m_lstGameObj[6].GetComponent<UILabel>();
        FormationExpSprite = componentTmp.m_lstGameObj[7].GetComponent<UISprite>();
        FormationResearchLabel = componentTmp.m_lstGameObj[8].GetComponent<UILabel>();
        FormationResearchSprite = componentTmp.m_lstGameObj[9].GetComponent<UISprite>();
        FormationOwnLabel = componentTmp.m_lstGameObj[10].GetComponent<UILabel>();
        FormationCostLabel = componentTmp.m_lstGameObj[11].GetComponent<UILabel>();

        CapitalLabel = componentTmp.m_lstGameObj[12].GetComponent<UILabel>();
        MaintenanceLabel = componentTmp.m_lstGameObj[13].GetComponent<UILabel>();
        DividendLabel = componentTmp.m_lstGameObj[14].GetComponent<UILabel>();
        LevelLabel = componentTmp.m_lstGameObj[15].GetComponent<UILabel>();
        UpgradeCostLabel = componentTmp.m_lstGameObj[16].GetComponent<UILabel>();
        UpgradeNeedLabel = componentTmp.m_lstGameObj[17].GetComponent<UILabel>();
        UpgradeLabel = componentTmp.m_lstGameObj[18].GetComponent<UILabel>();
        UpgradeSprite = componentTmp.m_lstGameObj[19].GetComponent<UISprite>();
        CloseBtn = componentTmp.m_lstGameObj[20].GetComponent<UISprite>();
        GuildExp = componentTmp.m_lstGameObj[21].GetComponent<UISlider>();
        OnEnable();//为了适配双开，恢复使用OnEnable
        // The timer is created only after every reference is bound, because Update dereferences
        // all of them.
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Shows the upgrade page and dims the formation tab by label colour, then fills the labels
    /// with dictionary prefixes; the level reads as the prefix, a space and "3/10" for level 3.
    /// </summary>
    public void OnClickUpgradePanel()
    {
        GuildUpgrade.SetActive(true);
        UpgradeBtnSprite.SetActive(true);
        UpgradeBtnLabel.color = Utils.GetColorByString("1C2832");
        GuildFormation.SetActive(false);
        FormationBtnSprite.SetActive(false);
        FormationBtnLabel.color = Utils.GetColorByString("43596B");
        //公会数值
        m_GuildLevel = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.GuildLevel;
        m_Capital = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Capital;
        m_Dividend = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Dividend;

        //根据公会等级取数据，显示到界面上
        Tab_GuildBase resultGuild = DataInstance<Tab_GuildBase>.Instance.GetDataById(m_GuildLevel);
        if (resultGuild != null)
        {
            this.CapitalLabel.text = m_Capital.ToString();
            this.MaintenanceLabel.text = StrDictionary.GetClientDictionaryString(1663120) + resultGuild.UpKeepMoney.ToString() + 
                StrDictionary.GetClientDictionaryString(1663121) + StrDictionary.GetClientDictionaryString(1663122);
            // Above HighUpKeepLimit the amount shown switches to HighUpKeepMoney with a different suffix string.
            if (m_Capital > resultGuild.HighUpKeepLimit)
                this.MaintenanceLabel.text = StrDictionary.GetClientDictionaryString(1663120) + resultGuild.HighUpKeepMoney.ToString() +
                    StrDictionary.GetClientDictionaryString(1663121) + StrDictionary.GetClientDictionaryString(1663124);
            this.DividendLabel.text = StrDictionary.GetClientDictionaryString(1663125)+m_Dividend.ToString();
            this.LevelLabel.text = StrDictionary.GetClientDictionaryString(1663126) + 
                " " + m_GuildLevel.ToString() + "/" + (10).ToString();
            this.UpgradeCostLabel.text = StrDictionary.GetClientDictionaryString(1663127) + " " + resultGuild.CostMoney.ToString();
            this.UpgradeNeedLabel.text = StrDictionary.GetClientDictionaryString(1663128) + " " + resultGuild.NeedMoney.ToString();
        }      
    }

    /// <summary>
    /// Shows the formation page and dims the upgrade tab. It also reads capital again, because the
    /// owned-money label on this page shows it.
    /// </summary>
    public void OnClickFormationPanel()
    {
        GuildUpgrade.SetActive(false);
        UpgradeBtnSprite.SetActive(false);
        UpgradeBtnLabel.color = Utils.GetColorByString("43596B");
        GuildFormation.SetActive(true);
        FormationBtnSprite.SetActive(true);
        FormationBtnLabel.color = Utils.GetColorByString("1C2832");
        //公会科技
        m_FormationLevel = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationLevel;
        m_Exp = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationExp;
        m_Time = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationResearchTime;
        FormationDesc.text = StrDictionary.GetClientDictionaryString(3513);
        m_Capital = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Capital;
        FormationOwnLabel.text = m_Capital.ToString();
        Tab_GuildFormationLevel resultFormation = DataInstance<Tab_GuildFormationLevel>.Instance.GetDataById(m_FormationLevel);
        if (resultFormation != null)
        {
            FormationLevel.text = StrDictionary.GetClientDictionaryString(1663117) + m_FormationLevel.ToString();
            FormationExpLabel.text = m_Exp.ToString() + "/" + resultFormation.LevelExp.ToString();
            FormationCostLabel.text = resultFormation.CostMoney.ToString();
            // This page measures against server time, the same as Update.
            if (m_Time > 0)
            {
                DateTime startTime = new DateTime(m_Time);
                DateTime nowTime = ServerTimeHelper.GetCurDateTime();
                // Research in progress: the hint shows the time remaining until the stored end
                // time.
                var times = startTime - nowTime;
                InitFormationHint(times);
            }
            else
            {
                // Idle: the hint shows the full duration the next research would take.
                var times = new TimeSpan(resultFormation.UpgradeTime * TimeSpan.TicksPerSecond);
                InitFormationHint(times);
            }            
        }
    }

    /// <summary>
    /// Uses the largest unit the span reaches. Under 60 seconds it shows seconds only, under an
    /// hour minutes and seconds, under a day hours, minutes and seconds, and otherwise days as
    /// well. For example, 3725 seconds has TotalMinutes of about 62 and TotalHours of about 1.03,
    /// so it takes the hours branch and shows 1, 2 and 5 with the hour, minute and second unit
    /// strings.
    /// </summary>
    public void InitFormationHint(TimeSpan timespan)
    {
        if (timespan.TotalSeconds < 60)
        {
            FormationHint.text = StrDictionary.GetClientDictionaryString(1663129) + timespan.Seconds.ToString() +StrDictionary.GetClientDictionaryString(1663130);            
        }
        else if (timespan.TotalMinutes < 60)
        {
            FormationHint.text = StrDictionary.GetClientDictionaryString(1663129) + timespan.Minutes.ToString()+StrDictionary.GetClientDictionaryString(1663131)+
                                timespan.Seconds.ToString() + StrDictionary.GetClientDictionaryString(1663130);  
        }
        else if (timespan.TotalHours < 24)
        {
            FormationHint.text = StrDictionary.GetClientDictionaryString(1663129) + timespan.Hours.ToString() +StrDictionary.GetClientDictionaryString(1663132)+
                                timespan.Minutes.ToString()+StrDictionary.GetClientDictionaryString(1663131)+ timespan.Seconds.ToString() + StrDictionary.GetClientDictionaryString(1663130);  
        }
        else
        {
            FormationHint.text = StrDictionary.GetClientDictionaryString(1663129) + timespan.Days.ToString()+StrDictionary.GetClientDictionaryString(1663133) +
                timespan.Hours.ToString()+StrDictionary.GetClientDictionaryString(1663132) + timespan.Minutes.ToString()+StrDictionary.GetClientDictionaryString(1663131) +
                timespan.Seconds.ToString() + StrDictionary.GetClientDictionaryString(1663130);  
        }
    }

    public void ShowUpgradeGuild()
    { 
        
    }

    public void ShowUpgradeGuildFormation()
    { 
        
    }

    /// <summary>
    /// OK callback of the confirm box opened by OnClickGuildUpgradeBtn. It sends the upgrade
    /// request for the current guild's GuildGuidId.
    /// </summary>
    public void EnsureGuildUpgrade()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        CG_UpgradeGuild msg = new CG_UpgradeGuild();
        msg.GuildId = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.GuildGuidId;
        NetworkSystem.Instance.SendMessage(msg);
    }

    /// <summary>
    /// The request is sent only after the player confirms in the OK/Cancel box, whose OK runs
    /// EnsureGuildUpgrade. The same sound plays here and again on confirm.
    /// </summary>
    public void OnClickGuildUpgradeBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(21042);
        //确认升级公会
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(1663097), null, EnsureGuildUpgrade, null, NGUIText.Alignment.Left);
    }

    /// <summary>
    /// Runs the checks in order: capital below CostMoney, research already running, formation level
    /// 5, then the player's guild position above 2. The first that matches shows its tip, and
    /// passing all of them shows a final tip. Nothing happens when the level row is missing, and no
    /// request is sent from this method.
    /// </summary>
    public void OnClickGuildFormationBtn()
    {
        m_FormationLevel = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationLevel;
        m_Exp = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationExp;
        m_Time = GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.FormationResearchTime;
        Tab_GuildFormationLevel resultFormation = DataInstance<Tab_GuildFormationLevel>.Instance.GetDataById(m_FormationLevel);
        if (resultFormation != null)
        {
            // Compares against the live Capital rather than m_Capital, so the check does not
            // depend on when Update last ran.
            if (resultFormation.CostMoney > GameManager.gameManager.GuildManager.GuildContainerForMem.CurGuild.Capital)
            {
                MessageTipManager.ShowTips(1663134);
            }
            else if (m_Time > 0)
            {
                MessageTipManager.ShowTips(1663135);
            }
            else if (m_FormationLevel == 5)
            {
                MessageTipManager.ShowTips(1663136);
            }else if (GameManager.gameManager.GuildManager.GetPositionInGuild(ObjManager.Instance.MainPlayer.GUID) > 2)
            {
                MessageTipManager.ShowTips(1663137);
            }else
            {
                MessageTipManager.ShowTips(1663138);
            }
        }
    }

    public void OnClickCloseBtn()
    {
        UIManager.CloseUI(UIInfo.GuildManageFrame);    
    }

    /// <summary>
    /// Clamps curValue into 0..maxValue and sets the slider to the ratio; for example, 150 of 100
    /// gives 1.0 and -5 of 100 gives 0. With maxValue 0, curValue is clamped to 0 and 0/0 gives
    /// NaN, which is reset to 0.
    /// </summary>
    void SetCountBar(UISlider bar,int curValue,int maxValue)
    {
        if (curValue < 0)
        {
            curValue = 0;
        }
        if (curValue > maxValue)
        {
            curValue = maxValue;
        }
        float floatValue = (float)curValue / (float)maxValue;
        if (float.IsNaN(floatValue))
        {
            floatValue = 0;
        }
        bar.value = floatValue;
    }
}
