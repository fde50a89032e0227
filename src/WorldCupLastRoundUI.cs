/*
 * Shows the last match result from player data when the panel starts. It displays both teams'
 * flags and names from the country table, their goals, the player's point change and a win or draw
 * marker. If there is no last-match data, the panel keeps whatever its prefab shows.
 */
using UnityEngine;
using System.Collections.Generic;
using Garrevex;

public class WorldCupLastRoundUI : ComponentBase
{
    UILabel m_Name1;

    UILabel m_Name2;

    UILabel m_Score1;

    UILabel m_Score2;

    UILabel m_PointChange;

    UISprite m_Flag1;

    UISprite m_Flag2;

    UISprite m_LeftWin;

    UISprite m_RightWin;

    UISprite m_PingJu1;

    UISprite m_PingJu2;

    private int m_Team1Id;

    private int m_Team2Id;

    private int m_Team1Score = 0;

    private int m_Team2Score = 0;

    private int m_Point = 0;

    public override void Awake()
    {
        InitInspector();
    }

    void InitInspector()
    {
        // Labels 0-4 and sprites 0-5 must exist in the AttributeList in the order assigned below.
        AttributeList al = transform.GetComponent<AttributeList>();
        List<GameObject> objs = al.m_lstGameObj;
        List<UILabel> labels = al.m_lstLabel;
        List<UISprite> sprites = al.m_lstSprite;
        List<UITexture> textures = al.m_lstTexture;
        List<UIButton> buttons = al.m_lstUIButton;

        m_Name1 = labels[0];
        m_Name2 = labels[1];
        m_Score1 = labels[2];
        m_Score2 = labels[3];
        m_PointChange = labels[4];

        m_Flag1 = sprites[0];
        m_Flag2 = sprites[1];

        m_LeftWin = sprites[2];
        m_RightWin = sprites[3];
        m_PingJu1 = sprites[4];
        m_PingJu2 = sprites[5];
    }

    void Start()
    {
        SetPanelContent();
    }

    void SetPanelContent()
    {
        GCLastMatchData data = GameManager.gameManager.PlayerDataPool.WorldCupData.LastMatchData;
        // Returns before any label or marker is touched.
        if (data == null)
            return;
        m_Team1Id = data.Team1Id;
        m_Team2Id = data.Team2Id;
        m_Team1Score = data.Team1Goal;
        m_Team2Score = data.Team2Goal;
        m_Point = data.Point;

        m_Flag1.spriteName = GetFlag(m_Team1Id);
        m_Flag2.spriteName = GetFlag(m_Team2Id);
        m_Name1.text = GetCountryName(m_Team1Id);
        m_Name2.text = GetCountryName(m_Team2Id);
        m_Score1.text = m_Team1Score.ToString();
        m_Score2.text = m_Team2Score.ToString();
        // Positive points show green with a plus. Negative points show red as a minus and the
        // absolute value, so -15 shows as "-15". Zero shows dictionary string 1663042 and leaves
        // the label colour unchanged.
        if (m_Point > 0)
        {
            m_PointChange.text = string.Format("+{0}", m_Point);
            m_PointChange.color = Color.green;
        }
        else if (m_Point < 0)
        {
            m_PointChange.text = string.Format("-{0}", Mathf.Abs(m_Point));
            m_PointChange.color = Color.red;
        }
        else
        {
            m_PointChange.text = StrDictionary.GetClientDictionaryString(1663042);
        }
        SetStateSprite(m_Team1Score, m_Team2Score);
    }

    void SetStateSprite(int team1Score, int team2Score)
    {
        // All four markers are hidden first so only one outcome shows: 2-1 shows the left win, 1-2
        // the right win, and equal goals show both draw markers.
        m_LeftWin.gameObject.SetActive(false);
        m_RightWin.gameObject.SetActive(false);
        m_PingJu1.gameObject.SetActive(false);
        m_PingJu2.gameObject.SetActive(false);
        if (team1Score > team2Score)
        {
            m_LeftWin.gameObject.SetActive(true);
            return;
        }
        if (team1Score < team2Score)
        {
            m_RightWin.gameObject.SetActive(true);
            return;
        }
        m_PingJu1.gameObject.SetActive(true);
        m_PingJu2.gameObject.SetActive(true);
    }
    
    public void OnCloseBtnClick()
    {
        UIManager.CloseUI(363);
    }

    #region 工具方法

    string GetFlag(int id)
    {
        // An id missing from the country table yields an empty sprite name; GetCountryName
        // likewise returns an empty name.
        string flag = "";
        Garrevex.Tab_WorldCupCountry temp = Garrevex.DataInstance<Garrevex.Tab_WorldCupCountry>.Instance.GetDataById(id);
        if (temp != null)
        {
            flag = temp.Icon;
        }

        return flag;
    }

    string GetCountryName(int id)
    {
        string flag = "";
        Garrevex.Tab_WorldCupCountry temp = Garrevex.DataInstance<Garrevex.Tab_WorldCupCountry>.Instance.GetDataById(id);
        if (temp != null)
        {
            flag = temp.Name;
        }

        return flag;
    }
    #endregion
}
