/*
 * Animates one artifact model on its display stand. Init stores the table id and resets the motion
 * flags. The model arrives separately through ModelObj, and IsInited needs both a positive id and
 * a model. Update runs per frame: it sets the model's local height from a raised or resting base
 * plus a sine float while floating is on, and spins it about its up axis while it is idle. The Set
 * methods change those flags or write grey values into the model's materials, and StartActive and
 * SetUnLockMove combine them to show activation.
 */
using Garrevex;
using UnityEngine;

/// <summary>
/// One display stand of the off-screen artifact stage: holds the stand node and the model loaded
/// on it, floats the model while the artifact is activated, turns it slowly while it is not the
/// selected one, and greys it by the share of power still missing.
/// </summary>
public class ArtifactMoveControl
{
    //表格id
    public int m_DataId = -1;

    //展示台节点
    public GameObject ArtifactObj = null;

    //加载到展示台上的模型，由加载完成的回调设置
    public GameObject ModelObj { get; set; }

    /// <summary>
    /// Floating is allowed only while this is true. StartActive and SetUnLockMove set it, and
    /// nothing here clears it.
    /// </summary>
    public bool IsArtifactActivated = false;

    private int m_CurId = -1;
    public int CurId
    {
        get { return m_CurId; }
    }

    public bool IsInited
    {
        // An id of 0 or -1 counts as not initialised even when a model exists.
        get { return m_CurId > 0 && ModelObj != null; }
    }

    //上下浮动的幅度与速度
    public float FloatHeight = 0.1f;
    /// <summary>
    /// With FloatSpeed 2 the sine repeats every pi seconds (about 3.14 s), moving the model 0.1
    /// above and below its base height.
    /// </summary>
    public float FloatSpeed = 2f;
    //抬起的高度
    public float RaiseHeight = 0.3f;
    //自转速度(度每秒)
    public float RotateSpeed = 20f;

    private bool m_IsActiveMove = false;
    private bool m_IsRotate = true;
    private bool m_IsRaised = false;
    private bool m_IsGray = false;
    /// <summary>
    /// Kept so ChangeAnima can apply the same grey again.
    /// </summary>
    private float m_GrayValue = 0f;
    /// <summary>
    /// Reset to 0 whenever floating stops, so the next float starts at the base height.
    /// </summary>
    private float m_MoveTime = 0f;

    public void Init(int nId)
    {
        // The grey flags and IsArtifactActivated are not reset here.
        m_CurId = nId;
        m_IsActiveMove = false;
        m_IsRotate = true;
        m_IsRaised = false;
        m_MoveTime = 0f;
    }

    public void Update()
    {
        if (ModelObj == null)
        {
            return;
        }
        Transform trans = ModelObj.transform;
        Vector3 vPos = trans.localPosition;
        float fBaseY = m_IsRaised ? RaiseHeight : 0f;
        if (m_IsActiveMove)
        {
            m_MoveTime += Time.deltaTime;
            // Raised with m_MoveTime 0.785: sin(1.57) is about 1, so y = 0.3 + 0.1 = 0.4.
            vPos.y = fBaseY + Mathf.Sin(m_MoveTime * FloatSpeed) * FloatHeight;
        }
        else
        {
            vPos.y = fBaseY;
        }
        // Only y is overwritten, so the stand's x and z placement of the model is kept.
        trans.localPosition = vPos;

        if (m_IsRotate)
        {
            // At 20 degrees per second a full turn takes 18 seconds.
            trans.Rotate(Vector3.up, RotateSpeed * Time.deltaTime, Space.Self);
        }
    }

    //只有激活的神兵才会浮动
    public void SetActiveMove(bool bMove)
    {
        // IsArtifactActivated must already be true for bMove to take effect, which is why
        // StartActive sets it first.
        m_IsActiveMove = bMove && IsArtifactActivated;
        if (!m_IsActiveMove)
        {
            m_MoveTime = 0f;
        }
    }

    //true 抬起，false 放回展示台
    public void SetPosition(bool bRaise)
    {
        // The flag is stored even without a model, so Update uses the right base height once the
        // model is assigned.
        m_IsRaised = bRaise;
        if (ModelObj == null)
        {
            return;
        }
        Vector3 vPos = ModelObj.transform.localPosition;
        vPos.y = bRaise ? RaiseHeight : 0f;
        ModelObj.transform.localPosition = vPos;
    }

    //true 未选中时自转，false 选中时正对镜头
    public void SetModelState(bool bIdle)
    {
        m_IsRotate = bIdle;
        if (!bIdle && ModelObj != null)
        {
            // Resets the local rotation so the model faces the camera instead of staying at its
            // last spin angle.
            ModelObj.transform.localRotation = Quaternion.identity;
        }
    }

    //置灰，value 为还差的神力比例
    public void SetGray(bool bGray, float value = 0.0f)
    {
        m_IsGray = bGray;
        // Out-of-range values are clamped. For example 1.4 becomes 1 and -0.2 becomes 0.
        m_GrayValue = Mathf.Clamp01(value);
        if (ModelObj == null)
        {
            return;
        }
        Renderer[] renderers = ModelObj.GetComponentsInChildren<Renderer>(true);
        for (int i = 0; i < renderers.Length; i++)
        {
            // Reading Renderer.materials gives this renderer its own material instances, so the
            // grey values do not change shared materials.
            Material[] materials = renderers[i].materials;
            for (int j = 0; j < materials.Length; j++)
            {
                if (materials[j] == null)
                {
                    continue;
                }
                if (!bGray)
                {
                    // Clearing grey only zeroes GrayRange and leaves the previous GrayValue in the
                    // material.
                    materials[j].SetFloat(ShaderProp.GrayRange, 0.0f);
                }
                else
                {
                    materials[j].SetFloat(ShaderProp.GrayRange, 1.0f);
                    materials[j].SetFloat(ShaderProp.GrayValue, m_GrayValue);
                }
            }
        }
    }

    //激活时隐藏或显示模型的特效节点
    public void SetEffectDisappear(bool bDisappear)
    {
        if (ModelObj == null)
        {
            return;
        }
        ParticleSystem[] effects = ModelObj.GetComponentsInChildren<ParticleSystem>(true);
        for (int i = 0; i < effects.Length; i++)
        {
            // Only effects whose active state does not match the request are switched.
            if (effects[i].gameObject.activeSelf == bDisappear)
            {
                effects[i].gameObject.SetActive(!bDisappear);
            }
        }
    }

    //执行激活：取消置灰，抬起并开始浮动
    public void StartActive()
    {
        // Without an id and a model, activation is ignored entirely. SetUnLockMove has no such
        // guard.
        if (!IsInited)
        {
            return;
        }
        IsArtifactActivated = true;
        SetGray(false);
        SetPosition(true);
        SetActiveMove(true);
        PlayAnima();
    }

    //解锁后的运动
    public void SetUnLockMove()
    {
        IsArtifactActivated = true;
        SetGray(false);
        SetEffectDisappear(false);
        SetActiveMove(true);
    }

    //舞台重新显示时重播模型动画，并恢复置灰状态
    public void ChangeAnima()
    {
        PlayAnima();
        // Applies the stored grey again with the stored missing-power value.
        if (m_IsGray)
        {
            SetGray(true, m_GrayValue);
        }
    }

    private void PlayAnima()
    {
        if (ModelObj == null)
        {
            return;
        }
        Animator animator = ModelObj.GetComponentInChildren<Animator>();
        if (animator != null)
        {
            // Restarts the "Idle" state on layer 0 from its beginning on the first Animator found
            // under the model.
            animator.Play("Idle", 0, 0f);
        }
    }
}
