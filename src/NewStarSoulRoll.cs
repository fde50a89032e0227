/*
 * Runs the star-soul roulette panel. It binds inspector slots to fields, shows level, experience
 * and daily roll counts from player data, and spins a tweened wheel. On stop, it turns the pointer
 * angle into an experience value and sends it to the server. Roll and purchase counters come from
 * mission data packed as value*100 + count, and InitInfo, JugleRollCount and OnClickBuyRollCount
 * each decode them the same way. Awake must run InitInspector first, because every other method
 * reads the fields it fills. Labels refresh only when Event_UpdataStarSoulPanel calls InitInfo
 * again, not when the roll or purchase messages are sent.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewStarSoulRoll : ComponentBase
{
    /// <summary>
    /// Tween on list slot 0. InitStart sets it up as a looping full turn, and InitOnFinish reuses
    /// it for one short step.
    /// </summary>
    TweenRotation m_Roll = null;
    // 指针
    UnityEngine.GameObject m_Point = null;
    UnityEngine.GameObject m_StartBtn = null;
    UnityEngine.GameObject m_StopBtn = null;
    UnityEngine.GameObject m_Next = null;
    UnityEngine.GameObject m_StarSoulEff = null;
    UnityEngine.GameObject m_RollEff = null;
    UnityEngine.GameObject HaveCount = null;
    UnityEngine.GameObject NoCount = null;
    //免费轮盘次数
    UnityEngine.GameObject m_FreeRed = null;
    UILabel m_Level = null;
    UILabel m_NextLvl = null;
    UILabel m_Exp = null;
    UILabel m_Count = null;
    UILabel m_MoneyNum = null;
    UILabel m_StepName = null;
    UITexture FakeTexture = null;
    UISprite m_ModleName = null;

    Games.FakeObject.FakeObject FakeObj = new Games.FakeObject.FakeObject();

    public override void OnEnable()
    {
        // Event_UpdataStarSoulPanel reruns InitInfo, which is how the labels pick up new level,
        // experience and count data.
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdataStarSoulPanel, InitInfo);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_UpdataStarSoulLevelUp, PlayAttrEff);
    }

    public override void OnDisable()
    {
        // Called from OnDestroy as well, so both handlers are removed when the panel is destroyed.
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdataStarSoulPanel, InitInfo);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_UpdataStarSoulLevelUp, PlayAttrEff);
    }

    void UpdateFakeObj(int nId)
    {
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
    }

    public int GetSelectId()
    {
        return GameManager.gameManager.PlayerDataPool.XingHunData.XingHunSelectId;
    }

    private int GetShowFakeObjId()
    {
        return 6017;
    }

    public int GetStarSoulLevel()
    {
        return GameManager.gameManager.PlayerDataPool.XingHunData.XingHunLvl;
    }

    public int GetStarSoulExp()
    {
        return GameManager.gameManager.PlayerDataPool.XingHunData.XingHunExp;
    }
    public override void Awake()
    {
        InitInspector();
        // Shows the fake-object camera's render texture on FakeTexture; this must follow
        // InitInspector, which assigns FakeTexture.
        FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        InitInfo();
        // The roll effect starts hidden; OnClickStartRoll and InitOnFinish switch it back on.
        m_RollEff.SetActive(false);
        EffectManager.Instance.CreateEffect("UIEffect/BG_xinghun_03", m_RollEff, 0, "BG_UI_StarSoul_01", 1, null);
        // Primes the tween from the pointer's current angle, so the first start spins from where
        // the pointer already is.
        InitStart();
        OnEnable();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
        OnDisable();
    }

    /// <summary>
    /// Refreshes the labels from player data. A missing level row returns early, which leaves the
    /// count label, free-roll dot and purchase cost as they were.
    /// </summary>
    public void InitInfo()
    {
        int nLevelId = GetStarSoulLevel();
        Garrevex.Tab_XingHunUnitBase cUnitBase = Garrevex.DataInstance<Garrevex.Tab_XingHunUnitBase>.Instance.GetDataById(GetSelectId());
        if (cUnitBase != null)
        {
            m_ModleName.spriteName = cUnitBase.StarSoulName;
        }
        Garrevex.Tab_XingHunLevelUp cLevelUp = Garrevex.DataInstance<Garrevex.Tab_XingHunLevelUp>.Instance.GetDataById(nLevelId);
        if (cLevelUp == null)
        {
            return;
        }
        m_Level.text = cLevelUp.SubLevel.ToString();
        
        // A missing row for the next level marks the top level, so a fixed dictionary string
        // replaces the exp/required text.
        if (Garrevex.DataInstance<Garrevex.Tab_XingHunLevelUp>.Instance.GetDataById(nLevelId + 1) == null)
        {
            m_Exp.text = StrDictionary.GetClientDictionaryString_WithNameSex(2145);
        }
        else
        {
            m_Exp.text = GetStarSoulExp().ToString() + "/" + cLevelUp.EXP.ToString();
        }

        // The last two digits hold the count, and the rest (nCount / 100) goes to
        // CheckRefreshTime. Example: 1234502 gives count 2 and 12345. If the check returns
        // anything other than 12345, the count is taken as 0.
        int nCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_XingHunLevelUpCount);
        int nCount2 = (nCount) % 100;
        if (Garrevex.TimeCheckHelp.CheckRefreshTime(nCount / 100, Garrevex.ERefreshType.DailyAtFive) != (nCount / 100))
        {
            nCount2 = 0;
        }

        // Extra rolls bought, decoded the same way as the used count.
        int nBuyCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_XingHunLevelUpBuyCount);
        int nBuyCount2 = (nBuyCount) % 100;
        if (Garrevex.TimeCheckHelp.CheckRefreshTime(nBuyCount / 100, Garrevex.ERefreshType.DailyAtFive) != (nBuyCount / 100))
        {
            nBuyCount2 = 0;
        }

        // Three base rolls plus purchases. Example: 1 bought and 2 used gives 4 total, shown as
        // 2/4 with the free-roll dot lit. With 4 used it shows 0/4, the remaining part takes the
        // second color tag and the dot is hidden.
        int nTotalCount = 3 + nBuyCount2;
        if(nTotalCount - nCount2 > 0)
        {
            m_Count.text = "[1851A6FF]" + (nTotalCount - nCount2).ToString() + "/" + nTotalCount.ToString();
            m_FreeRed.SetActive(true);
        }
        else
        {
            m_Count.text = "[FF0A0AFF]" + (nTotalCount - nCount2).ToString() + "[1851A6FF]/" + nTotalCount.ToString();
            m_FreeRed.SetActive(false);
        }

        InitPanel();

        // The cost row id is 6000 plus today's purchases, so 2 bought reads row 6002. With no row,
        // the cost group is hidden and NoCount is shown instead.
        Garrevex.Tab_PackageUnlock BuyLibraryMenu = Garrevex.DataInstance<Garrevex.Tab_PackageUnlock>.Instance.GetDataById(6000 + nBuyCount2);
        if (BuyLibraryMenu == null)
        {
            HaveCount.SetActive(false);
            NoCount.SetActive(true);
        }
        else
        {
            HaveCount.SetActive(true);
            NoCount.SetActive(false);
            int nMoneyNum = BuyLibraryMenu.RequireValue;
            m_MoneyNum.text = nMoneyNum.ToString();
        }
    }

    /// <summary>
    /// Only step values 1 to 20 get a step name; any other value leaves m_StepName unchanged.
    /// </summary>
    public void InitPanel()
    {
        int nLevelId = GetStarSoulLevel();
        int nNowExp = GetStarSoulExp();
        Garrevex.Tab_XingHunLevelUp cLevelUp = Garrevex.DataInstance<Garrevex.Tab_XingHunLevelUp>.Instance.GetDataById(nLevelId);
        if (cLevelUp == null)
        {
            return;
        }
        if(cLevelUp.Step > 0 && cLevelUp.Step <= 20)
            m_StepName.text = Utils.GetStepName(cLevelUp.Step, false);
    }

    /// <summary>
    /// Returns whether a roll is left today and shows a tip when none is. It uses the same decoding
    /// and base of 3 as InitInfo, so the two must change together.
    /// </summary>
    public bool JugleRollCount()
    {
        int nCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_XingHunLevelUpCount);
        int nCount2 = (nCount) % 100;
        if (Garrevex.TimeCheckHelp.CheckRefreshTime(nCount / 100, Garrevex.ERefreshType.DailyAtFive) != (nCount / 100))
        {
            nCount2 = 0;
        }

        int nBuyCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_XingHunLevelUpBuyCount);
        int nBuyCount2 = (nBuyCount) % 100;
        if (Garrevex.TimeCheckHelp.CheckRefreshTime(nBuyCount / 100, Garrevex.ERefreshType.DailyAtFive) != (nBuyCount / 100))
        {
            nBuyCount2 = 0;
        }

        int nTotalCount = 3 + nBuyCount2;
        if (nCount2 >= nTotalCount)
        {
            MessageTipManager.ShowTips(4315);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Allows at most 3 purchases per period, priced from the same unlock row that InitInfo
    /// displays. A paid purchase asks for confirmation unless the player has turned the warning
    /// off. A free one goes straight to ConfirmShopRefresh.
    /// </summary>
    public void OnClickBuyRollCount()
    {
        int nBuyCount = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(Garrevex.EMissionDataId.EMD_XingHunLevelUpBuyCount);
        int nBuyCount2 = (nBuyCount) % 100;
        if (Garrevex.TimeCheckHelp.CheckRefreshTime(nBuyCount / 100, Garrevex.ERefreshType.DailyAtFive) != (nBuyCount / 100))
        {
            nBuyCount2 = 0;
        }

        if (nBuyCount2 >= 3)
        {
            MessageTipManager.ShowTips(4314);
            return;
        }

        // A missing cost row ends the click silently, with no tip and no message sent.
        Garrevex.Tab_PackageUnlock BuyLibraryMenu = Garrevex.DataInstance<Garrevex.Tab_PackageUnlock>.Instance.GetDataById(6000 + nBuyCount2);
        if (BuyLibraryMenu == null)
        {
            return;
        }
        int nMoneyNum = BuyLibraryMenu.RequireValue;
        if (nMoneyNum > 0)
        {
            string strMessage = StrDictionary.GetClientDictionaryString(4312, nMoneyNum);
            string cancelButtonText = StrDictionary.GetClientDictionaryString_WithNameSex(4313);
            if (!GameManager.gameManager.PlayerDataPool.NoMoreWarningYunaBaoBuyCount)
            {
                // ConfirmShopRefresh is passed as the OK handler of the option box.
                MessageBoxLogic.OpenOptionOkCancelBox(strMessage, null, ConfirmShopRefresh, null, cancelButtonText, NGUIText.Alignment.Left);
            }
            else
            {
                ConfirmShopRefresh(null);
            }
        }
        else
        {
            ConfirmShopRefresh(null);
        }
    }

    /// <summary>
    /// Sends the purchase request. A true argument from the option box sets the flag that skips the
    /// confirmation next time; direct calls pass null and leave the flag alone.
    /// </summary>
    public void ConfirmShopRefresh(System.Object obj)
    {
        if (obj != null && System.Convert.ToBoolean(obj) == true)
        {
            GameManager.gameManager.PlayerDataPool.NoMoreWarningYunaBaoBuyCount = true;
        }

        Garrevex.CG_BuyXHLevelUpCount cmd = new Garrevex.CG_BuyXHLevelUpCount();
        Garrevex.NetworkSystem.Instance.SendMessage(cmd);
    }

    /// <summary>
    /// Binds fields to fixed AttributeList slot indices, so reordering the prefab lists breaks
    /// these bindings. Buttons 0 to 3 map to start, stop, close and buy.
    /// </summary>
    private void InitInspector()
    {
        AttributeList Component = GetAttrList();
        FakeTexture = Component.m_lstTexture[0];
        List<GameObject>   ObjectList    = Component.m_lstGameObj;
        m_Roll = ObjectList[0].GetComponent<TweenRotation>();
        m_Point = ObjectList[1];
        m_StartBtn = ObjectList[2];
        m_StopBtn = ObjectList[3];
        m_Next = ObjectList[4];
        m_StarSoulEff = ObjectList[5];
        m_RollEff = ObjectList[6];
        HaveCount = ObjectList[7];
        NoCount = ObjectList[8];
        m_FreeRed = ObjectList[9];
       
        List<UILabel> LabelList = Component.m_lstLabel;
        m_Level = LabelList[0];
        m_NextLvl = LabelList[1];
        m_Exp = LabelList[2];    
        m_Count = LabelList[3];
        m_MoneyNum = LabelList[4];
        m_StepName = LabelList[5];

        List<UIButton> ButtonList = Component.m_lstUIButton;
        ButtonList[0].onClick.Add(new EventDelegate(OnClickStartRoll));
        ButtonList[1].onClick.Add(new EventDelegate(OnClickStopRoll));
        ButtonList[2].onClick.Add(new EventDelegate(OnClickCloseBtn));
        ButtonList[3].onClick.Add(new EventDelegate(OnClickBuyRollCount));

        List<UISprite> SpriteList = Component.m_lstSprite;
        m_ModleName = SpriteList[0];
    }
    public void PlayAttrEff(int Eff)
    {

    }
    /// <summary>
    /// The roll effect is switched on before the count check, so it shows even when no roll is
    /// left.
    /// </summary>
    public void OnClickStartRoll()
    {
        m_RollEff.SetActive(true);
        if(JugleRollCount())
        {
            // Reconfigures from the pointer's current angle, so each spin begins where the last
            // one stopped.
            InitStart();
            m_StopBtn.SetActive(true);
            m_StartBtn.SetActive(false);
            m_Roll.enabled = true;
            m_Roll.PlayForward();
        }
    }
    /// <summary>
    /// Hides the free-roll dot without recounting; InitInfo sets it again on the next panel update.
    /// </summary>
    public void OnClickStopRoll()
    {
        InitOnFinish();
        m_FreeRed.SetActive(false);
        m_StopBtn.SetActive(false);
        m_StartBtn.SetActive(true);
    }
    /// <summary>
    /// Ends the loop by reusing the same tween for one 30-degree step back over 0.125 s. The end
    /// angle is scored immediately, not after the tween finishes.
    /// </summary>
    public void InitOnFinish()
    {
        m_RollEff.SetActive(true);  
        Quaternion dro = m_Point.transform.localRotation;
        float a = dro.eulerAngles.z;
        m_Roll.style = UITweener.Style.Once;
        m_Roll.from = new Vector3(0, 0, a);
        m_Roll.to = new Vector3(0, 0, a - 30.0f);
        m_Roll.duration = 0.125f;
        m_Roll.ResetToBeginning();
        m_Roll.PlayForward();

        // Example: a pointer at 40 gives 10, which scores 4; at 120 it gives 90, scoring 5; at 60
        // it gives 30, scoring 2.
        int n = GetValueByAngle(a - 30.0f);

        EffectManager.Instance.CreateEffect("UIEffect/BG_xinghun_03", m_RollEff, 125, "BG_UI_StarSoul_01", 2000, null);

        // 发送
        Garrevex.CG_XingHunLevelUp cmd = new Garrevex.CG_XingHunLevelUp();
        cmd.OptType = 1;
        cmd.Exp = n;
        Garrevex.NetworkSystem.Instance.SendMessage(cmd);
    }
    /// <summary>
    /// Maps an angle to 4, 5 or 2 by range. The input, eulerAngles.z minus 30, lies between -30 and
    /// 330, so every band can be reached. Boundary values such as exactly 22.5 or 100 fall through
    /// to 2.
    /// </summary>
    public int GetValueByAngle(float Angle)
    {
        if ((Angle < 22.5 && Angle > -22.5) || (Angle> 155 && Angle < 200))
        {
            return 4;
        }
        else if ((Angle > 75 && Angle < 100) || (Angle < 285 && Angle >260))
        {
            return 5;
        }
        else 
        {
            return 2;
        }
    }
    /// <summary>
    /// Sets up a looping turn from the current pointer angle to 360 degrees less, one turn every
    /// 1.5 s. It only configures the tween, so the caller must enable and play it.
    /// </summary>
    public void InitStart()
    {
        Quaternion dro = m_Point.transform.localRotation;
        float a = dro.eulerAngles.z;
        m_Roll.style = UITweener.Style.Loop;
        m_Roll.from = new Vector3(0, 0, a);
        m_Roll.to = new Vector3(0, 0, a - 360.0f);
        m_Roll.duration = 1.5f;
    }
    /// <summary>
    /// 关闭按钮响应事件
    /// </summary>
    public void OnClickCloseBtn()
    {
        UIManager.CloseUI(433);
    }
}
