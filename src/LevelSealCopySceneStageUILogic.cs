/*
 * Drives the stage panel of experience copy scenes. On enable it fills one of two sub-panels,
 * depending on whether the scene id is 702 or a scene of type 9, using cached dictionary strings
 * and ExpCSData. The update timer calls UpdateTime, which writes a countdown into the ExpCSTeam
 * label. It does this only while InLevelSealCopyScene is true, and no code in this class sets that
 * flag to true. The two static helpers read an experience rate from equipment attributes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Games.Item;
using Garrevex;
using UnityEngine;

public class LevelSealCopySceneStageUILogic : ComponentBase
{
    public override void Awake()
    {
        // Entry i holds dictionary string 2003189 + i, so index 1 is id 2003190 and index 5 is id
        // 2003194.
        this.m_StrList = new string[8];
        for (int i = 0; i < this.m_StrList.Length; i++)
        {
            this.m_StrList[i] = StrDictionary.GetClientDictionaryString(2003189 + i, new object[0]);
        }
        this.m_PanelExp = base.transform.Find("GameObject").gameObject;
        this.m_TuPoStage2 = base.transform.Find("GameObject (1)").gameObject;
        List<UILabel> lstLabel = base.GetAttrList().m_lstLabel;
        this.m_Title = lstLabel[0];
        this.ExpCSStage = lstLabel[1];
        this.ExpCSKill = lstLabel[2];
        this.ExpCSExp = lstLabel[3];
        this.ExpCSTeam = lstLabel[7];
        // Only labels 0 to 3, 7, 9 and 10 of the inspector list are bound.
        this.m_Stage2Top = lstLabel[9];
        this.m_Stage2Buttom = lstLabel[10];
        base.CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    public override void OnEnable()
    {
        this.UpdateCopySceneStage();
    }

    public override void OnDisable()
    {
        this.InLevelSealCopyScene = false;
    }

    private void UpdateCopySceneStage()
    {
        // The countdown runs first, so the scene-702 branch below can overwrite ExpCSTeam with the
        // team bonus text.
        this.UpdateTime();
        ExpCSData expCSData = GameManager.gameManager.PlayerDataPool.ExpCSData;
        // A StageTime of 0 skips the update, which also keeps the division below from dividing
        // by zero.
        if (expCSData.StageTime == 0)
        {
            return;
        }
        if (expCSData != null)
        {
            int copySceneId = GameManager.gameManager.PlayerDataPool.CopySceneId;
            if (copySceneId == 702)
            {
                Tab_CopySceneLimit dataById = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(702);
                this.m_PanelExp.SetActive(true);
                this.m_TuPoStage2.SetActive(false);
                if (dataById != null)
                {
                    this.m_Title.text = dataById.Name;
                    // The second figure is the stage total, computed with integer division. For
                    // example, a LogicTime of 900000 and a StageTime of 300 give 900000 / 1000 /
                    // 300 = 3.
                    this.ExpCSStage.text = string.Format(this.m_StrList[1], expCSData.Stage, dataById.LogicTime / 1000 / expCSData.StageTime);
                }
                this.ExpCSKill.text = string.Format(this.m_StrList[2], expCSData.MonsterKillNum);
                this.ExpCSExp.text = string.Format(this.m_StrList[3], Utils.GetExpString(expCSData.Exp));
                int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_BindMoneyEncouragement);
                int missionDataById2 = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_YuanBaoEncouragement);
                string str;
                if (missionDataById + missionDataById2 != 0)
                {
                    // The two mission data values are summed and multiplied by 10 to give a
                    // percentage. For example, 2 and 1 show "30%", and a sum of 0 uses cached
                    // string index 5.
                    str = "[34BA45]" + ((missionDataById + missionDataById2) * 10).ToString() + "%";
                }
                else
                {
                    str = this.m_StrList[5];
                }
                string text = str;
                this.ExpCSTeam.gameObject.SetActive(true);
                string str2;
                if (expCSData.ExpTeam != 0)
                {
                    // A team value n shows (n + 1) × 100 percent. For example, 2 shows "300%".
                    str2 = "[34BA45]" + ((expCSData.ExpTeam + 1) * 100).ToString() + "%";
                }
                else
                {
                    str2 = StrDictionary.GetClientDictionaryString(2003203, new object[0]);
                }
                text = str2;
                this.ExpCSTeam.text = string.Format(StrDictionary.GetClientDictionaryString(2003202, new object[0]), text);
                return;
            }
            Tab_CopySceneLimit dataById2 = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(copySceneId);
            if (dataById2 != null)
            {
                // Scenes that are not type 9 leave both sub-panels as they were.
                if (dataById2.CopySceneType != 9)
                {
                    return;
                }
                // A Stage1Str of -1 switches to the second sub-panel. Any other value shows the
                // first panel with a fixed stage total of 3.
                if (expCSData.Stage1Str != -1)
                {
                    this.m_PanelExp.SetActive(true);
                    this.m_TuPoStage2.SetActive(false);
                    this.m_Title.text = dataById2.Name;
                    this.ExpCSStage.text = string.Format(this.m_StrList[1], expCSData.Stage, 3);
                    this.ExpCSKill.text = string.Format(this.m_StrList[2], expCSData.MonsterKillNum);
                    this.ExpCSExp.text = string.Format(this.m_StrList[3], Utils.GetExpString(expCSData.Exp));
                    return;
                }
                this.m_PanelExp.SetActive(false);
                this.m_TuPoStage2.SetActive(true);
                this.m_Title.text = dataById2.Name;
                // The two ids stored in ExpCSData select which dictionary strings fill the second
                // sub-panel.
                this.m_Stage2Top.text = StrDictionary.GetClientDictionaryString_WithNameSex(expCSData.Stage2TopStr, new object[0]);
                this.m_Stage2Buttom.text = StrDictionary.GetClientDictionaryString_WithNameSex(expCSData.Stage2ButtomStr, new object[0]);
            }
        }
    }

    public static int GetEquipedShouHuExpRate()
    {
        int result = 0;
        // Uses the item equipped in component 10 and the same attribute search as
        // GetShouHuExpRate. The result is 0 when nothing is equipped there or it has no
        // attribute-53 slot.
        CItem equipedItemByComponent = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent(10);
        if (equipedItemByComponent != null)
        {
            Tab_EquipAttr dataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(equipedItemByComponent.ItemId);
            if (dataById != null)
            {
                // Only the first of the six slots whose id is 53 counts. Its value is divided by
                // 100 and truncated, so 1550 gives 15.
                if (dataById.Attribute0ID == 53)
                {
                    result = dataById.Attribute0Value / 100;
                }
                else if (dataById.Attribute1ID == 53)
                {
                    result = dataById.Attribute1Value / 100;
                }
                else if (dataById.Attribute2ID == 53)
                {
                    result = dataById.Attribute2Value / 100;
                }
                else if (dataById.Attribute3ID == 53)
                {
                    result = dataById.Attribute3Value / 100;
                }
                else if (dataById.Attribute4ID == 53)
                {
                    result = dataById.Attribute4Value / 100;
                }
                else if (dataById.Attribute5ID == 53)
                {
                    result = dataById.Attribute5Value / 100;
                }
            }
        }
        return result;
    }

    public static int GetShouHuExpRate(int id)
    {
        int result = 0;
        // The result is 0 when the id has no equip-attribute row or none of its six slots has
        // attribute id 53.
        Tab_EquipAttr dataById = DataInstance<Tab_EquipAttr>.Instance.GetDataById(id);
        if (dataById != null)
        {
            if (dataById.Attribute0ID == 53)
            {
                result = dataById.Attribute0Value / 100;
            }
            else if (dataById.Attribute1ID == 53)
            {
                result = dataById.Attribute1Value / 100;
            }
            else if (dataById.Attribute2ID == 53)
            {
                result = dataById.Attribute2Value / 100;
            }
            else if (dataById.Attribute3ID == 53)
            {
                result = dataById.Attribute3Value / 100;
            }
            else if (dataById.Attribute4ID == 53)
            {
                result = dataById.Attribute4Value / 100;
            }
            else if (dataById.Attribute5ID == 53)
            {
                result = dataById.Attribute5Value / 100;
            }
        }
        return result;
    }

    public override void Update()
    {
        this.UpdateTime();
    }

    private void UpdateTime()
    {
        if (!this.InLevelSealCopyScene)
        {
            return;
        }
        // While UI 129 is open, the label shows dictionary string 16541 on every tick instead of
        // the countdown.
        if (UIManager.GetUIByUIInfo(129) != null)
        {
            this.ExpCSTeam.text = StrDictionary.GetClientDictionaryString(16541, new object[0]);
            return;
        }
        long curCopySceneEndTime = GameManager.gameManager.PlayerDataPool.CurCopySceneEndTime;
        if (curCopySceneEndTime > 0L)
        {
            // The stored end time is a tick count, and once it has passed nothing is rewritten.
            DateTime dateTime = new DateTime(curCopySceneEndTime);
            DateTime curDateTime = ServerTimeHelper.GetCurDateTime();
            if (curDateTime < dateTime)
            {
                // Seven minutes are taken off the remaining time, and the result is clamped at
                // zero. For example, 9 minutes 30 seconds left shows "02:30". Only the Minutes and
                // Seconds parts are printed, so hours are dropped.
                TimeSpan timeSpan = dateTime - curDateTime - new TimeSpan(0, 7, 0);
                if (timeSpan < TimeSpan.Zero)
                {
                    timeSpan = TimeSpan.Zero;
                }
                // The label is rewritten only when the seconds part changes. A clamped zero span
                // is therefore written once and then left alone.
                if (this.m_lastSecond != timeSpan.Seconds)
                {
                    StringBuilder stringBuilder = MyStrBuilder.Get();
                    if (timeSpan.Minutes < 10)
                    {
                        stringBuilder.Append("0");
                    }
                    stringBuilder.Append(timeSpan.Minutes);
                    stringBuilder.Append(":");
                    if (timeSpan.Seconds < 10)
                    {
                        stringBuilder.Append("0");
                    }
                    stringBuilder.Append(timeSpan.Seconds);
                    string str = stringBuilder.ToString();
                    MyStrBuilder.Recycle(stringBuilder);
                    this.ExpCSTeam.text = StrDictionary.GetClientDictionaryString(16517, new object[]
                    {
                        str
                    });
                    this.m_lastSecond = timeSpan.Seconds;
                }
            }
        }
    }

    public UILabel m_Title;

    public UILabel ExpCSStage;

    public UILabel ExpCSKill;

    public UILabel ExpCSExp;

    public UILabel ExpCSTeam;

    public UILabel m_Stage2Top;

    public UILabel m_Stage2Buttom;

    private GameObject m_PanelExp;

    private GameObject m_TuPoStage2;

    private string[] m_StrList;

    /// <summary>
    /// Gates all countdown updates. OnDisable clears it.
    /// </summary>
    public bool InLevelSealCopyScene;

    /// <summary>
    /// The seconds part last written, starting at -1 so the first countdown always draws.
    /// </summary>
    private int m_lastSecond = -1;
}
