/*
 * Drives a boss target board that splits the boss's health into ShowNameBoard coloured layers and
 * shows name, level, portrait, layer count, scene points and an award or ownership label. The init
 * and update event handlers store HP, derive the layer count and the top layer's fill, and call
 * CalcuteHp. CalcuteHp picks one of two per-frame animations for Update to run: a trailing bar
 * that drains slowly when at most one layer is lost, or QuicklyHp, which steps the displayed count
 * down one layer per frame. A third event asks for a scale tween that Update starts after a delay.
 */
using System;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class TargerInfoBossLogic : ComponentBase
{
    #region 
    private WorldBossData BossData { get { return GameManager.gameManager.PlayerDataPool.WorldBossData; } }
    private CSQingXuanData CSQingXuanData { get { return GameManager.gameManager.PlayerDataPool.CSQingXuanData; } }
    #endregion

    #region 
    private UITexture m_BossTex;
    private UILabel m_BossLevel;
    private UILabel m_NameLabel;
    private UILabel m_LayerLabel;
    private UILabel m_QXOwnLabel;
    private UISprite m_CurLayerSprite;
    private UISprite m_CachaLayerSprite;
    private UISprite m_NextLayerSprite;
    private UILabel m_SceenPoint;
    /// <summary>
    /// Widgets are read by fixed slot from the AttributeList, so the prefab's m_lstGameObj order
    /// must match these indices; slot 0 is not read. This also runs on every board init, not only
    /// in Awake.
    /// </summary>
    private void InitInspector()
    {
        // Layer counts map into these five names with % 5 to form the colour cycle.
        m_BloodSprite = new string[]{"blood_01","blood_03", "blood_02", "blood_04", "blood_05" , };
        var components = transform.GetComponent<AttributeList>().m_lstGameObj;
        m_BossTex = components[1].GetComponent<UITexture>();
        m_BossLevel = components[2].GetComponent<UILabel>();
        m_NameLabel = components[3].GetComponent<UILabel>();
        m_LayerLabel = components[4].GetComponent<UILabel>();
        m_CurLayerSprite = components[5].GetComponent<UISprite>();
        m_CachaLayerSprite = components[6].GetComponent<UISprite>();
        m_NextLayerSprite = components[7].GetComponent<UISprite>();
        m_SceenPoint = components[8].GetComponent<UILabel>();
        m_BossTypePanel = components[9];
        m_BossType = components[10].GetComponent<UILabel>();
        m_TweenScale = components[11].GetComponent<TweenScale>();
        m_QXOwnLabel = components[12].GetComponent<UILabel>();
        m_TweenScale.SetOnFinished(OnTweenFinish);
    }
    #endregion

    #region 
    /// <summary>
    /// Registers the event handlers directly from Awake; BossStr is fetched once here and reused
    /// whenever a board with AwardType 0 is shown.
    /// </summary>
    public override void Awake()
    {
        InitInspector();
        BossStr = StrDictionary.GetClientDictionaryString(2002501);
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    /// <summary>
    /// Does nothing until a board has been initialised; otherwise the trailing-bar drain, the quick
    /// layer stepping and the delayed tween start each run independently.
    /// </summary>
    public override void Update()
    {
        if (m_RoleBaseData == null)
        {
            return;
        }

        if (m_bIsNormal)
        {
            // When the stored old HP was still the full maximum and has now changed, the trailing
            // bar restarts from a whole layer so the first hit drains from the top.
            if (m_nCacheOldHp  != m_nCurHp && m_nCacheOldHp == m_lMaxHp)
            {
                m_nCacheOldHp = m_nCurHp;
                m_fCacheOldPercet = 1;
            }
            // Fraction of the top layer still filled: with 1000 max HP over 5 layers (200 each)
            // and 450 HP this is 50 / 200 = 0.25.
            double tickFillAmount = (m_nCurHp % m_fAverageHp)/m_fAverageHp;
            m_CachaLayerSprite.fillAmount = (float)m_fCacheOldPercet;
            // The trailing bar falls at half a layer per second until it reaches the current fill.
            if (m_fCacheOldPercet > tickFillAmount) {
                m_fCacheOldPercet -= Time.deltaTime * 0.5f;
            }
        }
        if (m_bIsQuickly) {
            QuicklyHp();
        }

        // Waits m_fDelayTime seconds after PlayScaleTween accepted a request; bPlayTween stops the
        // tween being restarted every frame until OnTweenFinish clears both flags.
        if (bPlay && Time.time - m_fPlayTime > m_fDelayTime && !bPlayTween)
        {
            m_TweenScale.ResetToBeginning();
            m_TweenScale.PlayForward();
            bPlayTween = true;
        }
    }

    public override void OnEnable()
    {
      
        CEventManager.Instance.RegisterEvent<Obj_Character, long, long, long>(EEventType.Event_InitBossTargetBoard, InitBossTargetBoard);
        CEventManager.Instance.RegisterEvent<Obj_Character, long, long, long>(EEventType.Event_UpdateBossTargetBoard,UpdateBossTargetBoard);
        CEventManager.Instance.RegisterEvent<int,float >(EEventType.Event_PlayBossBoardTween,PlayScaleTween);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Obj_Character, long, long, long>(EEventType.Event_InitBossTargetBoard, InitBossTargetBoard);
        CEventManager.Instance.UnRegisterEvent<Obj_Character, long, long, long>(EEventType.Event_UpdateBossTargetBoard, UpdateBossTargetBoard);
        CEventManager.Instance.UnRegisterEvent<int, float>(EEventType.Event_PlayBossBoardTween, PlayScaleTween);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }
    #endregion

    #region  
    /// <summary>
    /// Rebuilds the board for a new target: resets both modes and stores old, current and maximum
    /// HP. The maximum is stored only here, so later full-health checks compare against it. The
    /// last count is set equal to the current one so the first CalcuteHp does not start quick mode.
    /// </summary>
    private void InitBossTargetBoard(Obj_Character vObj, long nOldHp, long nCurHp, long nMaxhp)
    {
        InitInspector();
        Tab_RoleBaseAttr roleBaseData = DataInstance<Tab_RoleBaseAttr>.Instance.GetDataById(vObj.BaseAttr.RoleBaseID);
        m_bIsNormal = false;
        m_bIsQuickly = false;
        m_RoleBaseData = roleBaseData;
        m_NameLabel.text = vObj.BaseAttr.RoleName; m_BossLevel.text = "Lv."+vObj.BaseAttr.Level.ToString();
        m_nCacheOldHp = nOldHp; m_nCurHp = nCurHp; m_lMaxHp = nMaxhp;
        Tab_CharModel tabModel = DataInstance<Tab_CharModel>.Instance.GetDataById(roleBaseData.CharModelID);
        // The portrait is loaded only when the model row exists and HeadPic is non-empty and does
        // not contain "Nil"; otherwise the texture keeps what it showed before.
        if (tabModel != null && !string.IsNullOrEmpty(tabModel.HeadPic) && !tabModel.HeadPic.Contains("Nil"))
        {
            GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/BossIcon/" + tabModel.HeadPic, m_BossTex));
        }
        
        // HP per layer, since ShowNameBoard is the layer count: 1000 max HP with 5 layers gives
        // 200.
        m_fAverageHp = (double)nMaxhp / m_RoleBaseData.ShowNameBoard;

        // Full layers plus the partial one: 450 / 200 = 2.25 gives 3. Exactly full HP gives 5 + 1
        // = 6, which the clamp below brings back to 5, and zero HP gives 0.
        double iLayer = nCurHp / m_fAverageHp;
        if (iLayer > 0)
        {
            m_nCurLayerCount = (int)iLayer + 1;
        }
        else
        {
            m_nCurLayerCount = 0;
        }
        if (m_nCurLayerCount > m_RoleBaseData.ShowNameBoard){ m_nCurLayerCount = m_RoleBaseData.ShowNameBoard;}
        // At full HP the modulo would give 0, so the trailing fraction is set to a whole layer
        // instead.
        if (nCurHp - nMaxhp == 0)
        {
            m_fCacheOldPercet = 1;
        }
        else
        {
            double tickFillAmount = (nCurHp % m_fAverageHp)/m_fAverageHp;
            m_fCacheOldPercet = tickFillAmount;
        }
        m_nLastLayerCount = m_nCurLayerCount;
        m_LayerLabel.text = "X"+m_nCurLayerCount.ToString();
        CalcuteHp();
        m_SceenPoint.gameObject.SetActive(m_RoleBaseData.ScenePoint > 0);
        if (m_RoleBaseData.ScenePoint > 0)
        {
            UIManager.SetLabel(m_SceenPoint,m_RoleBaseData.ScenePoint.ToString());
        }
        // AwardType -1 hides the panel, 0 shows BossStr, and 1 shows the first damage list entry's
        // name, hiding the panel when the list is null or empty. With no Tab_WorldBoss row the
        // panel is hidden.
        var bossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(m_RoleBaseData.WorldBossType);
        if (bossData != null)
        {
            m_BossTypePanel.SetActive(bossData.AwardType != -1);
            if (bossData.AwardType == 0)
            {
                m_BossType.text = BossStr;
            }
            else if (bossData.AwardType == 1)
            {
                var damageList = BossData.GetDamageList(m_RoleBaseData.WorldBossType);
                if (damageList != null && damageList.Count > 0)
                {
                    m_BossType.text = damageList[0].UserName;
                }
                else if (m_BossTypePanel.activeSelf)
                {
                    m_BossTypePanel.SetActive(false);
                }
            }
        }
        else if (m_BossTypePanel.activeSelf)
        {
            m_BossTypePanel.SetActive(false);
        }
        // The ownership label is visible only for this scene and role id, but its text is
        // refreshed on every update regardless.
        m_QXOwnLabel.gameObject.SetActive(GameManager.Instance.RunningScene == 1650 && vObj.BaseAttr.RoleBaseID == 526000);
        if (GameManager.Instance.RunningScene == 1650)
        {
            UpdateQXOwnLabel();
        }
    }

    /// <summary>
    /// Stops both per-frame animations but keeps the role data, so later update events still reach
    /// CalcuteHp.
    /// </summary>
    public void ClearInfo()
    {
        m_bIsNormal = false;
        m_bIsQuickly = false;
    }

    /// <summary>
    /// Runs in quick mode. While more layers are displayed than remain, each frame shows the
    /// displayed count and lowers it by one. Example: going from 5 to 3 layers, one frame shows X5
    /// and steps to 4, the next shows X4 and steps to 3.
    /// </summary>
    private void QuicklyHp()
    {
        if (m_RoleBaseData == null)
        {
            return;
        }
        if (m_nLastLayerCount != 0 && m_nLastLayerCount > m_nCurLayerCount)
        {
            m_LayerLabel.text = "X"+m_nLastLayerCount.ToString();
            if (m_fCacheOldPercet > 0)
            {
                // Any non-zero frame time takes the fraction below zero here, so the next frame
                // goes to the branch that resets it to 1; both branches step one layer.
                m_fCacheOldPercet -= Time.deltaTime * 1000000;
                m_CurLayerSprite.fillAmount = (float)m_fCacheOldPercet;
                m_nLastLayerCount--;
                if (m_nLastLayerCount == 0)
                {
                    m_CurLayerSprite.spriteName = string.Empty;
                    m_NextLayerSprite.spriteName = string.Empty;
                    m_LayerLabel.text = "X0";
                    return;
                }
                // On reaching the real count the top layer shows the actual remainder instead of
                // the animated fraction.
                if (m_nLastLayerCount == m_nCurLayerCount)
                {
                    double tickFillAmount = (m_nCurHp % m_fAverageHp)/m_fAverageHp;
                    m_CurLayerSprite.fillAmount = (float)tickFillAmount;
                }
            }
            else
            {
                m_fCacheOldPercet = 1;
                m_nLastLayerCount--;
                if (m_nLastLayerCount == 0)
                {
                    m_CurLayerSprite.spriteName = string.Empty;
                    m_NextLayerSprite.spriteName = string.Empty;
                    m_LayerLabel.text = "X0";
                    return;
                }
                if (m_nLastLayerCount == m_nCurLayerCount)
                {
                    double tickFillAmount = (m_nCurHp % m_fAverageHp)/m_fAverageHp;
                    m_CurLayerSprite.fillAmount = (float)tickFillAmount;
                }
            }
            if (m_nLastLayerCount != 0)
            {
                // Example of the colour cycle: 7 layers left gives index 2 for the current layer
                // and index 1 for the one behind it.
                int index = m_nLastLayerCount % 5;
                int nextIndex = (m_nLastLayerCount - 1) % 5;
                m_CurLayerSprite.spriteName = m_BloodSprite[index];
                m_NextLayerSprite.spriteName = m_BloodSprite[nextIndex];
            }
        }
        else
        {
            // Once the display has caught up, the only remaining work is clearing the sprites when
            // no layers are left.
            if (m_nLastLayerCount == 0)
            {
                m_CurLayerSprite.spriteName = string.Empty;
                m_NextLayerSprite.spriteName = string.Empty;
                m_LayerLabel.text = "X0";
                return;
            }
        }
    }

    /// <summary>
    /// Picks the display mode after HP changes. It returns early without setting a mode when there
    /// is no role data or HP equals the stored maximum.
    /// </summary>
    private void CalcuteHp()
    {
        if (m_RoleBaseData == null)
        {
            return;
        }
        
        // At full HP all layers show with the top one full; no mode flag is set, so Update
        // animates nothing until the next change.
        if (m_nCurHp - m_lMaxHp == 0)
        {
            int curIndex = m_nCurLayerCount % 5;
            int nextIndex = (m_nCurLayerCount - 1) % 5;
            m_CurLayerSprite.spriteName = m_BloodSprite[curIndex];
            m_NextLayerSprite.spriteName = m_BloodSprite[nextIndex];
            m_CurLayerSprite.fillAmount = 1;
            m_LayerLabel.text = "X"+m_nCurLayerCount.ToString();
            return;
        }
        double baseFillAmount = (m_nCurHp % m_fAverageHp)/m_fAverageHp;
        m_CurLayerSprite.fillAmount = (float)baseFillAmount;
        // A drop of at most one layer, or a rise, is shown at once (normal mode). A drop of two or
        // more switches to quick mode, so 5 to 4 layers is normal and 5 to 3 is quick.
        if (m_nLastLayerCount - m_nCurLayerCount <= 1)
        {
            m_LayerLabel.text = "X" +m_nCurLayerCount.ToString();
            m_bIsNormal = true;
            m_bIsQuickly = false;
            // A single layer uses sprite index 1 with nothing shown behind it.
            if (m_nCurLayerCount == 1)
            {
                m_CurLayerSprite.spriteName = m_BloodSprite[1];
                m_NextLayerSprite.spriteName = string.Empty;
            }
            else if (m_nCurLayerCount > 1)
            {
                int curIndex = m_nCurLayerCount % 5;
                int nextIndex = (m_nCurLayerCount - 1) % 5;

                m_CurLayerSprite.spriteName = m_BloodSprite[curIndex];
                m_NextLayerSprite.spriteName = m_BloodSprite[nextIndex];
            }
            else if (m_nCurLayerCount == 0)
            {
                m_CurLayerSprite.spriteName = string.Empty;
                m_NextLayerSprite.spriteName = string.Empty;

            }
           
        }
        else
        {
            m_bIsNormal = false;
            m_bIsQuickly = true;
            m_fCacheOldPercet = 1;
        }
        // In normal mode the displayed count catches up at once and the trailing bar restarts full
        // for the lost layer. In quick mode the count is left for QuicklyHp to lower, and the
        // trailing sprite is emptied.
        if (m_nLastLayerCount != m_nCurLayerCount)
        {
            if (m_bIsNormal)
            {
                m_nLastLayerCount = m_nCurLayerCount;
                if (m_nCurLayerCount != 0)
                {
                    m_fCacheOldPercet = 1;    
                }
            }
            else
            {
                m_CachaLayerSprite.fillAmount = 0;
            }
        }
    }

    /// <summary>
    /// Initialises first from the same arguments if no board exists. It recomputes HP per layer and
    /// the layer count as the initialiser does but does not store the new maximum. For AwardType 1
    /// the panel shows the top damage entry only while the list is non-empty and HP is below
    /// maximum; a null list leaves the panel as it was.
    /// </summary>
    private void UpdateBossTargetBoard(Obj_Character vObj, long nOldHp, long nCurHp, long nMaxhp)
    {
        m_nCacheOldHp = nOldHp;
        m_nCurHp = nCurHp;
        if (m_RoleBaseData == null)
        {
            InitBossTargetBoard(vObj, nOldHp, nCurHp, nMaxhp);
        }

        m_fAverageHp = (double)nMaxhp / m_RoleBaseData.ShowNameBoard;
        double iLayer = m_nCurHp / m_fAverageHp;
        if (iLayer > 0)
        {
            m_nCurLayerCount = (int)iLayer + 1;
        }
        else
        {
            m_nCurLayerCount = 0;
        }
        if (m_nCurLayerCount > m_RoleBaseData.ShowNameBoard){ m_nCurLayerCount = m_RoleBaseData.ShowNameBoard;}
        var bossData = DataInstance<Tab_WorldBoss>.Instance.GetDataById(m_RoleBaseData.WorldBossType);
        if (bossData != null && bossData.AwardType == 1)
        {
            var damageList = BossData.GetDamageList(m_RoleBaseData.WorldBossType);
            if (damageList != null)
            {
                if (damageList.Count > 0 && nCurHp != nMaxhp)
                {
                    m_BossTypePanel.SetActive(true);
                    m_BossType.text = damageList[0].UserName;
                }
                else
                {
                    m_BossTypePanel.SetActive(false);
                }
            }
        }
        CalcuteHp();
        UpdateQXOwnLabel();
    }

    /// <summary>
    /// Picks one of two strings by which of RedDamage and BlueDamage is strictly larger and
    /// positive. On a tie, including both zero, the label keeps its previous text.
    /// </summary>
    private void UpdateQXOwnLabel()
    {
        if (CSQingXuanData.RedDamage > CSQingXuanData.BlueDamage && CSQingXuanData.RedDamage > 0)
        {
            UIManager.SetLabel(m_QXOwnLabel,StrDictionary.GetClientDictionaryString(1170087));
        }else if (CSQingXuanData.BlueDamage > CSQingXuanData.RedDamage && CSQingXuanData.BlueDamage > 0)
        {
            UIManager.SetLabel(m_QXOwnLabel,StrDictionary.GetClientDictionaryString(1170088));
        }
    }
    #endregion

    #region 
    /// <summary>
    /// fHpShakeRate is a percentage chance: Random.Range(0, 100) yields 0 to 99, so a rate of 30
    /// passes for 30 values, 0 never and 100 always. Requests are ignored while one is pending or
    /// playing.
    /// </summary>
    private void PlayScaleTween(int fHpShakeRate,float fDelayTime)
    {
        if (bPlay)
        {
            return;
        }

        if (UnityEngine.Random.Range(0,100) >= fHpShakeRate)
        {
            return;
        }
        bPlay = true;
        m_fPlayTime = Time.time;
        m_fDelayTime = fDelayTime;
    }

    private void OnTweenFinish()
    {
        bPlay = false;
        bPlayTween = false;
    }
    #endregion
    private string[] m_BloodSprite;
    private float m_fDelayTime = -1f;
    private int m_nCurLayerCount;
    /// <summary>
    /// Layer count currently displayed; it equals m_nCurLayerCount in normal mode and stays above
    /// it while QuicklyHp steps it down.
    /// </summary>
    private int m_nLastLayerCount;
    private Tab_RoleBaseAttr m_RoleBaseData;
    /// <summary>
    /// Fraction of a layer shown by the trailing sprite in normal mode, and the animated top-layer
    /// fraction in quick mode.
    /// </summary>
    private double m_fCacheOldPercet;
    private long m_nCacheOldHp;
    private long m_nCurHp;
    private long m_lMaxHp;
    private double m_fAverageHp;
    /// <summary>
    /// m_bIsNormal and m_bIsQuickly are set as a pair by CalcuteHp so at most one is true; both are
    /// false after ClearInfo and after initialising at full HP.
    /// </summary>
    private bool m_bIsNormal;
    private bool m_bIsQuickly;
    private GameObject m_BossTypePanel;
    private UILabel m_BossType;
    private string BossStr;
    private TweenScale m_TweenScale;
    private float m_fPlayTime;
    private bool bPlay;
    private bool bPlayTween;
}
