/*
 * Fills one list row's labels and sprites from a player record and that row's zero-based position,
 * and sends a network request with the player's guid when the row is clicked. Awake binds every
 * widget by fixed index from the attribute list, so InitItem must run after Awake. m_Data is set
 * by InitItem and read by the click handler.
 */
using System.Collections.Generic;
using System.Text;
using Garrevex;
using UnityEngine;

public class ZhanJiaRankItem : ComponentBase
{
    private UILabel m_RankNum;
    private UISprite m_RankIcon;
    private UILabel m_VIPNum;
    private UILabel m_NameLabel;
    private UILabel m_MenpaiLabel;
    private UISprite m_MenpaiIcon;
    private UILabel m_ServerName;
    private UILabel m_CombatPowerNum;
    private UILabel m_TowerLabel;
    //段位 
    private UISprite m_JingJieIcon;
    private List<GameObject> m_Bgs;

    private WELTATROZhanJiaPlayerData m_Data;

    private string [] m_NumIcons; 
    public override void Awake()
    {
        InitInspector();
    }

    public override void OnDestroy()
    {
    }

    private void InitInspector()
    {
       m_NumIcons  = new[] {"paiming_01", "paiming_02", "paiming_03"};
       AttributeList curInspector = GetAttrList();
       // These indices must match the order the widgets are set up in the attribute list, or
       // labels and sprites get the wrong data.
       m_RankNum = curInspector.m_lstLabel[0];
       m_RankIcon = curInspector.m_lstSprite[0];
       m_VIPNum = curInspector.m_lstLabel[1];
       m_NameLabel = curInspector.m_lstLabel[2];
       m_MenpaiLabel = curInspector.m_lstLabel[3];
       m_MenpaiIcon = curInspector.m_lstSprite[1];
       m_JingJieIcon = curInspector.m_lstSprite[2];
       m_ServerName = curInspector.m_lstLabel[4];
       m_CombatPowerNum = curInspector.m_lstLabel[5];
       m_TowerLabel = curInspector.m_lstLabel[6];
       m_Bgs = new List<GameObject>();
       m_Bgs.Add(curInspector.m_lstGameObj[0]);
       m_Bgs.Add(curInspector.m_lstGameObj[1]);
       m_Bgs.Add(curInspector.m_lstGameObj[2]);
       // The click handler is registered once here, so InitItem can refill the row many times
       // without adding handlers.
       curInspector.m_lstUIButton[0].onClick.Add(new EventDelegate(ItemBtnOnClick));
    }

    public void InitItem(WELTATROZhanJiaPlayerData vData, int nIndex, bool bMin = false)
    {
        m_Data = vData;
        // nIndex is zero-based, so index 0 shows "1" and index 999 shows "1000". Larger indices
        // show "1000+" or a dictionary string, chosen by whether the mission data value exceeds
        // 101000.
        if (nIndex < 1000)
        {
            m_RankNum.text = (nIndex + 1).ToString();
        }
        else if (GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_ZhanJiaCSId) > 101000)
        {
            m_RankNum.text = "1000+";
        }
        else
        {
            m_RankNum.text = StrDictionary.GetClientDictionaryString(1669185);
        }
        // Only indices 0 to 2 get a rank icon and matching background, and only when bMin is
        // false. For example, nIndex 1 uses "paiming_02" and shows only m_Bgs[1].
        if (nIndex <= 2 && !bMin)
        {
            m_RankIcon.gameObject.SetActive(true);
            StringBuilder temp = MyStrBuilder.Get();
            temp.Append("paiming_0");
            temp.Append(nIndex + 1);
            string iconName = temp.ToString();
            MyStrBuilder.Recycle(temp);
            m_RankIcon.spriteName = iconName;
            for (int i = 0; i < m_Bgs.Count; i++)
            {
                if (i == nIndex)
                {
                    m_Bgs[i].SetActive(true);
                }
                else
                {
                    m_Bgs[i].SetActive(false);
                }
            }
        }
        else
        {
            // The icon and every background are hidden so a row filled earlier for a top-three
            // rank keeps none of them.
            m_RankIcon.gameObject.SetActive(false);
            for (int i = 0; i < m_Bgs.Count; i++)
            {
                m_Bgs[i].SetActive(false);
            }
        }

        // VipLvl 3 gives "V3". Zero or a negative level clears the label.
        if (vData.VipLvl > 0)
        {
            StringBuilder temp = MyStrBuilder.Get();
            temp.Append("V");
            temp.Append(vData.VipLvl);
            string vipStr = temp.ToString();
            MyStrBuilder.Recycle(temp);
            m_VIPNum.text = vipStr;
        }
        else
        {
            m_VIPNum.text = string.Empty;
        }
        m_NameLabel.text = vData.char_name;
        var changeBase = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(vData.ChangeJobId);
        // With no table row for ChangeJobId, the sect label and icon keep their earlier values.
        if (changeBase != null)
        {
            m_MenpaiLabel.text = changeBase.MenPaiName;
            StringBuilder temp = MyStrBuilder.Get();
            temp.Append("role_0");
            // Integer division drops the last digit, so ChangeJobId 23 gives "role_02".
            temp.Append(vData.ChangeJobId / 10);
            string roleIconName = temp.ToString();
            MyStrBuilder.Recycle(temp);
            m_MenpaiIcon.spriteName = roleIconName;
        }
        m_ServerName.text = vData.World;
        m_CombatPowerNum.text = Utils.GetCombatString(vData.FightPower);
        m_JingJieIcon.spriteName = UITool.GetJingJieSprite(vData.WingId);
        // Only the last three digits of TowerLevel are shown, so 2015 gives 15.
        m_TowerLabel.text = StrDictionary.GetClientDictionaryString(1160067, vData.TowerLevel % 1000);
    }

    public void ItemBtnOnClick()
    {
        // m_Data stays null until InitItem runs, so a click before then sends nothing.
        if (m_Data != null)
        {
            NetworkSystem.Instance.SendMessage(new CG_ZhanJiaLadderData()
            {
                TargetGuid = m_Data.charguid
            });
        }
    }

}
