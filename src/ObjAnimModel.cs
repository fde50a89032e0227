/*
 * Drives a character's animation chain and its wing effects each frame. InitAnimation sets up the
 * effect and animation logic from the model table and a child named Model, and InitWing picks the
 * wing effects. ExeFixedUpdate then replays wing effects every 10 seconds. It starts the table's
 * next animation whenever the current clip ends and plays a shake after a long idle if PlayLeisure
 * is set. Disabling or destroying the component stops the wing and child FX effects.
 */
using Games.Animation_Modle;
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using System.Collections.Generic;
using UnityEngine;

public class ObjAnimModel : ComponentBase
{
    private int m_CharModelId = -1;
    protected Animation m_ObjAnimation;
    protected AnimationLogic m_AnimLogic;
    public EffectLogic m_EffectLogic;
    public Obj m_Obj;

    /// <summary>
    /// Starts at 9 so the first wing effect plays about one second after updates begin, since the
    /// threshold is 10; OnDisable restores 9.
    /// </summary>
    private float m_fWingCurrentDelay = 9;
    private int m_CurrentWingEffectId = -1;
    private int m_WingId = -1;
    private int m_StarCount = -1;

    private const int WingShowDelay = 10;
    protected int ExtraWingEffecId = -1;

    /// <summary>
    /// 无操作时的间隙时间
    /// </summary>
    private float m_IntervalTime = 15;

    public Animation ObjAnimation { get => m_ObjAnimation; }
    public AnimationLogic AnimLogic { get => m_AnimLogic; set => m_AnimLogic = value; }
    public int CharModelId { get => m_CharModelId; set => m_CharModelId = value; }
    public int WingId { get => m_WingId; }
    public int StarCount { get => m_StarCount; set => m_StarCount = value; }
    public bool PlayLeisure { get; set; }
    public float IntervalTime { get => m_IntervalTime; set => m_IntervalTime = value; }

    /// <summary>
    /// 是否需要执行update
    /// </summary>
    public bool NeedExcuteUpdate = true;

    private bool bHasWingExtreEffect = false;

    public override void OnDisable()
    {
        m_fWingCurrentDelay = 9.0f;
        StopWingEffect();
        StopEffect();
    }

    public override void OnDestroy()
    {
        // Unregisters from GameManager, then reuses OnDisable to stop the effects.
        GameManager.gameManager.RemoveComponentBase<ObjAnimModel>(this);
        OnDisable();
    }

    public void StopPreSound(int SoundID)
    {
        GameManager.gameManager.SoundManager.StopSoundEffect(SoundID);
    }

    //当角色创建的时候调用，用于初始化角色上的翅膀
    public void InitWing(int nWingId)
    {
        // The wing ID is stored even without a transmog row; in that case no wing effect is set
        // and updates skip the wing timer.
        m_WingId = nWingId;
        Tab_WingTransmog vTransmog = DataInstance<Tab_WingTransmog>.Instance.GetDataById(nWingId);
        if (vTransmog != null)
        {
            m_CurrentWingEffectId = vTransmog.EffectID;
            InitWingExtraEffect(vTransmog);
        }
    }
    //判断时装隔壁是否还有后续特效，以挂接的方式来进行
    private void InitWingExtraEffect(Tab_WingTransmog vWingTransmog)
    {
        bHasWingExtreEffect = vWingTransmog.HasExtraModel;

        if (!bHasWingExtreEffect)
            return;

        if (vWingTransmog.HasExtraModel)
        {
            ExtraWingEffecId = vWingTransmog.ExtraWingEffectId;
        }
    }
    //停止播放翅膀特效，且未来修改进程的时候应该调用此函数
    public void StopWingEffect()
    {
        if (m_EffectLogic == null) return;

        if (m_CurrentWingEffectId != -1)
        {
            m_EffectLogic.StopEffect(m_CurrentWingEffectId, true);
        }

        if (bHasWingExtreEffect == true)
        {
            m_EffectLogic.StopEffect(ExtraWingEffecId, true);
        }
    }
    //用于播放翅膀的特效,从Update中调用
    private void UpdateWingEffect()
    {

        // Example: from 9, a frame with 1.0 s elapsed reaches 10, plays the effect and restarts at
        // 0, so later plays come every 10 s.
        m_fWingCurrentDelay += Time.deltaTime;

        if (m_fWingCurrentDelay >= WingShowDelay)
        {
            PlayWingEffect();
            m_fWingCurrentDelay = 0f;
        }
    }
    /// <summary>
    /// 重置翅膀的当前间隔时间
    /// </summary>
    public void ResetWingCurrentDelay()
    {
        m_fWingCurrentDelay = 0;
    }
    /// <summary>
    /// 是否包含绑定点
    /// </summary>
    /// <param name="strPoint"></param>
    /// <returns></returns>
    public bool IsHaveBindPoint(string strPoint)
    {
        return m_EffectLogic != null && m_EffectLogic.IsHaveBindPoint(strPoint);
    }
    //判断当前删除缓慢播放翅膀特效的api
    public void PlayWingEffect()
    {
        // Needs the WingPoint bind point; the main effect is stopped and replayed so it restarts,
        // and the extra effect is played on top.
        if (!IsHaveBindPoint("WingPoint"))
        {
            return;
        }
        if (m_CurrentWingEffectId != -1)
        {

            StopWingEffect();
            m_EffectLogic.PlayEffect(m_CurrentWingEffectId);
        }

        if (bHasWingExtreEffect == true)
        {
            m_EffectLogic.PlayEffect(ExtraWingEffecId);
        }
    }

    public void InitAnimation(int nCharModelId, Obj obj = null)
    {
        m_Obj = obj;
        //根据character模板建立动作树
        m_EffectLogic = ComponentFactory.Inst.GetComponent<EffectLogic>(this.gameObject);
        m_CharModelId = nCharModelId;

        // Reuses an existing AnimationLogic or creates one, and stops if none is available.
        if (m_AnimLogic == null)
        {
            m_AnimLogic = ComponentFactory.Inst.CheckAndCreateComponent<AnimationLogic>(this.gameObject);
        }

        if (m_AnimLogic == null)
        {
            return;
        }

        Tab_CharModel vCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(nCharModelId);
        if (vCharModel != null)
        {
            m_AnimLogic.AnimResFilePath = vCharModel.AnimPath;
        }
        AnimLogic.CharModelId = nCharModelId;

        //根据路径建立动画
        Transform tf = gameObject.transform.Find("Model");
        // Without an Animation on the Model child the state machine is not set up and only a debug
        // message is logged.
        if (tf)
        {
            m_ObjAnimation = tf.gameObject.GetComponent<Animation>();
        }

        if (m_ObjAnimation)
        {
            m_AnimLogic.InitState(m_ObjAnimation.gameObject, null, false);
        }
        else
        {
            LogModule.DebugLog("The Mount doesn't have animations. Moving her might look weird.");
        }
    }
    private void StopEffect()
    {
        if (this.gameObject != null && this.gameObject.transform != null)
        {
            // Stops every FXController under this object.
            List<FXController> components = ComponentFactory.Inst.GetComponentsInChildren<FXController>(this.gameObject);

            for (int i = 0; i < components.Count; i++)
            {
                components[i].Stop();
            }
        }
    }

    public override void Update()
    {
        if (!NeedExcuteUpdate)
            return;

        ExeFixedUpdate();
        // The effect logic is ticked here only when InitAnimation received no Obj.
        if (m_EffectLogic != null && m_Obj == null)
        {
            m_EffectLogic.MyUpdate();
        }
    }
    public void ExeFixedUpdate()
    {
        if (!NeedExcuteUpdate)
            return;

        if (m_CurrentWingEffectId != -1)
        {
            UpdateWingEffect();
        }
        //所有角色没有动画播放的时候进入动画树状态机
        if (m_AnimLogic != null && m_AnimLogic.Animation != null)
        {
            if (!m_AnimLogic.Animation.isPlaying)
            {
                // Once the clip has finished and no loads are pending, plays the table's
                // NextAnimId. Negative values become 0, except -2, which is passed on unchanged;
                // e.g. -1 gives 0, -2 gives -2 and 7 gives 7.
                if (m_AnimLogic.LoadingCount <= 0)
                {
                    Tab_Animation tabAnimation = DataInstance<Tab_Animation>.Instance.GetDataById(m_AnimLogic.CurAnimId);
                    if (tabAnimation != null)
                    {
                        int nTempID = tabAnimation.NextAnimId;

                        if (nTempID < 0 && nTempID != -2)
                        {
                            nTempID = 0;
                        }
                        m_AnimLogic.Play(nTempID);
                    }
                }
            }

            if(PlayLeisure)
            {
                // With PlayLeisure, time spent on IDLE accumulates; past IntervalTime (15 s by
                // default) it resets and SHAKE plays. AnimaTime is not reset when leaving IDLE, so
                // separate idle spells add up.
                if (AnimLogic.CurAnimId == (int)CharacterDefine.CharacterAnimId.IDLE)
                {
                    AnimaTime += Time.deltaTime;
                    if(AnimaTime > IntervalTime)
                    {
                        AnimaTime = 0f;
                        m_AnimLogic.Play((int)CharacterDefine.CharacterAnimId.SHAKE);
                    }
                }
            }
        }
    }

    private float AnimaTime = 0.0f;
}
