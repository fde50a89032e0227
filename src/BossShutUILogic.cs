/*
 * Runs a timed tip popup with four alternative panels: a boss tip with a model shown through the
 * fake-object camera's render texture, a system message, a room-name tip and a colored
 * guild-battle line. InitBossTips and InitSystemTips are reached through events. Each hides every
 * panel, shows one, sets m_FixedTime and starts CloseBossTips, which closes the whole UI after
 * that delay. In destiny copy scenes, the mission-team UI is hidden on wake and shown again on
 * destroy.
 */
using System.Collections;
using System.Collections.Generic;
using Games.FakeObject;
using Garrevex;
using UnityEngine;

public class BossShutUILogic : ComponentBase
{
    private int m_nBossId = -1;
    private UITexture m_TexFakeObj;
    private UILabel m_BossTips;

    private GameObject m_BossPanel;
    private GameObject m_SystemPanel;
    private GameObject m_ZhuQuePanel;
    private GameObject m_GuildBattle;

    private UILabel m_SystemMessage;
    private UILabel m_RoomName;
    private UILabel m_BossName;
    private UILabel m_GuildBattleLabel;

    //BOSS展示用的假人物
    private FakeObject mFakeObject;

    /// <summary>
    /// m_FixedTime is how many seconds the current tip stays open. m_CloseSerial counts close
    /// coroutines as they start, so an older one can tell it is no longer the latest.
    /// </summary>
    private float m_FixedTime;
    private int m_CloseSerial;

    public override void Awake()
    {
        if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
        {
            CEventManager.Instance.FireEvent(EEventType.Event_HideMissionTeamUI);
        }

        InitAttr();
        GameObject t_FakeObjRoot = GameManager.gameManager.ActiveScene.FakeObjRoot;
        // The texture receives the camera's target texture only when the scene has a fake-object
        // root; otherwise it keeps its prefab texture.
        if (t_FakeObjRoot != null)
            m_TexFakeObj.mainTexture = t_FakeObjRoot.GetComponent<Camera>().targetTexture;
        m_TexFakeObj.gameObject.SetActive(true);
        OnEnable();
    }

    private void InitAttr()
    {
        AttributeList t_AttrList = GetAttrList();
        List<UITexture> m_listTex = t_AttrList.m_lstTexture;
        List<UILabel> m_listLabel = t_AttrList.m_lstLabel;
        // These indexes follow the prefab's AttributeList order for textures and labels.
        m_TexFakeObj = m_listTex[0];
        m_BossTips = m_listLabel[0];
        m_SystemMessage = m_listLabel[1];
        m_RoomName = m_listLabel[2];
        m_BossName = m_listLabel[3];
        m_GuildBattleLabel = m_listLabel[4];

        m_BossPanel = transform.Find("Boss").gameObject;
        m_SystemPanel = transform.Find("System").gameObject;
        m_ZhuQuePanel = transform.Find("ZhuQue").gameObject;
        m_GuildBattle = transform.Find("GuildBattle").gameObject;
    }

    //-------------------------------------------------
    #region Unity函数
    public override void OnEnable()
    {
         //前往BOSS场景提示框消息
        CEventManager.Instance.RegisterEvent<int,string,int>(
            EEventType.Event_InitBossTips, InitBossTips);
        
        //系统提示
        CEventManager.Instance.RegisterEvent<int,string>(
            EEventType.Event_InitSystemTips, InitSystemTips);

    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int, string, int>(EEventType.Event_InitBossTips, InitBossTips);
        CEventManager.Instance.UnRegisterEvent<int, string>(EEventType.Event_InitSystemTips, InitSystemTips);
        
        if (mFakeObject != null)
        {
            // Disabling hides the shown model and its texture, and they stay hidden after a
            // re-enable until ShowFakeObj turns the texture on for the next boss tip.
            mFakeObject.HideFakeObj(true);
        }
        m_FixedTime = -1f;
        m_TexFakeObj.gameObject.SetActive(false);
    }

    public override void OnDestroy()
    {
        OnDisable();
        if (GameManager.gameManager.TheDestinyManager.IsDestinyCopyScene(GameManager.gameManager.RunningScene))
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowMissionTeamUI);
        }
    }
    #endregion



    //前往BOSS场景提示框
    public void InitBossTips(int BossId, string str, int nSoundId)
    {

        CloseAll();
        m_BossPanel.SetActive(true);

        m_FixedTime = 3.0f;
        // Boss id 93000 keeps its tip for 5 seconds; every other id keeps it for 3.
        if (BossId == 93000)
        {
            m_FixedTime = 5.0f;
        }

        // The close coroutine reads m_FixedTime only when its wait starts. Only the most recently
        // started close coroutine closes the popup; earlier ones end without closing.
        AddAndProcessCoroutine(CloseBossTips());

        // A BossId of -1 gives a text-only tip. Otherwise m_nBossId is set before ShowFakeObj
        // starts, because that coroutine reads it.
        if (BossId != -1)
        {
            m_BossTips.text = str;
            m_nBossId = BossId;
            AddAndProcessCoroutine(ShowFakeObj());
        }
        else
        {
            m_BossTips.text = str;
        }

        if (nSoundId != -1)
        {
            GameManager.gameManager.SoundManager.PlaySoundEffect(nSoundId);
        }

        // The name lookup uses BossId as a Tab_FakeObject id. When no row or model matches,
        // m_BossName keeps its previous text.
        Tab_FakeObject vData = DataInstance<Tab_FakeObject>.Instance.GetDataById(BossId);
        if (vData != null)
        {
            Tab_CharModel t_CharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(vData.CharModelId);
            if (t_CharModel != null)
            {
                m_BossName.text = t_CharModel.Name;
            }
        }
    }

    public void InitSystemTips(int nType, string vMsg)
    {
        CloseAll();
        // Copy-scene tips last 3 seconds and ZhuQue tips last 6. Every other value, including
        // unknown ones, falls to the guild-battle panel for 3 seconds, which uses quality color 5
        // for Type_GuildBattle_Red and color 2 otherwise.
        ETipsType t_Type = (ETipsType) nType;
        if(t_Type == ETipsType.Type_CopyScene)
        {
            m_SystemPanel.SetActive(true);
            m_FixedTime = 3f;
            m_SystemMessage.text = vMsg;
        }
        else if (t_Type == ETipsType.Type_ZhuQue)
        {
            m_ZhuQuePanel.SetActive(true);
            m_FixedTime = 6f;
            m_RoomName.text = vMsg;
        }
        else
        {
            m_GuildBattle.SetActive(true);
            m_FixedTime = 3f;
            string vColor = ColorManager.ItemQualityColor[2];
            if (t_Type == ETipsType.Type_GuildBattle_Red)
            {
                vColor = ColorManager.ItemQualityColor[5];
            }
            UIManager.SetLabel(m_GuildBattleLabel, ChatTool.SetTextColor(vColor,vMsg));
        }
        AddAndProcessCoroutine(CloseBossTips());
    }
    public void CloseAll()
    {
        m_BossPanel.SetActive(false);
        m_SystemPanel.SetActive(false);
        m_ZhuQuePanel.SetActive(false);
        m_GuildBattle.SetActive(false);
        m_GuildBattle.SetActive(false);
    }
    private IEnumerator ShowFakeObj()
    {
        // The previous model is hidden before the new one is created, so only the newest model is
        // shown.
        if (mFakeObject != null)
        {
            mFakeObject.HideFakeObj(true);
        }
        mFakeObject = new FakeObject();
        mFakeObject.initFakeObject(
            m_nBossId,
            GameManager.gameManager.ActiveScene.FakeObjTrans,
            Games.GlobeDefine.GameDefine_Globe.EFakeObjType.MainPlayer,
            activityAvatarType: Games.GlobeDefine.EFakeObjActivityAvatarType.Type_UIShow);
        
        // The texture is turned on only once the frame in which the model was set up has ended.
        yield return new WaitForEndOfFrame();
        m_TexFakeObj.gameObject.SetActive(true);
    }
    private IEnumerator CloseBossTips()
    {
        // For example, tip A takes serial 1 and tip B, one second later, takes serial 2. When A
        // wakes it sees 2, which is not its own serial, so it exits; B closes the UI after its
        // full delay.
        int nSerial = ++m_CloseSerial;
        yield return new WaitForSeconds(m_FixedTime);
        if (nSerial != m_CloseSerial)
        {
            yield break;
        }
        // This closes the whole UI_BossLeftTimeTips window, not just the panel that was shown.
        UIManager.CloseUI(EUIID.UI_BossLeftTimeTips);
    }
}
