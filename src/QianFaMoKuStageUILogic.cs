/*
 * Drives the boss-event stage panel from the shared QianFaMoKuData held in the player data pool.
 * Init binds widgets from the attribute list by index, spawns one selection effect, then runs
 * UpdatePanel. UpdatePanel is also run by the update and clean events registered in OnEnable: it
 * writes counts, buff, damage, boss HP and the player's rank, then refreshes the drop-limit
 * labels. isActivityOpen is set from a nonzero boss HP or the open event and cleared by
 * CleanPanel; it decides whether real drop counts or zero are shown. The go-to button asks
 * BossData to travel and moves the effect onto the button.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
using Games.GlobeDefine;
using Games.LogicObj;

public class QianFaMoKuStageUILogic : ComponentBase
{
    // 血条
    private GameObject m_BossValue;
    private UILabel m_Desc;
    // 小BOSS数量
    private UILabel m_NormalBossNum;
    // 大BOSS数量
    private UILabel m_SmallBossNum;
    // 伤害
    private UILabel m_Damage;
    // 排名
    private UILabel m_Rank;
    private UILabel m_BossHp;
	//传送
	private UIButton m_BossPos;
	//图片
	private UITexture m_BossIcon;
	private List<WELTATRORankUnit> m_list;
    private AttributeList m_attrlist;
    private Transform EffectRoot;
    private GameObject EffectPrefab;

    // 掉落
    private UILabel m_NormalBossPL;
    private UILabel m_SmallBossPL;
    private int MaxBossPL;

    /// <summary>
    /// Starts false and is cleared again in Init and CleanPanel. It turns true when UpdatePanel
    /// sees a nonzero BossHP or when SetActivityOpen runs, and TickBossPL reads it.
    /// </summary>
    private bool isActivityOpen = false;

    private WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }

    private QianFaMoKuData QianFaMoKuData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.QianFaMoKuData;
        }
    }

    /// <summary>
    /// Init runs before OnEnable is called here, so the widgets already exist when the scene-UI
    /// event fires and when any registered handler runs.
    /// </summary>
    public override void Awake()
    {
        Init();
        OnEnable();
    }

    public void ShowEffectRoot(bool bShow) 
    {
        if (EffectRoot != null)
        {
            EffectRoot.gameObject.SetActive(bShow);
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateQianFaStage, UpdatePanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CleanQianFaStage, CleanPanel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_SetGongChengOpen, SetActivityOpen);

        CEventManager.Instance.FireEvent(EEventType.Event_ShowQianFaSceneUI);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateQianFaStage, UpdatePanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CleanQianFaStage, CleanPanel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_SetGongChengOpen, SetActivityOpen);
    }

    /// <summary>
    /// Calls OnDisable so the three event handlers are removed when the object is destroyed.
    /// </summary>
    public override void OnDestroy()
    {
        OnDisable();
    }

    public void Init()
    {
        // A non-null attribute list marks the panel as bound, so the binding and the effect spawn
        // below happen only once.
        if (m_attrlist != null)
        {
            return;
        }

        m_attrlist = GetAttrList(); 
        // The GameObject, label and button lists are read by fixed index, so the prefab's
        // attribute list has to keep this order.
        m_BossValue = m_attrlist.m_lstGameObj[0];
        EffectRoot = m_attrlist.m_lstGameObj[1].transform;
        EffectPrefab = m_attrlist.m_lstGameObj[2];
        m_BossHp = m_attrlist.m_lstLabel[0];
        m_Desc = m_attrlist.m_lstLabel[1];
        m_NormalBossNum = m_attrlist.m_lstLabel[2];
        m_SmallBossNum = m_attrlist.m_lstLabel[3];
        m_Damage = m_attrlist.m_lstLabel[4];
        m_Rank = m_attrlist.m_lstLabel[5];
        m_BossPos = m_attrlist.m_lstUIButton[0];

        m_NormalBossPL = m_attrlist.m_lstLabel[6];
        m_SmallBossPL = m_attrlist.m_lstLabel[7];

        UIEventListener.Get(m_BossPos.gameObject).onClick = OnBtnClick;

        // A single effect instance is parented to EffectRoot and reset to its local origin, then
        // the root is hidden. SetEffect later reveals and moves the whole root.
        GameObject temp_effect = UnityEngine.Object.Instantiate(EffectPrefab, EffectRoot) as GameObject;
        temp_effect.transform.localPosition = Vector3.zero;
        temp_effect.transform.localRotation = Quaternion.identity;
        temp_effect.transform.localScale = Vector3.one;
        EffectRoot.gameObject.SetActive(false);

        isActivityOpen = false;
        UpdatePanel();
    }

    private void UpdatePanel()
    {
        // A zero BossHP does not clear the flag here, so once the flag is set it stays true until
        // CleanPanel or Init clears it.
        if(GameManager.gameManager.PlayerDataPool.QianFaMoKuData.BossHP != 0)
        {
            isActivityOpen = true;
        }

        m_NormalBossNum.text = GameManager.gameManager.PlayerDataPool.QianFaMoKuData.NormalBossNum.ToString();
        m_SmallBossNum.text = GameManager.gameManager.PlayerDataPool.QianFaMoKuData.SmallBossNum.ToString();
        m_Desc.text = GameManager.gameManager.PlayerDataPool.QianFaMoKuData.Buff.ToString() + "%";
        m_Damage.text = ShowDamage(GameManager.gameManager.PlayerDataPool.QianFaMoKuData.Damage);
        m_list = GameManager.gameManager.PlayerDataPool.QianFaMoKuData.m_list;
        m_BossHp.text = GameManager.gameManager.PlayerDataPool.QianFaMoKuData.BossHP.ToString() + "/100";
        // HP is treated as a percentage, so 37 shows "37/100" and fills the bar to 0.37.
        m_BossValue.GetComponent<UIProgressBar>().value = GameManager.gameManager.PlayerDataPool.QianFaMoKuData.BossHP/100.0f;

        TickBossPL();

        CheckMyself();
    }

    private void CleanPanel()
    {
        // The shared data object is zeroed before the refresh. With BossHP at 0 and the flag
        // cleared, UpdatePanel shows zero drops and the default rank text.
        GameManager.gameManager.PlayerDataPool.QianFaMoKuData.NormalBossNum = 0;
        GameManager.gameManager.PlayerDataPool.QianFaMoKuData.SmallBossNum = 0;
        GameManager.gameManager.PlayerDataPool.QianFaMoKuData.Buff = 0;
        GameManager.gameManager.PlayerDataPool.QianFaMoKuData.Damage = 0;
        m_list = GameManager.gameManager.PlayerDataPool.QianFaMoKuData.m_list;
        GameManager.gameManager.PlayerDataPool.QianFaMoKuData.BossHP = 0;
        m_Rank.text = StrDictionary.GetClientDictionaryString(1669015);

        isActivityOpen = false;

        UpdatePanel();
    }

    private void OnBtnClick(GameObject go)
    {
		BossData.RequestGotoWorldBoss(1000);
        //界面上单击“前往”按钮，显示选中特效粒子，用于指示玩家发送了任何一种前往请求（包括自动前往）。
        SetEffect();
    }

    private void CheckMyself()
    {
        // With no damage and no boss HP there is nothing to rank, so the fallback dictionary text
        // is shown.
        if(GameManager.gameManager.PlayerDataPool.QianFaMoKuData.Damage == 0 && GameManager.gameManager.PlayerDataPool.QianFaMoKuData.BossHP == 0)
        {
            m_Rank.text = StrDictionary.GetClientDictionaryString(1669015);
            return;
        }
        long temp_Guid = Singleton<ObjManager>.Instance.MainPlayer.GUID;

        int index = -1;

        // An empty or missing list returns without touching m_Rank, so the last rank text stays on
        // screen.
        if (m_list == null || m_list.Count == 0)
        {
            return;
        }

        // The rank is the main player's 1-based position in the list. A GUID found at index 2
        // shows "3", and a GUID that is missing shows the fallback text.
        for (int i = 0; i < m_list.Count; i++)
        {
            if (m_list[i].Guid == temp_Guid)
            {
                index = i;
                break;
            }
        }

        if (index != -1)
        {
            m_Rank.text = (index + 1).ToString();
        }
        else
        {
            m_Rank.text = StrDictionary.GetClientDictionaryString(1669015);
        }
    }

    /// <summary>
    /// Damage is split into three tiers: 10^4 (xy), 10^8 (yy) and 10^12 (zy). Each tier's quotient
    /// is shown with two truncated decimals and that tier's dictionary suffix. Negative damage
    /// shows "0", and values below 10000 are shown as they are.
    /// </summary>
    private string ShowDamage(long Damage)
    {
        int xy = 10000;
        int yy = 100000000;
        // The product is taken in long because 10^12 does not fit in an int.
        long zy = (long)xy * yy;

        if(Damage < 0)
        {
            return 0.ToString();
        }

        if (Damage < xy)
        {
            return Damage.ToString();
        }

        if (Damage < yy)
        {
            // Example: 123456 gives 12 and (3456/100)=34, so "12.34" plus the 10^4 suffix. A
            // remainder below 1000 keeps its leading zero, so 120500 shows "12.05".
            return (Damage/xy).ToString() + "." + (Damage % xy/(xy/100)).ToString("00") + StrDictionary.GetClientDictionaryString(1669005);
        }

        if (Damage < zy)
        {
            // 250000000 gives 2, and (50000000/1000000) is 50, so the result is "2.50" with the
            // 10^8 suffix.
            return (Damage / yy).ToString() + "." + (Damage % yy / (yy / 100)).ToString("00") + StrDictionary.GetClientDictionaryString(1669006);
        }

        // 1500000000000 gives 1, and (500000000000/10000000000) is 50, so the result is "1.50"
        // with the 10^12 suffix.
        return (Damage / zy).ToString() + "." + (Damage % zy / (zy / 100)).ToString("00") + StrDictionary.GetClientDictionaryString(1669007);
    }
    
    private Vector3 Scale = new Vector3(0.92f, 1.2f, 1f);

    private Vector3 Position = new Vector3(1f, 34f, 0f);

    /// <summary>
    /// Reparents the effect root under the go-to button and applies the fixed Position and Scale
    /// offsets.
    /// </summary>
    public void SetEffect()
    {
        if (EffectRoot == null)
        {
            return;
        }

        EffectRoot.gameObject.SetActive(true);
        EffectRoot.parent = m_BossPos.transform;
        EffectRoot.localPosition = Position;
        EffectRoot.localScale = Scale;
    }

    /// <summary>
    /// Each label shows the current and maximum counts for one NPC kind: m_NormalBossPL uses
    /// SmallBossBaTieShen and m_SmallBossPL uses BossSiGeSiBi. A label turns red when the current
    /// count equals the maximum and is yellow otherwise.
    /// </summary>
    private void TickBossPL()
    {
        if (isActivityOpen)
        {
            int CurrPL = BossData.GetWorldBossTireCount(WorldBossConstant.ServerNPCKind.SmallBossBaTieShen, out MaxBossPL);
            m_NormalBossPL.text = StrDictionary.GetClientDictionaryString(1669175, CurrPL, MaxBossPL);
            if (CurrPL == MaxBossPL)
            {
                m_NormalBossPL.color = Color.red;
            }
            else
            {
                m_NormalBossPL.color = Color.yellow;
            }

            CurrPL = BossData.GetWorldBossTireCount(WorldBossConstant.ServerNPCKind.BossSiGeSiBi, out MaxBossPL);
            m_SmallBossPL.text = StrDictionary.GetClientDictionaryString(1669175, CurrPL, MaxBossPL);
            if (CurrPL == MaxBossPL)
            {
                m_SmallBossPL.color = Color.red;
            }
            else
            {
                m_SmallBossPL.color = Color.yellow;
            }
        }
        else
        {
            // When the activity is closed, only the maximum is taken from the call and the current
            // count is shown as 0, so both labels stay yellow.
            BossData.GetWorldBossTireCount(WorldBossConstant.ServerNPCKind.SmallBossBaTieShen, out MaxBossPL);
            m_NormalBossPL.text = StrDictionary.GetClientDictionaryString(1669175, 0, MaxBossPL);
            m_NormalBossPL.color = Color.yellow;
            BossData.GetWorldBossTireCount(WorldBossConstant.ServerNPCKind.BossSiGeSiBi, out MaxBossPL);
            m_SmallBossPL.text = StrDictionary.GetClientDictionaryString(1669175, 0, MaxBossPL);
            m_SmallBossPL.color = Color.yellow;
        }
    }

    private void SetActivityOpen()
    {       
        isActivityOpen = true;
    }
}
