/*
 * Runs the in-battle score HUD for the red and blue camps. Awake binds labels, five flag sprites
 * and five buttons from the AttributeList and runs OnEnable. OnEnable calls Init and subscribes
 * UpdatePoint and UpdateFlag to the battle-update and flag-change events. Init uses the player's
 * guild to decide which side's MyGuild and Enemy groups are shown, and picks the point labels and
 * attack marker from them; both update methods depend on those picks. Flag slots are ordered
 * relative to the player's camp, and clicking one moves the player toward coordinates read from
 * the client config table.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class GuildBattlePointUILogic : ComponentBase
{
    /// <summary>
    /// Five sprite and button pairs, matched by index. The sprite and button lists must each hold
    /// at least five entries.
    /// </summary>
    List<UISprite> FlagList = new List<UISprite>();
    List<UIButton> BtnList = new List<UIButton>();

    Transform Red;
    Transform Blue;

    UILabel RedCount;
    UILabel BlueCount;
    UILabel RedFlag;
    UILabel BlueFlag;

    UILabel Desc1;
    UILabel Desc2;

    UILabel RedPointLabel;
    UILabel BluePointLabel;

    GameObject CanAttack;

    GuildManager GuildManager
    {
        get { return GameManager.gameManager.GuildManager; }
    }

    public override void Awake()
    {
        AttributeList mAtt = GetAttrList();
        List<UISprite> mSprite = mAtt.m_lstSprite;
        List<UILabel> mLabel = mAtt.m_lstLabel;
        Red = mAtt.m_lstGameObj[0].transform;
        Blue = mAtt.m_lstGameObj[1].transform;
        RedCount = mLabel[0];
        BlueCount = mLabel[1];
        RedFlag = mLabel[2];
        BlueFlag = mLabel[3];
        for (int i = 0; i < 5; i++)
        {
            FlagList.Add(mSprite[i]);
        }
        Desc1 = mLabel[4];
        Desc2 = mLabel[5];

        for (int i = 0; i < 5; i++)
        {
            BtnList.Add(mAtt.m_lstUIButton[i]);
        }
        OnEnable();
    }
    public override void OnEnable()
    {
        Init();

        CEventManager.Instance.RegisterEvent(EEventType.Event_GuildBattleUpdateInfo, UpdatePoint);
        CEventManager.Instance.RegisterEvent(EEventType.Event_GuildBattleFlagStateChange, UpdateFlag);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GuildBattleUpdateInfo, UpdatePoint);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_GuildBattleFlagStateChange, UpdateFlag);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public void OnFlagBtnClick(GameObject go)
    {
        int nIndex = -1;
        // The button name is set to a flag id in UpdateFlag, so it must parse as an int within the
        // FlagList range.
        if (!int.TryParse(go.name, out nIndex))
        {
            return;
        }

        if (nIndex < 0 || nIndex >= FlagList.Count)
        {
            return;
        }

        // Each flag id reads two consecutive config rows: x from 2009+2n and y from 2010+2n. For
        // example, flag 3 uses rows 2015 and 2016.
        float fX = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2009 + nIndex * 2).Param;
        float fY = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2010 + nIndex * 2).Param;

        GameManager.gameManager.PlayerDataPool.MiniMapData.StartShiLiMoveTo(fX, fY);

    }

    void Init()
    {
        // Init treats any guild that is not the red guild as blue, including a player with no
        // matching guild.
        bool IsMyRed = GameManager.gameManager.PlayerDataPool.GuildId == GuildManager.GuildBattle.RedGuildGuid;
        Transform temp = Red.Find("MyGuild");
        if (temp != null)
        {
            temp.gameObject.SetActive(IsMyRed);
            if (IsMyRed)
            {
                // UpdatePoint needs both point labels and CanAttack assigned, so the MyGuild,
                // Enemy, Point and Attack children must exist on the relevant side.
                RedPointLabel = temp.Find("Point").GetComponent<UILabel>();
            }

            Transform attack = temp.Find("Attack");
            if (attack != null)
            {
                // Both Attack markers start hidden, and only the player's own side's marker
                // becomes CanAttack.
                attack.gameObject.SetActive(false);
                if (IsMyRed)
                {
                    CanAttack = attack.gameObject;
                }
            }
        }
        temp = Red.Find("Enemy");
        if (temp != null)
        {
            temp.gameObject.SetActive(!IsMyRed);
            if (!IsMyRed)
            {
                RedPointLabel = temp.Find("Point").GetComponent<UILabel>();
            }
        }

        temp = Blue.Find("MyGuild");
        if (temp != null)
        {
            temp.gameObject.SetActive(!IsMyRed);
            if (!IsMyRed)
            {
                BluePointLabel = temp.Find("Point").GetComponent<UILabel>();
            }

            Transform attack = temp.Find("Attack");
            if (attack != null)
            {
                attack.gameObject.SetActive(false);
                if (!IsMyRed)
                {
                    CanAttack = attack.gameObject;
                }
            }
        }
        temp = Blue.Find("Enemy");
        if (temp != null)
        {
            temp.gameObject.SetActive(IsMyRed);
            if (IsMyRed)
            {
                BluePointLabel = temp.Find("Point").GetComponent<UILabel>();
            }
        }

        // Draws the initial state before any event arrives.
        UpdatePoint();
        UpdateFlag();

        UIManager.SetLabel(Desc1, StrDictionary.GetClientDictionaryString(14205));
        UIManager.SetLabel(Desc2, StrDictionary.GetClientDictionaryString(14206));
    }
    void UpdatePoint()
    {
        // Both point labels are made visible again on every update. When the player's own side
        // reaches MaxPoint, its label is swapped for the attack marker; for example, 100/100 for a
        // red player hides RedPointLabel and shows CanAttack. The enemy reaching the maximum
        // changes nothing.
        RedPointLabel.gameObject.SetActive(true);
        BluePointLabel.gameObject.SetActive(true);
        CanAttack.SetActive(false);
        int RedPoint = GuildManager.GuildBattle.RedPoint;
        int BluePoint = GuildManager.GuildBattle.BluePoint;
        int MaxPoint = GuildManager.GuildBattle.MaxPoint;

        UIManager.SetLabel(RedPointLabel, string.Format("{0}/{1}", RedPoint.ToString(), MaxPoint.ToString()));
        UIManager.SetLabel(BluePointLabel, string.Format("{0}/{1}", BluePoint.ToString(), MaxPoint.ToString()));

        if (GameManager.gameManager.PlayerDataPool.GuildId == GuildManager.GuildBattle.RedGuildGuid)
        {
            if (RedPoint >= MaxPoint)
            {
                RedPointLabel.gameObject.SetActive(false);
                CanAttack.SetActive(true);
            }
        }
        else
        {
            if (BluePoint >= MaxPoint)
            {
                BluePointLabel.gameObject.SetActive(false);
                CanAttack.SetActive(true);
            }
        }
        
        UIManager.SetLabel(RedCount, GuildManager.GuildBattle.RedPlayerCount.ToString());
        UIManager.SetLabel(BlueCount, GuildManager.GuildBattle.BluePlayerCount.ToString());
    }

    void UpdateFlag()
    { 
        int nRedFlag = 0;
        int nBlueFlag = 0;
        GuildManager.GuildBattle.GetFlagCount(out nRedFlag, out nBlueFlag);
        UIManager.SetLabel(RedFlag, nRedFlag.ToString());
        UIManager.SetLabel(BlueFlag, nBlueFlag.ToString());

        // Camp defaults to red and flips to blue only on an exact BlueGuildGuid match, which is
        // the opposite test from the red check in Init.
        EGuildBattleCamp Camp = EGuildBattleCamp.Type_Red;
        if (GameManager.gameManager.PlayerDataPool.GuildId == GuildManager.GuildBattle.BlueGuildGuid)
        {
            Camp = EGuildBattleCamp.Type_Blue;
        }

        for (int i = 0; i < FlagList.Count; i++)
        {
            int nCamp = 0;
            int nFlagID = GetFlagIndex(i, Camp);
            // Flag ids at or beyond the FlagCamp count fall back to camp 0.
            if(nFlagID < GuildManager.GuildBattle.FlagCamp.Count)
            {
                nCamp = GuildManager.GuildBattle.FlagCamp[nFlagID];
            }
            UIManager.SetSprite(FlagList[i], GetFlagSp(nCamp));
            FlagList[i].name = nFlagID.ToString();
            // Renaming the sprites and buttons to the flag id lets OnFlagBtnClick recover the id
            // from the clicked object.
            BtnList[i].name = nFlagID.ToString();
        }

        for (int i = 0; i < 5; i++)
        {
            // Handlers are reassigned on every update; assigning onClick replaces the previous
            // handler rather than adding another.
            UIEventListener.Get(BtnList[i].gameObject).onClick = OnFlagBtnClick;
        }
    }

    /// <summary>
    /// Maps a display slot to a flag id so the layout mirrors for each camp. Red slots 0-4 give 0,
    /// 2, 3, 4, 1, and blue slots give 1, 4, 3, 2, 0, so slot 2 is always flag 3. Any other slot
    /// returns 0.
    /// </summary>
    int GetFlagIndex(int nIndex, EGuildBattleCamp camp)
    {
        switch (nIndex)
        {
            case 0:
                {
                    if (camp == EGuildBattleCamp.Type_Red)
                    {
                        return 0;
                    }
                    else
                    {
                        return 1;
                    }
                }
            case 1:
                {
                    if (camp == EGuildBattleCamp.Type_Red)
                    {
                        return 2;
                    }
                    else
                    {
                        return 4;
                    }
                }
            case 2:
                {
                    return 3;
                }
            case 3:
                {
                    if (camp == EGuildBattleCamp.Type_Red)
                    {
                        return 4;
                    }
                    else
                    {
                        return 2;
                    }
                }
            case 4:
                {
                    if (camp == EGuildBattleCamp.Type_Red)
                    {
                        return 1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            default:
                return 0;
        }
    }

    string GetFlagSp(int camp)
    {
        // Camp values 1 and 2 each have their own sprite. Value 0 or any other value uses
        // gb_flag_01.
        if (camp == 1)
        {
            return "gb_flag_02";
        }
        else if (camp == 2)
        {
            return "gb_flag_03";
        }
        return "gb_flag_01";
    }
}
