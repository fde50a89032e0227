/*
 * Builds a side panel of activity tabs. For each row of Tab_AllActivity it clones the m_Tag
 * template into TagList when that activity is currently open, and counts the clones in nAll. If no
 * clone is made, the whole panel is hidden. Clicking a tag reads the tab id back from the clone's
 * name and opens that tab's UI. The Event_FuLiPos handler moves the panel and uses nAll to place
 * m_LastTag, so it depends on OnEnable having run first.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using Garrevex;

public class ActivityPanel : ComponentBase
{
    private GameObject TagList;
    private GameObject Panel;
    private GameObject m_LastTag;

    private GameObject m_Tag;
    /// <summary>
    /// Number of tags made, minus one. A value of -1 means none, and SetPos treats the value as the
    /// index of the last tag.
    /// </summary>
    private int nAll = -1;

    public override void Awake()
    {
        InitAttr();
        // Awake calls OnEnable itself, so the lookups in InitAttr must come first, because
        // OnEnable reads TagList and m_Tag.
        OnEnable();
    }

    void InitAttr()
	{
        TagList = transform.Find("PanelAll/TagList").gameObject;
        Panel = transform.Find("PanelAll").gameObject;
        m_LastTag = transform.Find("PanelAll/Panel/4").gameObject;
        m_Tag = transform.Find("PanelAll/3").gameObject;
    }

    public override void OnEnable()
    {
        // Reset before rebuilding; tags added by an earlier call are removed and nAll is rebuilt
        // from zero.
        nAll = -1; 
        for (int i = TagList.transform.childCount - 1; i >= 0; i--)
            NGUITools.Destroy(TagList.transform.GetChild(i).gameObject);
        CEventManager.Instance.RegisterEvent<Vector3>(EEventType.Event_FuLiPos, SetPos);
        
        int index = 0;
        var tabs = DataInstance<Tab_AllActivity>.Instance.ListData;
        foreach (var tab in tabs)
		{
            index++;
            
        	if (tab.Id == (int)ETagType.Type_CollectActivity && IsOpenCollect())
        	{
				nAll++;
				GameObject tag = NGUITools.AddChild(TagList, m_Tag, false);
				UIEventListener.Get(tag).onClick = OnClickTag;
				tag.SetActive(true);
                if (IsKaiFuJiZi())
                    tag.transform.Find("RedPoint").gameObject.SetActive(true);
                else
                    tag.transform.Find("RedPoint").gameObject.SetActive(false);
					tag.transform.Find("Label").GetComponent<UILabel>().text = tab.Name;
				// OnClickTag parses this name back as the tab id, so the name must stay numeric.
				tag.name = tab.Id.ToString();
			}

			if (tab.Id == (int)ETagType.Type_KaiFuPaiHang)
			{
				// Both dates are cut to midnight, so the difference is a whole number of days.
				// Example: with the server opened on day D, the tab shows from D through D+9; on
				// D+10, ts.TotalDays is -1 and the tab is skipped.
				DateTime RankShowTime = new DateTime(GameManager.gameManager.ServerCfg.ServerOpenDate.Year, GameManager.gameManager.ServerCfg.ServerOpenDate.Month, GameManager.gameManager.ServerCfg.ServerOpenDate.Day);
				RankShowTime = RankShowTime.AddDays(9);
				DateTime CurTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
				TimeSpan ts = RankShowTime - CurTime;
				if ((int)ts.TotalDays >= 0)
				{
					nAll++;
					GameObject tag = NGUITools.AddChild(TagList, m_Tag, false);
					UIEventListener.Get(tag).onClick = OnClickTag;
					tag.SetActive(true);
					tag.transform.Find("Label").GetComponent<UILabel>().text = tab.Name;
					tag.name = tab.Id.ToString();
				}
			}

		}


		if (nAll <= -1)
		{
            Panel.SetActive(false);
            return;
        }
        else
        {
			Panel.SetActive(true);
        }
    }

    public bool IsOpenCollect()
    {
        long ExchangeGiftEnd = GameManager.gameManager.PlayerDataPool.CollectActivityEnd;
        if (ExchangeGiftEnd > 0)
        {
            // CollectActivityEnd is read as DateTime ticks. Zero or less means no end is set, and
            // the activity counts as closed. The end moment itself still counts as open.
            DateTime ExchangeGiftEndTime = new DateTime(ExchangeGiftEnd);
            if (ServerTimeHelper.GetCurDateTime() <= ExchangeGiftEndTime)
            {
                return true;
            }
        }
        return false;
    }

    enum ETagType
    {
        Type_KaiFuPaiHang = 1,
        Type_CollectActivity = 2,
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Vector3>(EEventType.Event_FuLiPos, SetPos);
    }

    private void SetPos(Vector3 Pos)
    {
        Vector3 pos = new Vector3(0, 0, 0);
        pos.x += Pos.x;
        pos.y += Pos.y;
        pos.z += Pos.z;
        Panel.transform.localPosition = pos;

        // Tags are 50 units apart, so m_LastTag lands one row below the last tag. With two tags
        // (nAll = 1), y is -89; with none (nAll = -1), y is 11.
        m_LastTag.transform.localPosition = new Vector3(75, -39 - 50 * nAll, 0);

    }

    public void OnClickTag(GameObject go)
    {
        var tabData = DataInstance<Tab_AllActivity>.Instance.GetDataById(int.Parse(go.name));
        UIManager.CloseUI(EUIID.UI_ActivitySystem);
        UIManager.ShowUI(tabData.UIID);
    }

    public void OnCickClose()
    {
        UIManager.CloseUI(EUIID.UI_ActivitySystem);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

	public bool IsSignRed()
	{
		// Red while the stored daily reward time, divided by 100, differs from the value
		// TimeCheckHelp returns for a daily refresh.
		int refreshTime = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_RewardTime) / 100;
		if (refreshTime == TimeCheckHelp.CheckRefreshTime(refreshTime, ERefreshType.Daily))
		{
			return false;
		}
		return true;
	}

    public bool IsKaiFuJiZi()
    {
        if(IsOpenCollect())
        {
            List<Tab_CollectActivity> listCollect = DataInstance<Tab_CollectActivity>.Instance.ListData;
            List<Tab_CollectActivity> tempActivityList = new List<Tab_CollectActivity>();
            for (int i = 0; i < listCollect.Count; i++)
            {
                tempActivityList.Add(listCollect[i]);
            }
            bool tranferState = true;
            if (tempActivityList.Count > 0)
            {
                // Returns true as soon as one entry has every item slot covered by backpack
                // counts, skipping ids of -1. ShowItemNumList is read at the same index as
                // ShowItemIDList. An entry whose slots are all -1 counts as ready.
                for (int i = 0; i < tempActivityList.Count; i++)
                {
                    tranferState = true;
                    for (int j = 0; j < tempActivityList[i].ShowItemIDList.Count; j++)
                    {
                        if(tempActivityList[i].ShowItemIDList[j] != -1 && GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(tempActivityList[i].ShowItemIDList[j]) < tempActivityList[i].ShowItemNumList[j])
                        {
                            tranferState = false;
                            break;
                        }
                    }
                    if(tranferState == true)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }
}
