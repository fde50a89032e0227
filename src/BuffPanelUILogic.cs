/*
 * Builds and refreshes a scrollable list of active buffs. Init hands in a list of
 * ClientImpactInfo, and UpdateList turns each entry that has a Tab_Impact row into one UI row with
 * an icon, stack count, name, description and time, then sizes the panel. The timed Update then
 * rewrites the remaining-time labels. ImpactInfo and TimeLabel are the state the two passes share:
 * UpdateTime reads TimeLabel by the same index as ImpactInfo, so it relies on the list UpdateList
 * filled. Rows are pooled as children of the table and reused by position, and the panel hides
 * itself when nothing is shown or the close trigger is clicked.
 */
using Games;
using Games.ImpactModle;
using Garrevex;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class BuffPanelUILogic : ComponentBase
{
    #region data

    /// <summary>
    /// Template row, cloned only when the table has fewer children than the rows needed.
    /// </summary>
    private GameObject ImpactItem;
    private UITable ImpactList;
    private Transform ImpactListTr;
    private UIScrollView ScrollView;
    private UISprite m_Bg;

    private List<ClientImpactInfo> ImpactInfo;
    /// <summary>
    /// Time labels gathered by UpdateList, one slot per ImpactInfo entry, with null for entries
    /// lacking a table row, so UpdateTime can index both lists together.
    /// </summary>
    private List<UILabel> TimeLabel;

    #endregion

    #region fun

    public override void Awake()
    {
        InitInspector();

        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    /// <summary>
    /// Reads the attribute list by fixed slot: game objects 0 to 3 are the row template, the
    /// UITable, the UIScrollView and the close trigger, and sprite 0 is the panel background. The
    /// prefab must supply at least these entries in this order.
    /// </summary>
    void InitInspector()
    {
        AttributeList attr = GetAttrList();
        ImpactItem = attr.m_lstGameObj[0];
        ImpactList = attr.m_lstGameObj[1].GetComponent<UITable>();
        ImpactListTr = ImpactList.transform;
        ScrollView = attr.m_lstGameObj[2].GetComponent<UIScrollView>();
        TimeLabel = new List<UILabel>();
        attr.m_lstGameObj[3].GetComponent<UIEventTrigger>().onClick.Add(new EventDelegate(OnCloseBtnClick));
       
        m_Bg = attr.m_lstSprite[0];        
    }

    public override void Update()
    {
        UpdateTime();
    }

    public void Init(List<ClientImpactInfo> lstImpact)
    {
        UpdateList(lstImpact);
    }

    public void OnCloseBtnClick()
    {
        gameObject.SetActive(false);
    }

    #endregion

    #region 私有方法

    void UpdateList(List<ClientImpactInfo> lstImpact)
    {
        ImpactInfo = lstImpact;
        // Cleared before the empty check so that labels from a previous list are never kept.
        TimeLabel.Clear();
        if (ImpactInfo == null || lstImpact.Count == 0)
        {
            OnCloseBtnClick();
            return;
        }

        // i counts the rows built, which are the entries with a Tab_Impact row, and is also the
        // index of the next pooled child to reuse. activeRows and height are summed later from the
        // rows left visible.
        int i = 0;
        int activeRows = 0;
        int height = 0;

        for (int j = 0; j < ImpactInfo.Count; j++)
        {
            Tab_Impact data = DataInstance<Tab_Impact>.Instance.GetDataById(ImpactInfo[j].ImpactId);
            if (data != null)
            {
                GameObject item = null;
                Transform tr = null;
                Transform trr = null;
                UISprite spr = null;
                UILabel lab = null;

                // Reuses the i-th existing child if there is one, or else clones the template;
                // both are reparented and reset below.
                if (i < ImpactListTr.childCount)
                {
                    tr = ImpactListTr.GetChild(i);
                    if (tr != null)
                    {
                        item = tr.gameObject;
                    }
                }

                if (item == null)
                {
                    item = UnityEngine.Object.Instantiate(ImpactItem) as GameObject;
                }

                item.SetActive(true);
                item.name = ImpactInfo[j].ImpactId.ToString();
                tr = item.transform;
                tr.parent = ImpactListTr;
                tr.localPosition = Vector3.zero;
                tr.localRotation = Quaternion.identity;
                tr.localScale = Vector3.one;

                trr = tr.Find("Icon");
                if (trr != null)
                {
                    spr = trr.GetComponent<UISprite>();
                    UIManager.SetSkillIcon(spr, data.BuffIcon);
                }

                trr = tr.Find("Count");
                if (trr != null)
                {
                    // The stack count shows only above one stack, but its text is set even when
                    // hidden.
                    trr.gameObject.SetActive(ImpactInfo[j].OverLayCount > 1);
                    UIManager.SetLabel(trr.GetComponent<UILabel>(), ImpactInfo[j].OverLayCount.ToString());
                }

                trr = tr.Find("Name");
                if (trr != null)
                {
                    lab = trr.GetComponent<UILabel>();
                    UIManager.SetLabel(lab, data.Name);
                }

                trr = tr.Find("Desc");
                if (trr != null)
                {
                    lab = trr.GetComponent<UILabel>();
                    List<int> lstAttrID = ImpactInfo[j].Attrs;
                    if (lstAttrID != null && lstAttrID.Count > 0)
                    {
                        // Each attribute id packs a value and a dictionary key: id % 100 picks the
                        // text and id / 100 is the amount. For ids 1205 and 310 the label reads
                        // text(5)+12,text(10)+3.
                        StringBuilder strB = new StringBuilder();
                        for (int k = 0; k < lstAttrID.Count; k++)
                        {
                            string descStr = StrDictionary.GetClientDictionaryString(lstAttrID[k] % 100);
                            strB.Append(descStr);
                            strB.Append("+");
                            strB.Append(lstAttrID[k] / 100);
                            if (k != lstAttrID.Count - 1)
                            {
                                strB.Append(",");
                            }
                        }
                        UIManager.SetLabel(lab, strB.ToString());
                    }
                    else if (ImpactInfo[j].ImpactId == 9998)
                    {
                        // For impact 9998 the description template gets the stack count times
                        // three, so 4 stacks pass 12.
                        UIManager.SetLabel(lab, StrDictionary.GetClientDictionaryString(data.DescribeID, ImpactInfo[j].OverLayCount * 3));
                    }
                    else if (ImpactInfo[j].ImpactId == 11101)
                    {//【仙力点数】

                        // Below level 110 no text is set here for impact 11101.
                        if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= 110)
                        {
                            Tab_LevelSealBase tab_LevelSeal = DataInstance<Tab_LevelSealBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.WorldSealLevel);
                            if (tab_LevelSeal == null)
                            {
                                // This return leaves UpdateList entirely, so later impacts, hiding
                                // of spare rows, repositioning and the background height are all
                                // skipped for this call.
                                return;
                            }

                            // Once the player reaches LevelLimit, the entry is removed from
                            // ImpactInfo, which is the caller's own list. Event_DeleteImpact then
                            // fires and UpdateList returns at once.
                            if (GameManager.gameManager.PlayerDataPool.AttrData.Level >= tab_LevelSeal.LevelLimit)
                            {
                                ////移除
                                ImpactInfo.RemoveAt(j);
                                CEventManager.Instance.FireEvent(EEventType.Event_DeleteImpact);
                                return;
                            }

                            // The level gap to LevelLimit goes through Rate, which caps it at 70.
                            // With a limit of 130 and level 115, row 15 is looked up.
                            UIManager.SetLabel(lab, StrDictionary.GetClientDictionaryString(data.DescribeID, Utils.GetLvlString(tab_LevelSeal.LevelLimit), Rate(tab_LevelSeal.LevelLimit - GameManager.gameManager.PlayerDataPool.AttrData.Level)));
                        }

                    }
                    else if (ImpactInfo[j].ImpactId == 11200)
                    {//【遁入仙途】
                        Tab_WishBase tab = DataInstance<Tab_WishBase>.Instance.GetDataById(1);
                        PlayerData data2 = GameManager.gameManager.PlayerDataPool;
                        float shareValue;
                        // The share is Addition times the wish count, capped at AdditionCount.
                        // With Addition 2, AdditionCount 10 and a count of 4 it is 8, formatted by
                        // N1 as 8.0; a count of 30 gives 20.0.
                        if (data2.WishExpAllCount < tab.AdditionCount)
                        {
                            shareValue = tab.Addition * data2.WishExpAllCount;
                        }
                        else
                        {
                            shareValue = tab.Addition * tab.AdditionCount;
                        }
                        UIManager.SetLabel(lab, StrDictionary.GetClientDictionaryString(data.DescribeID, shareValue.ToString("N1")));
                    }
                    else if (!ImpactInfo[j].IsServerLevel)
                    {
                        UIManager.SetLabel(lab, StrDictionary.GetClientDictionaryString(data.DescribeID));
                    }
                    else
                    {
                        //[i弱体状态：服务器最高等级达到{服务器等级}级，您所获得得经验将会减少{i百分比}%]
                        int ServerLevel = GameManager.gameManager.PlayerDataPool.ServerLevel;
                        int PlayerLevel = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
                        int ExpRate = 0;
                        GameManager.gameManager.PlayerDataPool.GetExtraExpRate(PlayerLevel, ref ExpRate);
                        // Below server level 150, text 7018 is used. At 150 or more, players under
                        // 110 get 7016 with 110, and others get 7017 with ExpRate / 100 as an
                        // integer plus "%", so 2500 gives 25% and 250 gives 2%.
                        if (ServerLevel >= 150)
                        {
                            if (PlayerLevel < 110)
                            {
                                UIManager.SetLabel(lab, StrDictionary.GetClientDictionaryString(7016, ServerLevel, 110));
                            }
                            else
                            {
                                UIManager.SetLabel(lab, StrDictionary.GetClientDictionaryString(7017, ServerLevel, (ExpRate / 100) + "%"));
                            }
                        }
                        else
                        {
                            UIManager.SetLabel(lab, StrDictionary.GetClientDictionaryString(7018, ServerLevel));
                        }

                        // The row is hidden unless the server level is at least 150, the player
                        // level at least 110 and ExpRate positive. It still counts in i, but the
                        // height pass below adds only visible rows.
                        if (ServerLevel < 150 || PlayerLevel < 110 || ExpRate <= 0)//客户端自己判断
                        {
                            item.SetActive(false);
                        }
                    }

                    trr = tr.Find("bg");
                    if (trr != null)
                    {
                        spr = trr.GetComponent<UISprite>();
                        if (spr != null)
                        {
                            // Row height follows the description label plus 30. The row widget and
                            // a 264-wide box collider, centred half that height below the row
                            // origin, are sized to match. This runs only inside the Desc branch,
                            // since lab is the Desc label here.
                            spr.height = lab.height + 30;
                            tr.GetComponent<UIWidget>().height = spr.height;
                            tr.GetComponent<BoxCollider>().size = new Vector2(264, spr.height);
                            tr.GetComponent<BoxCollider>().center = new Vector3(0, -spr.height / 2, 0);
                        }
                    }
                }

                trr = tr.Find("Time");
                if (trr != null)
                {
                    lab = trr.GetComponent<UILabel>();
                    if (lab != null)
                    {
                        string s = null;
                        // A positive ShowType shows fixed text from GetForeverString, and a
                        // negative Duration shows dictionary string 1672027. Otherwise the left
                        // time is divided by 1000 and one is added, so both 4500 and 4000 give 5.
                        if (data.ShowType > 0)
                        {
                            s = GetForeverString(data.ShowType);
                        }
                        else if (ImpactInfo[j].Duration < 0L)
                        {
                            s = StrDictionary.GetClientDictionaryString(1672027);
                        }
                        else
                        {
                            s = UITool.GetBuffLeftTime((int)(ImpactInfo[j].GetLeftTime() / 1000L + 1L));
                        }

                        UIManager.SetLabel(lab, s);

                        // TimeLabel is matched to ImpactInfo by index. It lines up only when every
                        // impact with a table entry has a Time label.
                        TimeLabel.Add(lab);
                    }
                }

                i++;
            }
            else
            {
                // Keeps TimeLabel aligned with ImpactInfo for entries without a table row;
                // UpdateTime skips these because their lookup is null.
                TimeLabel.Add(null);
            }
        }

        // Pooled rows beyond those used this time are hidden, not destroyed.
        for (int k = i; k < ImpactListTr.childCount; k++)
        {
            ImpactListTr.GetChild(k).gameObject.SetActive(false);
        }

        for (int k = 0; k < ImpactListTr.childCount; k++)
        {
            Transform item = ImpactListTr.GetChild(k);            
            if(item.gameObject.activeSelf)
            {
              // Every active child must have a "bg" child with a UISprite here.
              UISprite  bg = item.Find("bg").GetComponent<UISprite>();
              height += bg.height;
              activeRows++;
            }           
        }  
        
        // Runs even when no row was built, before the panel hides itself below.
        ImpactList.Reposition();
        ScrollView.ResetPosition();

        if (i == 0)
        {
            gameObject.SetActive(false);
            return;
        }

        // Background height is the summed row heights, plus one per visible row, plus 14. Rows of
        // 60 and 80 give 2 + 140 + 14 = 156.
        m_Bg.height = activeRows + height+14;
    }

    void UpdateTime()
    {
        // There is nothing to refresh before the first Init.
        if (ImpactInfo == null)
        {
            return;
        }

        for (int i = 0; i < ImpactInfo.Count; i++)
        {
            // Stops at the end of TimeLabel, which can be shorter than ImpactInfo when a row had
            // no Time label.
            if (i >= TimeLabel.Count)
            {
                break;
            }

            Tab_Impact data = DataInstance<Tab_Impact>.Instance.GetDataById(ImpactInfo[i].ImpactId);
            // Only countdown buffs are rewritten, using the same tests and seconds formula as
            // UpdateList; rows with fixed text keep it.
            if (data != null && data.ShowType <= 0 && ImpactInfo[i].Duration >= 0L)
            {
                int time = (int)(ImpactInfo[i].GetLeftTime() / 1000L + 1L);

                UIManager.SetLabel(TimeLabel[i], UITool.GetBuffLeftTime(time));
            }
        }
    }

    string GetForeverString(int nType)
    {
        // ShowType 1 and 2 map to dictionary strings 1672055 and 1672056; any other value gives an
        // empty string.
        switch (nType)
        {
            case 1:
                return StrDictionary.GetClientDictionaryString(1672055);
            case 2:
                return StrDictionary.GetClientDictionaryString(1672056);
            default:
                return "";
        }
    }

    int Rate(int id)
    {
        // Clamps the level gap to at most 70 before the table lookup; a missing row returns 0.
        int index = 0;
        index = Mathf.Min(id, 70);

        Tab_LevelSealAddExpRate data = DataInstance<Tab_LevelSealAddExpRate>.Instance.GetDataById(index);
        if (data == null)
        {
            return 0;
        }

        return data.EpxAttr;
    }
    #endregion
}
