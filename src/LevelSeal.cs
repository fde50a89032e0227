/*
 * Builds the level-seal panel from the player's world seal level and shows one of two layouts.
 * While sealed, it shows an experience-rate tip, a live countdown and a join button; otherwise it
 * shows tips about the next or final seal level and a close button. Awake runs Init, which caches
 * child objects and reads the seal state, then calls MainPanel to lay the panel out. The sealed
 * layout starts UpdateTime, which counts down the shared m_SealTime and clears m_Seal at zero, so
 * a later OnJoinBtnClick only closes the panel.
 */
using UnityEngine;
using System.Collections;
using Garrevex;
using System;
using Games.GlobeDefine;
using System.Collections.Generic;
using System.Linq;

public class LevelSeal : ComponentBase
{
    private GameObject m_Tips;
    private GameObject m_Btn;

    private GameObject m_Time;
    private UILabel m_TimeText;

    private GameObject m_Btn2;
    private bool m_Seal;
    private DateTime m_OldTime;
    private DateTime m_NowTime;
    private long m_SealTime;
    private int m_WorldSealLevel;

    UILabel m_Name;

    AttributeList m_attrlist;
    UICommonTitle m_title;

    public override void Awake()
    {
        Init();
    }

    void Init()
    {
        m_attrlist = GetAttrList();

        // Slot 0 of the attribute list holds the title bar, which also shows three money types.
        m_title = CheckAndAddComp<UICommonTitle>(m_attrlist.m_lstGameObj[0]);
        m_title.Init(UIInfo.LevelSealUI, true, false, MONEYTYPE.MONEYTYPE_BindMoney, MONEYTYPE.MONEYTYPE_BindYuanBao, MONEYTYPE.MONEYTYPE_YUANBAO, MONEYTYPE.MONEYTYPE_INVALID);
        // The title's own close button uses OnCloseBtnClick2, which does what OnCloseBtnClick does
        // without playing the click sound.
        m_title.closeCallBack = OnCloseBtnClick2;
        m_title.SetTitle(StrDictionary.GetClientDictionaryString(16531));

        // Buttons 0 and 2 both close the panel; button 1 is the join button.
        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
        m_attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(OnJoinBtnClick));
        m_attrlist.m_lstUIButton[2].onClick.Add(new EventDelegate(OnCloseBtnClick));
        m_Name = transform.Find("Scale/Name").GetComponent<UILabel>();

        // If the world seal level has no row here, Init stops early: m_Tips, m_Time and the
        // buttons stay unassigned and MainPanel never runs, though the button listeners above are
        // already attached and a join click only closes the panel because m_Seal is still false.
        var tabLevelSealBase = DataInstance<Tab_LevelSealBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.WorldSealLevel);
        if (tabLevelSealBase == null)
            return;
        // m_WorldSealLevel holds the row's LevelLimit, the level shown in the tips, not the row
        // ID.
        m_WorldSealLevel = tabLevelSealBase.LevelLimit;

        m_Seal = GameManager.gameManager.PlayerDataPool.Seal;
        m_Tips = transform.Find("Tips").gameObject;
        m_Btn = transform.Find("Btn").gameObject;
        m_Btn2 = transform.Find("close").gameObject;
        m_Time = transform.Find("Time").gameObject;
        m_TimeText = m_Time.transform.Find("SealTime").GetComponent<UILabel>();
        m_Name.text = StrDictionary.GetClientDictionaryString(16530);

        // Title and name label swap the two strings by state: sealed shows 16530 as title and
        // 16531 as name, unsealed the reverse.
        if (m_Seal)
        {
            m_title.SetTitle(StrDictionary.GetClientDictionaryString(16530));
            m_Name.text = StrDictionary.GetClientDictionaryString(16531);
            // UpdateTime counts down the gap between SealEnd and the current server time.
            m_OldTime = GameManager.gameManager.ServerCfg.SealEnd;
            m_NowTime = new DateTime(ServerTimeHelper.CurServerTime*TimeSpan.TicksPerMillisecond);
        }

        MainPanel();
    }

    void MainPanel()
    {
        if (m_Seal)
        {
            // needlevel is how many levels the player is below the seal level, for example seal
            // level 100 and player level 85 give 15 for Rate; a player above the seal level gives
            // a negative id that Rate passes on unchanged.
            var needlevel = m_WorldSealLevel - GameManager.gameManager.PlayerDataPool.AttrData.Level;
            m_Tips.transform.Find("Tips").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16515, Utils.GetLvlString(m_WorldSealLevel), Rate(needlevel) + "%", Utils.GetLvlString(m_WorldSealLevel - 50));
            m_Time.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16514);
            m_Time.transform.Find("SealTime").localScale = Vector3.one;
            m_Btn.transform.localScale = Vector3.one;
            m_Btn2.transform.localScale = Vector3.zero;
            m_Tips.transform.Find("Tips1").localScale = Vector3.zero;
            m_Tips.transform.Find("Tips2").localScale = Vector3.zero;
            m_Tips.transform.Find("Tips3").localScale = Vector3.zero;
            m_Tips.transform.Find("Tips").localScale = Vector3.one;
            m_Time.transform.Find("Label").localPosition = new Vector3(0, -44, 0);

            // Below level 110 the tip written above is replaced by message 16528, which leaves out
            // the experience rate.
            if (GameManager.gameManager.PlayerDataPool.AttrData.Level < 110)
            {
                m_Tips.transform.Find("Tips").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16528, Utils.GetLvlString(m_WorldSealLevel), Utils.GetLvlString(m_WorldSealLevel - 50));
            }

            // Only the sealed layout starts the countdown; the unsealed layouts hide SealTime
            // instead.
            AddAndProcessCoroutine(UpdateTime(m_TimeText));
        }
        else
        {
            var tablevelSealBase = DataInstance<Tab_LevelSealBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.WorldSealLevel);

            if (tablevelSealBase == null)
                return;

            //最后一个等级
            var listLevelSealBase = DataInstance<Tab_LevelSealBase>.Instance.ListData;
            // More seal rows follow while the current level is below the ID of the list's final
            // entry, giving three tip lines with this row's level limit; at the final entry the
            // else branch shows a single tip.
            if (listLevelSealBase != null && GameManager.gameManager.PlayerDataPool.WorldSealLevel < listLevelSealBase[listLevelSealBase.Count - 1].ID)
            {
                m_Tips.transform.Find("Tips1").localScale = Vector3.one;
                m_Tips.transform.Find("Tips2").localScale = Vector3.one;
                m_Tips.transform.Find("Tips3").localScale = Vector3.one;
                m_Tips.transform.Find("Tips").localScale = Vector3.zero;
                m_Tips.transform.Find("Tips1").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16513, Utils.GetLvlString(tablevelSealBase.LevelLimit));
                m_Tips.transform.Find("Tips2").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16512);
                m_Tips.transform.Find("Tips3").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16529);
                m_Time.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16511);
                m_Time.transform.Find("SealTime").localScale = Vector3.zero;
                m_Time.transform.Find("Label").localPosition = new Vector3(0, -50, 0);
                m_Btn.transform.localScale = Vector3.zero;
                m_Btn2.transform.localScale = Vector3.one;
            }
            else
            {
                m_Tips.transform.Find("Tips1").localScale = Vector3.one;
                m_Tips.transform.Find("Tips2").localScale = Vector3.zero;
                m_Tips.transform.Find("Tips3").localScale = Vector3.zero;
                m_Tips.transform.Find("Tips").localScale = Vector3.zero;

                m_Tips.transform.Find("Tips1").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16547);

                m_Time.transform.Find("Label").GetComponent<UILabel>().text = StrDictionary.GetClientDictionaryString(16511);
                m_Time.transform.Find("SealTime").localScale = Vector3.zero;
                m_Time.transform.Find("Label").localPosition = new Vector3(0, -50, 0);
                m_Btn.transform.localScale = Vector3.zero;
                m_Btn2.transform.localScale = Vector3.one;
            }
        }
    }

    int Rate(int id)
    {
        // The id is capped at 70, so a gap of 90 levels reads the same row as a gap of 70; when no
        // row exists the rate is 0.
        var data = DataInstance<Tab_LevelSealAddExpRate>.Instance.GetDataById(Mathf.Min(id, 70));
        if (data == null)
            return 0;
        return data.EpxAttr;
    }

    IEnumerator UpdateTime(UILabel label)
    {
        // The remaining time is turned once into whole seconds, dropping milliseconds: 1 day 2 h 3
        // min 4 s gives 86400 + 7200 + 180 + 4 = 93784.
        TimeSpan ts = m_OldTime - ServerTimeHelper.GetCurDateTime();
        m_SealTime = ts.Days * 86400 + ts.Hours * 3600 + ts.Minutes * 60 + ts.Seconds;

        // The count drops by one per WaitForSeconds(1) instead of rereading the server clock; a
        // gap at or below zero skips the loop entirely.
        while (m_SealTime > 0)
        {
            // Integer division splits the seconds before Mathf.Floor: 93784 gives 93784 / 86400 =
            // 1 day, 7384 / 3600 = 2 h, 184 / 60 = 3 min and 4 s.
            var time = StrDictionary.GetClientDictionaryString(16539, Mathf.Floor(m_SealTime / 86400),
                                                                        Mathf.Floor(m_SealTime % 86400 / 3600),
                                                                        Mathf.Floor(m_SealTime % 3600 / 60),
                                                                        Mathf.Floor(m_SealTime % 60));
            label.text = time;
            yield return new WaitForSeconds(1);
            m_SealTime--;
        }
        // Clearing m_Seal makes a later join click only close the panel instead of opening the
        // copy-scene entry panel.
        m_Seal = false; 
    }

    public void OnCloseBtnClick2()
    {
        UIManager.CloseUI(UIInfo.LevelSealUI);
        RemoveCoroutine(UpdateTime(m_TimeText));
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        UIManager.CloseUI(UIInfo.LevelSealUI);
        RemoveCoroutine(UpdateTime(m_TimeText));
    }

    public void OnJoinBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        if (m_Seal)
        {
            UIManager.CloseUI(UIInfo.LevelSealUI);
            // The activity row is read before ShowUI so the callback's closure captures it; the
            // callback adds the entry-panel logic if missing and initialises it with that row and
            // false.
            var activityBase = DataInstance<Tab_ActivityBase>.Instance.GetDataById(1014);

            UIManager.ShowUI(UIInfo.LevelSealCopySceneEnterPanel, (bsync, param) => {
                var panel = UIManager.GetUIByUIInfo(UIInfo.LevelSealCopySceneEnterPanel);
                var script = CheckAndAddComp<LevelSealCopySceneEnterPanelLogic>(panel);
                script.InitEnterPanel(activityBase,false);
            });
            RemoveCoroutine(UpdateTime(m_TimeText));
        }
        else
        {
            UIManager.CloseUI(UIInfo.LevelSealUI);
        }
    }
}
