/*
 * Drives one card in the boss list. BossCopyScene calls InitItem with a Tab_ShiLianBoss row and
 * its ID; InitItem fills the labels, queues the head texture, shows a marker from mission data,
 * and grays the card when the player's level is below LevelLimit. A click disables the list, then
 * opens BossCopySceneInfo with SendInfo as the callback so that panel receives this card's ID. It
 * also broadcasts the ID on Event_BossCopySceneItemSelect. Every card hears that broadcast and
 * shows its select icon only when the ID matches its own.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games.Item;

public class BossCopySceneItem : ComponentBase
{
    UILabel m_Title;
    UILabel m_MonsterName;
    UILabel m_LevelTips;
    UILabel m_Desc;
    
    GrayUISprite m_Bg;
    GrayUISprite m_icon;
    GrayUISprite m_bg2;
    GrayUITexture m_HeadIcon;
    GameObject m_SelectIcon;
    GameObject m_Per;

    /// <summary>
    /// Set from InitItem's index argument, which BossCopyScene passes as the row ID; it is -1 until
    /// then.
    /// </summary>
    private int Index = -1;

    Tab_ShiLianBoss CopySceneData { get; set; }
    public override void Awake()
    {
        InitInspector();

        OnEnable();
    }

    /// <summary>
    /// Maps row IDs to mission-data slots. IDs counted from 900 use the range starting at StartMd;
    /// once that would pass StartMdMax, IDs counted from 906 use the range starting at StartMd2.
    /// </summary>
    int StartMd = (int)Garrevex.EMissionDataId.EMD_BossCopySceneSumary1;
    int StartMdMax = (int)Garrevex.EMissionDataId.EMD_BossCopySceneSumary6;
    int StartMd2 = (int)Garrevex.EMissionDataId.EMD_BossCopySceneSumary16;
   
    int StartCopyId = 900;
    int StartCopyId2 = 906;

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_BossCopySceneItemSelect, SetSelect);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_BossCopySceneItemSelect, SetSelect);
    }

    void InitInspector()
    {
        AttributeList mAttList = transform.GetComponent<AttributeList>();
        List<GameObject> listObj = mAttList.m_lstGameObj;
        m_Bg = listObj[0].GetComponent<GrayUISprite>();
        m_bg2 = listObj[1].GetComponent<GrayUISprite>();
        m_HeadIcon = listObj[2].GetComponent<GrayUITexture>();
        m_Per = listObj[3];
        m_SelectIcon = listObj[4];

        List<UILabel> listLabel = mAttList.m_lstLabel;
        m_Title = listLabel[0];
        m_MonsterName = listLabel[1];
        m_LevelTips = listLabel[2];
        m_Desc = listLabel[3];

        List<UIButton> listBtn = mAttList.m_lstUIButton;
        listBtn[0].onClick.Add(new EventDelegate(SignTypeBtnOnClick));
    }

    public void InitItem(Tab_ShiLianBoss vBossInfo, int index)
    {
        int nMd = 0;
        // For example, ID 902 reads slot StartMd + 2, and ID 910 reads StartMd2 + 4 when StartMd +
        // 10 exceeds StartMdMax. A slot value of exactly 1 shows m_Per.
        if (StartMd + vBossInfo.ID - StartCopyId <= StartMdMax)
        {
            nMd = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(StartMd + vBossInfo.ID - StartCopyId));
        }
        else
        {
            nMd = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)(StartMd2 + ((vBossInfo.ID - StartCopyId2))));
        }
        if (nMd == 1)
        {
            m_Per.SetActive(true);
        }
        else
        {
            m_Per.SetActive(false);
        }

        int nLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;
        Index = index;
        CopySceneData = vBossInfo;
        m_Title.text = CopySceneData.CSName;
        m_MonsterName.text = CopySceneData.BossName;
        m_Desc.text = StrDictionary.GetClientDictionaryString_WithNameSex(CopySceneData.DictID);
        m_Bg.spriteName = vBossInfo.BgName;
        // The head texture is queued as a load task on the ABManager rather than assigned
        // directly.
        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(vBossInfo.bossicon, m_HeadIcon));
        if (nLevel < CopySceneData.LevelLimit)
        {
            m_LevelTips.gameObject.SetActive(true);
            m_Bg.SetGray();
            m_HeadIcon.SetGray();
            m_bg2.SetGray();
        }
    }

    public void SendInfo(bool bSucc, object[] param)
    {
        // Callback given to ShowUI in SignTypeBtnOnClick. It tells the info panel which row to
        // show by firing this card's Index.
        CEventManager.Instance.FireEvent<int>(EEventType.Event_UpdateBossCopySceneInfo, Index);

    }

    public void SignTypeBtnOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(SoundEffectTable.CLICK_OK, 1f);
        // Disables the list's scroll and colliders while the info panel is up. BossCopySceneInfo
        // fires the same event with true on its exits.
        CEventManager.Instance.FireEvent<bool>(EEventType.Event_SetScrollViewEnable, false);
        UIManager.ShowUI(UIInfo.BossCopySceneInfo, SendInfo);
        CEventManager.Instance.FireEvent<int>(EEventType.Event_BossCopySceneItemSelect, Index);
    }

    void SetSelect(int index)
    {
        // Runs on every card for each broadcast, so only the card whose Index matches keeps its
        // select icon.
        if (Index == index)
            m_SelectIcon.SetActive(true);
        else
            m_SelectIcon.SetActive(false);
    }
}
