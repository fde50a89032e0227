/*
 * Shows the guild battle result screen from GuildBattleData.EndInfo. Awake looks up the win and
 * lose banners, the row prefab and the grid, wires the exit button, and then runs OnEnable.
 * Without EndInfo the screen exits at once. Otherwise Init shows the banner for the player's guild
 * and fills one row per rank entry, reusing existing grid children before instantiating new ones.
 * Disabling or destroying the component calls CleanUp on the shared battle data, and exiting sends
 * CG_OptOnCSEnd and then closes UI 170.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;

class GuildBattleEndUILogic : ComponentBase
{
    public GameObject Win;
    public GameObject Lose;
    public UIGrid RankList;
    public GameObject RankPrefab;

    GuildBattleData GuildBattleInfo
    {
        get { return GameManager.gameManager.GuildManager.GuildBattle; }
    }

    public override void Awake()
    {
        Win = transform.Find("Win").gameObject;
        Lose = transform.Find("Lose").gameObject;
        RankPrefab = transform.Find("Main/ListPanel/Scroll View/List/Unit").gameObject;

        AttributeList mAtt = transform.GetComponent<AttributeList>();

        // GameObject slot 0 must carry the UIGrid, and slot 1 is the exit button.
        RankList = mAtt.m_lstGameObj[0].GetComponent<UIGrid>();

        UIEventListener.Get(mAtt.m_lstGameObj[1]).onClick = OnExitBtnClick;

        OnEnable();
    }

    public override void OnEnable()
    {
        // A null EndInfo closes the screen immediately instead of rendering an empty list.
        if(GuildBattleInfo.EndInfo == null)
        {
            OnExit();
            return;
        }
        Init();
    }

    public override void OnDisable()
    {
        GuildBattleInfo.CleanUp();
    }

    public override void OnDestroy()
    {
        // Destroying an enabled object already triggers OnDisable first, so CleanUp can run twice
        // in that case.
        OnDisable();
    }

    void Init()
    {
        long lMyGuild = GameManager.gameManager.PlayerDataPool.GuildId;
        // The banner depends only on whether the player's guild guid equals the winning guid.
        bool bWin = GuildBattleInfo.EndInfo.WinGuildGuid == lMyGuild;

        Win.SetActive(bWin);
        Lose.SetActive(!bWin);
        int nIndex = 0;
        Transform trans = RankList.transform;
        // Grid children are reused in order. For example, with 3 children and 5 entries, rows 0-2
        // are reused and two more are instantiated. With 8 children and 5 entries, the loop below
        // hides children 5-7.
        for (int i = 0; i < GuildBattleInfo.EndInfo.RankData.Count; i++)
        {
            GameObject obj = null;
            if(nIndex < trans.childCount)
            {
                obj = trans.GetChild(nIndex).gameObject;
            }

            if(obj == null)
            {
                obj = GameObject.Instantiate<GameObject>(RankPrefab, RankList.transform);
            }
            obj.SetActive(true);
            obj.name = i.ToString();

            SetUnit(obj.transform, GuildBattleInfo.EndInfo.RankData[i], i, GuildBattleInfo.EndInfo.WinGuildGuid, GuildBattleInfo.EndInfo.WinGuildMoney, GuildBattleInfo.EndInfo.LoseGuildMoney);

            nIndex++;
        }

        for (int i = nIndex; i < trans.childCount; i++)
        {
            trans.GetChild(i).gameObject.SetActive(false);
        }
        // Reposition lays the grid out again after rows were shown or hidden.
        RankList.Reposition();
    }

    void SetUnit(Transform trans, WELTATRORankUnit vUnit, int nIndex, long lWinGuid, int nWinGuildMoney, int nLoseGuildMoney)
    {
        // LongParam1 is compared with the red guild guid. Any entry not matching red shows the
        // Blue marker.
        bool bRed = vUnit.LongParam1 == GuildBattleInfo.RedGuildGuid;

        Transform temp = trans.Find("Red");
        if (temp != null)
        {
            temp.gameObject.SetActive(bRed);
        }
        temp = trans.Find("Blue");
        if (temp != null)
        {
            temp.gameObject.SetActive(!bRed);
        }

        // Indexes 0-2 show the First, Second and Third markers. From index 3 on, the Num label
        // shows the 1-based rank, so index 3 shows "4".
        temp = trans.Find("First");
        if (temp != null)
        {
            temp.gameObject.SetActive(nIndex == 0);
        }

        temp = trans.Find("Second");
        if (temp != null)
        {
            temp.gameObject.SetActive(nIndex == 1);
        }

        temp = trans.Find("Third");
        if (temp != null)
        {
            temp.gameObject.SetActive(nIndex == 2);
        }

        temp = trans.Find("Num");
        if (temp != null)
        {
            temp.gameObject.SetActive(nIndex > 2);
            if (nIndex > 2)
            {
                UIManager.SetLabel(temp.GetComponent<UILabel>(), (nIndex + 1).ToString());
            }
        }
        temp = trans.Find("Name");
        if (temp != null)
        {
            UIManager.SetLabel(temp.GetComponent<UILabel>(), vUnit.StrParam1);
        }
        // By child name, IntParam3 fills Kill, IntParam4 fills Die, IntParam2 fills Flag, and
        // IntParam1 fills Point below.
        temp = trans.Find("Kill");
        if (temp != null)
        {
            UIManager.SetLabel(temp.GetComponent<UILabel>(), vUnit.IntParam3.ToString());
        }
        temp = trans.Find("Die");
        if (temp != null)
        {
            UIManager.SetLabel(temp.GetComponent<UILabel>(), vUnit.IntParam4.ToString());
        }
        temp = trans.Find("Flag");
        if (temp != null)
        {
            UIManager.SetLabel(temp.GetComponent<UILabel>(), vUnit.IntParam2.ToString());
        }

        temp = trans.Find("Mine");
        if (temp != null)
        {
            // Mine is shown only on the row whose Guid equals the main player's GUID.
            temp.gameObject.SetActive(vUnit.Guid == Singleton<ObjManager>.Instance.MainPlayer.GUID);
        }

        bool bWin = vUnit.LongParam1 == lWinGuid;

        temp = trans.Find("Point");
        if (temp != null)
        {
            // The row shows its points followed by "(text+money)" in quality color 0. The text and
            // money are the winner's when the row's guild won and the loser's otherwise. For
            // example, 120 points on the winning side with 500 winner money gives 120 then
            // (1663069 text+500).
            UIManager.SetLabel(temp.GetComponent<UILabel>(), vUnit.IntParam1.ToString() + 
                ChatTool.SetTextColor(ColorManager.ItemQualityColor[0], string.Format("({0}+{1})", 
                bWin ? StrDictionary.GetClientDictionaryString(1663069) 
                : StrDictionary.GetClientDictionaryString(1663070), bWin ? nWinGuildMoney : nLoseGuildMoney)));
        }
    }

    public void OnExitBtnClick(GameObject go)
    {
        OnExit();
    }

    public void OnExit()
    {
        // OptRequest 0 is sent to the server before the UI is closed.
        CG_OptOnCSEnd msg = new CG_OptOnCSEnd();
        msg.OptRequest = 0;
        NetworkSystem.Instance.SendMessage(msg);

        UIManager.CloseUI(170);
    }
}
