/*
 * Animates a HUD experience bar that catches up from a cached value to the player's live
 * experience. It tracks normal level experience, or YuanShen experience when the preference flag
 * is on and the YuanShen level is above zero. Awake looks up the widgets, subscribes to two
 * events, seeds the cache and starts a per-frame timer. The update-label event sets a catch-up
 * speed and m_IsMoving. Update then advances the cache until it equals the live value, while the
 * change-bar event resyncs the cache without animating.
 */
using System.Text;
using UnityEngine;

public class PlayerExpLogic : ComponentBase
{
    UISprite m_ExpBar;
    UISprite m_ExpBg;
    UILabel m_ExpLabel;
    UIProgressBar m_ExpProgress;
    /// <summary>
    /// Minimum catch-up rate. It stays 0 until Start finishes, and the update methods double it per
    /// second.
    /// </summary>
    float m_Speed;
    GameObject m_ExpEffect;
    public GameObject m_YuanShenEffect;

    /// <summary>
    /// Displayed values that chase the live data-pool values while m_IsMoving is true; m_OldMaxExp
    /// is the table requirement for m_OldLevel.
    /// </summary>
    private long m_OldExp;
    private long m_OldMaxExp;
    private int m_OldLevel;
    private bool m_IsMoving;
    /// <summary>
    /// Rate used by the update methods. MoveExpLabel sets it from the experience gained, and it
    /// never drops below m_Speed.
    /// </summary>
    private float m_RealSpeed;
    /// <summary>
    /// Reused on every frame to build the percentage label text.
    /// </summary>
    StringBuilder m_updateStringBuilder;

    /// <summary>
    /// YuanShen counterparts of the normal cache. Rows for these are keyed by the plain level, not
    /// 10000 + level.
    /// </summary>
    long m_YuanShenOldExp;
    long m_YuanShenMaxExp;
    int m_YuanShenOldLevel;

    public override void Awake()
    {
        m_Speed = 0.0f;
        m_updateStringBuilder = new StringBuilder();
        AttributeList attributes = GetAttrList();
        m_ExpBar = attributes.m_lstSprite[0];
        m_ExpBg = attributes.m_lstSprite[1];

        m_ExpLabel = attributes.m_lstLabel[0];
        m_ExpProgress = attributes.m_lstGameObj[0].GetComponent<UIProgressBar>();
        m_ExpEffect = attributes.m_lstGameObj[1];
        


        m_YuanShenEffect = attributes.m_lstGameObj[1];
        

        // Registers the handlers and seeds the cache before the frame timer exists. ChangeExpBar
        // then picks the mode and draws the first frame.
        OnEnable();
        Start();
        base.CreateUpdateTimer(UpdateTimerType.FRAME);
        ChangeExpBar();
    }

    void Start()
    {
        this.m_OldExp = GameManager.gameManager.PlayerDataPool.AttrData.CurExp;
        this.m_OldMaxExp = GameManager.gameManager.PlayerDataPool.AttrData.MaxExp;
        this.m_OldLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;

        // Level rows are keyed as 10000 + level, so level 35 reads id 10035. The row's Exp
        // replaces the pool's MaxExp.
        var _data = Garrevex.DataInstance<Garrevex.Tab_LevelExp>.Instance.GetDataById(10000 + this.m_OldLevel);
        if (_data == null)
        {
            LogModule.ErrorLog("Table LevelExp is null !");
            // Returning here leaves m_Speed at 0 and the YuanShen cache unseeded.
            return;
        }
        this.m_OldMaxExp = _data.Exp;

        this.m_YuanShenOldExp = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenExp;
        this.m_YuanShenOldLevel = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel;

        var m_Data = Garrevex.DataInstance<Garrevex.Tab_YuanShenBase>.Instance.GetDataById(m_YuanShenOldLevel);
        if(m_Data == null)
        {
            return;
        }
        m_YuanShenMaxExp = m_Data.Exp;
        m_IsMoving = false;
        m_Speed = 270.5f;
        m_RealSpeed = m_Speed;

        UpdateExpBar();

        // Both sizes are ints, so the quotient truncates. 2160x1080 and 2340x1080 both give 2 and
        // widen the bar, while 1920x1080 gives 1.
        if ((Screen.width / Screen.height) == 2)
        {
            transform.localScale = new Vector3(1.125f, 1, 1);
        }
        else
        {
            transform.localScale = new Vector3(1, 1, 1);
        }
    }

    public override void Update()
    {
        // The mode is rechecked every frame, so the update method called can change between frames
        // of the same animation.
        if (m_IsMoving)
        {
            if (PlayerPreferenceData.IsShowYuanShenExp && GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel > 0)
            {
                UpdateYuanShenExpBar();
            }
            else
            {
                UpdateExpBar();
            }
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateExpLabel, MoveExpLabel);
        CEventManager.Instance.RegisterEvent(EEventType.Event_ChangeExpBar, ChangeExpBar);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateExpLabel, MoveExpLabel);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_ChangeExpBar, ChangeExpBar);
    }

    public override void OnDestroy()
    {
        // Unregistering here stops the event manager from calling handlers on a destroyed
        // component.
        OnDisable();
    }

    /// <summary>
    /// Copies the live values straight into the cache, so the bar jumps instead of animating. If
    /// the YuanShen table row is missing, it returns before drawing.
    /// </summary>
    private void ChangeExpBar()
    {
        if (PlayerPreferenceData.IsShowYuanShenExp && GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel > 0)
        {
            m_ExpBar.spriteName = "2_hud1_ExpPic4";
            m_ExpProgress.thumb = m_YuanShenEffect.transform;
            this.m_YuanShenOldExp = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenExp;
            this.m_YuanShenOldLevel = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel;
            var _data = Garrevex.DataInstance<Garrevex.Tab_YuanShenBase>.Instance.GetDataById(m_YuanShenOldLevel);
            if(_data == null)
            {
                return;
            }
            m_YuanShenMaxExp = _data.Exp;

            UpdateYuanShenExpBar();
        }
        else
        {
            m_ExpBar.spriteName = "2_hud1_ExpPic3";
            m_ExpProgress.thumb = m_ExpEffect.transform;
            this.m_OldExp = GameManager.gameManager.PlayerDataPool.AttrData.CurExp;
            this.m_OldMaxExp = GameManager.gameManager.PlayerDataPool.AttrData.MaxExp;
            this.m_OldLevel = GameManager.gameManager.PlayerDataPool.AttrData.Level;

            UpdateExpBar();
        }
    }

    private void MoveExpLabel()
    {
        if (PlayerPreferenceData.IsShowYuanShenExp && GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel > 0)
        {
            var _yuanShenData = GameManager.gameManager.PlayerDataPool.YuanShenData;
            var _yuanShenTableData = Garrevex.DataInstance<Garrevex.Tab_YuanShenBase>.Instance.GetDataById(_yuanShenData.YuanShenLevel);
            // A missing row or a negative Exp is treated as maxed out: the bar fills and the
            // animation stops.
            if (_yuanShenTableData == null || _yuanShenTableData.Exp < 0)
            {
                m_ExpProgress.Set(1.0f);
                m_IsMoving = false;
                return;
            }

            // Animates only when the level or the experience rose since the cache was last synced.
            if (m_YuanShenOldLevel < _yuanShenData.YuanShenLevel || m_YuanShenOldExp < _yuanShenData.YuanShenExp)
            {
                m_IsMoving = true;
            }
            else
            {
                m_IsMoving = false;
                return;
            }
            // Turning the effect off and on again restarts it.
            m_YuanShenEffect.SetActive(false);
            m_YuanShenEffect.SetActive(true);

            //计算进度条移动的速度
            //最终的速度要与总等级表的总经验值挂钩，而不是之前 数据-数据-速度 这么计算的
            long _expSum = 0;
            // The speed equals the total gain: each passed level's requirement plus the change
            // within a level. For example, from level 3 at 800 to level 5 at 200, with
            // requirements of 1000 and 1500, the gain is 1000 + 1500 + 200 - 800 = 1900. The bar
            // travels that same distance at twice that rate, so the catch-up takes about half a
            // second unless the speed is floored.
            for (int i = this.m_YuanShenOldLevel; i < _yuanShenData.YuanShenLevel; i++)
            {
                var _lastLevelExp = Garrevex.DataInstance<Garrevex.Tab_YuanShenBase>.Instance.GetDataById(i);
                if (_lastLevelExp != null)
                {
                    _expSum += _lastLevelExp.Exp;
                }
            }
            _expSum += _yuanShenData.YuanShenExp - this.m_YuanShenOldExp;
            this.m_RealSpeed = _expSum;

            if (m_RealSpeed < m_Speed)
            {
                m_RealSpeed = m_Speed;
            }
        }
        else
        {
            m_ExpEffect.SetActive(false);
            m_ExpEffect.SetActive(true);

            var _data = GameManager.gameManager.PlayerDataPool.AttrData;
            var _tableData = Garrevex.DataInstance<Garrevex.Tab_LevelExp>.Instance.GetDataById(10000 + _data.Level);
            // For a maxed-out level, the label reads 100.0% as well as the bar being full.
            if (_tableData == null || _tableData.Exp < 0)
            {
                m_ExpProgress.Set(1.0f);
                UIManager.SetLabel(m_ExpLabel, "100.0%");
                m_IsMoving = false;
                return;
            }

            // Set without comparing values. If nothing changed, the first UpdateExpBar call clamps
            // the cache to CurExp and stops.
            m_IsMoving = true;

            //计算进度条移动的速度
            //最终的速度要与总等级表的总经验值挂钩，而不是之前 数据-数据-速度 这么计算的
            long _expSum = 0;
            for (int i = this.m_OldLevel; i < _data.Level; i++)
            {
                var _lastLevelExp = Garrevex.DataInstance<Garrevex.Tab_LevelExp>.Instance.GetDataById(10000 + i);
                // A missing intermediate row is logged and skipped, so it adds nothing to the
                // speed.
                if (_lastLevelExp == null)
                {
                    LogModule.ErrorLog("Table LevelExp is null, OldLevel = " + this.m_OldLevel + ", data.Level = " + _data.Level + ", id = " + (10000 + i - 1));
                    continue;
                }
                _expSum += _lastLevelExp.Exp;
            }
            _expSum += _data.CurExp - this.m_OldExp;
            this.m_RealSpeed = _expSum;

            if (m_RealSpeed < m_Speed)
            {
                m_RealSpeed = m_Speed;
            }
        }
    }

    private void UpdateExpBar()
    {
        var _data = GameManager.gameManager.PlayerDataPool.AttrData;
        // One frame's advance. At speed 1900 and a frame time of 0.016, it adds 60.8, truncated to
        // 60.
        m_OldExp += (long)(m_RealSpeed * Time.deltaTime * 2.0f);
        // At or above the live level, the cache level snaps to the live level and the experience
        // is clamped so it never passes CurExp.
        if (this.m_OldLevel >= _data.Level)
        {
            this.m_OldLevel = _data.Level;

            if (this.m_OldExp > _data.CurExp)
            {
                this.m_OldExp = _data.CurExp;
            }
        }
        else if (m_OldExp > m_OldMaxExp)
        {
            // Below the live level, passing the level's requirement starts the next level at 0 and
            // discards the overshoot. If the next row is missing, the previous requirement is
            // kept.
            this.m_OldExp = 0;
            this.m_OldLevel++;

            var _levelExpTableData = Garrevex.DataInstance<Garrevex.Tab_LevelExp>.Instance.GetDataById(10000 + this.m_OldLevel);
            if (_levelExpTableData != null)
            {
                this.m_OldMaxExp = _levelExpTableData.Exp;
            }
        }

        float _progress = (float)this.m_OldExp / this.m_OldMaxExp;
        if (_progress > 1.0f)
        {
            _progress = 1.0f;
        }
        else if (_progress < 0.0f)
        {
            _progress = 0.0f;
        }

        //显示百分比
        int _integer = (int)(_progress * 100.0f);
        // Two decimals are taken from the ratio. 0.4567 gives 45 and 67, which shows as "45.67%".
        // 0.4505 gives 45 and 5, which the zero padding turns into "45.05%".
        int _decimal = (int)(_progress * 10000.0f) - _integer * 100;

        m_ExpProgress.Set(_progress);
        m_updateStringBuilder.Clear();
        m_updateStringBuilder.Append(_integer);
        m_updateStringBuilder.Append(".");
        if (_decimal < 10)
        {
            m_updateStringBuilder.Append("0");
        }
        m_updateStringBuilder.Append(_decimal);
        m_updateStringBuilder.Append("%");
        UIManager.SetLabel(m_ExpLabel, m_updateStringBuilder.ToString());

        // The animation ends when the cache matches the live level and experience. The speed
        // resets to the floor, and a negative table Exp shows a full bar.
        if (this.m_OldLevel == _data.Level && this.m_OldExp == _data.CurExp)
        {
            m_IsMoving = false;
            this.m_RealSpeed = m_Speed;
            if (Garrevex.DataInstance<Garrevex.Tab_LevelExp>.Instance.GetDataById(10000 + _data.Level).Exp < 0)
            {
                m_ExpProgress.Set(1.0f);
                UIManager.SetLabel(m_ExpLabel, "100.0%");
            }

            m_ExpEffect.SetActive(false);
            m_ExpEffect.SetActive(true);
        }
    }

    /// <summary>
    /// Steps the YuanShen bar the same way UpdateExpBar steps the normal bar, but it writes no
    /// percentage label.
    /// </summary>
    private void UpdateYuanShenExpBar()
    {
        var _yuanShenData = GameManager.gameManager.PlayerDataPool.YuanShenData;
        // Uses the same per-frame advance as the normal bar, so both bars take about half a second
        // to catch up.
        m_YuanShenOldExp += (long)(m_RealSpeed * Time.deltaTime * 2.0f);
        if (this.m_YuanShenOldLevel >= _yuanShenData.YuanShenLevel)
        {
            this.m_YuanShenOldLevel = _yuanShenData.YuanShenLevel;

            if (this.m_YuanShenOldExp > _yuanShenData.YuanShenExp)
            {
                this.m_YuanShenOldExp = _yuanShenData.YuanShenExp;
            }
        }
        else if (m_YuanShenOldExp > m_YuanShenMaxExp)
        {
            this.m_YuanShenOldExp = 0;
            this.m_YuanShenOldLevel++;

            var _data = Garrevex.DataInstance<Garrevex.Tab_YuanShenBase>.Instance.GetDataById(m_YuanShenOldLevel);
            if(_data != null)
            {
                m_YuanShenMaxExp = _data.Exp;
            }
        }

        float _progress = (float)this.m_YuanShenOldExp / this.m_YuanShenMaxExp;
        if (_progress > 1.0f)
        {
            _progress = 1.0f;
        }
        else if (_progress < 0.0f)
        {
            _progress = 0.0f;
        }

        m_ExpProgress.Set(_progress);

        // When the cache reaches the live YuanShen values, the speed resets and the effect
        // restarts. A negative requirement shows a full bar.
        if (this.m_YuanShenOldLevel == _yuanShenData.YuanShenLevel && this.m_YuanShenOldExp == _yuanShenData.YuanShenExp)
        {
            m_IsMoving = false;
            this.m_RealSpeed = m_Speed;
            var _data = Garrevex.DataInstance<Garrevex.Tab_YuanShenBase>.Instance.GetDataById(m_YuanShenOldLevel);
            if(_data.Exp < 0)
            {
                m_ExpProgress.Set(1.0f);
            }
            

            m_YuanShenEffect.SetActive(false);
            m_YuanShenEffect.SetActive(true);
        }
    }
}
