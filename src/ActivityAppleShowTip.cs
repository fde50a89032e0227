/*
 * Builds the reward preview popup on Awake. It finds the first table row of type 110 whose group
 * equals the server's activity parameter and whose world level range holds the server world level,
 * then loads the show row that this row points to. Each of the three reward rows gets one
 * ActivityAppleShowInfo panel if its id list holds a positive id. Unused panels are deactivated,
 * and then the table and scroll view are reset. The close button plays a sound and closes this UI.
 */
using Garrevex;
using UnityEngine;

public class ActivityAppleShowTip : ComponentBase
{
    #region BindComponent

    UIScrollView m_ScrollView;
    UITable m_Table;
    GameObject m_ShowInfo;

    #endregion

    #region 方法集

    public override void Awake()
    {
        InitInspector();
        OnInitData();
    }

    private void InitInspector()
    {
        var attr = GetAttrList();
        var gameObjList = attr.m_lstGameObj;
        m_ScrollView = gameObjList[0].GetComponent<UIScrollView>();
        m_Table = gameObjList[1].GetComponent<UITable>();
        m_ShowInfo = gameObjList[2];

        var buttonList = attr.m_lstUIButton;
        buttonList[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    private void OnInitData()
    {
        //1.获取世界等级

        //1.获取配表数据
        Tab_SYHZaDanPingGuo SYH = null;
        int worldLevel = GameManager.gameManager.ServerCfg.ActivityAppleWorldLevel;
        var list = DataInstance<Tab_SYHZaDanPingGuo>.Instance.ListData;
        for (int i = 0; i < list.Count; i++)
        {
            Tab_SYHZaDanPingGuo tab = list[i];
            // Both world level bounds are inclusive: with WorldLvMin 50 and WorldLvMax 59, levels
            // 50 through 59 match. The first matching row in table order wins.
            if (tab.type == 110 && tab.group == GameManager.gameManager.ServerCfg.ActivityAppleParam && tab.WorldLvMin <= worldLevel && worldLevel <= tab.WorldLvMax)
            {
                SYH = tab;
                break;
            }
        }
        if (SYH == null) return;

        Tab_SYHZaDanPingGuoShow SYHShow = DataInstance<Tab_SYHZaDanPingGuoShow>.Instance.GetDataById(SYH.rewardShow);
        if (SYHShow == null) return;


        int idx = 0;
        //2.创建列表
        for (int i = 0; i < SYHShow.FirstRowIDList.Count; i++)
        {
            if (SYHShow.FirstRowIDList[i]>0)
            {
                GameObject goAll = UITool.GetOrCreateGo(idx, m_Table.transform, m_ShowInfo);
                // The row number is passed on so each row gets its own title string.
                CheckAndAddComp<ActivityAppleShowInfo>(goAll).OnInitData(SYHShow.FirstRowIDList, SYHShow.FirstRowNumList,0);
                idx++;
                // The break ends the loop at the first positive id, so the loop only tests whether
                // any exists and creates at most one panel per row. idx counts the panels created,
                // so each filled row takes the next slot.
                break;
            }
            
        }
        for (int i = 0; i < SYHShow.SecondRowIDList.Count; i++)
        {
            if (SYHShow.SecondRowIDList[i] > 0)
            {
                GameObject goAll   = UITool.GetOrCreateGo(idx, m_Table.transform, m_ShowInfo);
                CheckAndAddComp<ActivityAppleShowInfo>(goAll).OnInitData(SYHShow.SecondRowIDList, SYHShow.SecondRowNumList,1);
                idx++;
                break;
            }

        }
        for (int i = 0; i < SYHShow.ThirdRowIDList.Count; i++)
        {
            if (SYHShow.ThirdRowIDList[i] > 0)
            {
                GameObject goAll = UITool.GetOrCreateGo(idx, m_Table.transform, m_ShowInfo);
                CheckAndAddComp<ActivityAppleShowInfo>(goAll).OnInitData(SYHShow.ThirdRowIDList, SYHShow.ThirdRowNumList,2);
                idx++;
                break;
            }

        }
        // If only the first and third rows are filled, idx ends at 2: slots 0 and 1 are used and
        // the slots after them are deactivated before layout.
        UITool.SetChildActiveFalse(idx, m_Table.transform);
        m_Table.Reposition();
        m_ScrollView.ResetPosition();
    }

    //关闭
    private void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);

        UIManager.CloseUI(UIInfo.ActivityAppleShowTip);
    }
    #endregion

}
