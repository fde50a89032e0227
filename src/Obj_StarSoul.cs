using System;
using System.Collections.Generic;
using Games;
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;
using UnityEngine.AI;

// Token: 0x020009B1 RID: 2481
public class Obj_StarSoul : ComponentBase
{
	// Token: 0x1700175F RID: 5983
	// (get) Token: 0x06005CB6 RID: 23734 RVA: 0x002DA359 File Offset: 0x002D8559
	private float MoveSpeed
	{
		get
		{
			// The soul moves at the owner's own move speed, so it keeps pace with the owner.
			return this.m_ObjChar.BaseAttr.MoveSpeed;
		}
	}

	// Token: 0x17001761 RID: 5985
	// (get) Token: 0x06005CB9 RID: 23737 RVA: 0x002DA38C File Offset: 0x002D858C
	public Transform ObjTrans
	{
		get
		{
			if (this.m_ObjTrans == null)
			{
				this.m_ObjTrans = base.transform;
			}
			return this.m_ObjTrans;
		}
	}

	// Token: 0x06005CBA RID: 23738 RVA: 0x002DA2C8 File Offset: 0x002D84C8
	public override void Awake()
	{
		this.StopDistance = 4f;
		this.MoveDistance = 2f;
		this.AttackDistance = 7f;
		this.PatrolDistance = 3f;
		this.m_PassedTime = 0f;
		this.m_Interval = 5f;
		this.m_PaoPaoDuration = 0f;
		this.m_ShowPaoPaoTime = -1f;
		this.m_PaoPoaRate = 0f;
		this.m_State = Obj_StarSoul.State.Idle;
		this.m_MoveState = Obj_StarSoul.MoveState.Follow;
		this.MoveTargetPos = Vector3.zero;
		this.IsDisappear = false;
		this.m_SkillNameQueue = new Queue<string>();
		this.m_SkillNameTime = -1f;
		this.m_ObjTrans = base.transform;
		this.m_PaoPoaRate = DataInstance<Tab_ClientConfig>.Instance.GetDataById(23).Param;
		this.m_PaoPaoDuration = DataInstance<Tab_ClientConfig>.Instance.GetDataById(24).Param;
		// The first spoken line waits one full configured duration from spawn.
		this.m_ShowPaoPaoTime = Time.time + this.m_PaoPaoDuration;
		// Awake registers the event itself, paired with the unregister in OnDisable.
		this.OnEnable();
	}

	// Token: 0x06005CBB RID: 23739 RVA: 0x002DA376 File Offset: 0x002D8576
	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_BigSkillShowTime, new Action<bool>(this.SetHeadInfoState));
	}

	// Token: 0x06005DF7 RID: 24055 RVA: 0x002DF20B File Offset: 0x002DD40B
	public void SetParent(Obj_Character obj)
	{
		this.m_ObjChar = obj;
	}

	// Token: 0x06005DF9 RID: 24057 RVA: 0x002DF260 File Offset: 0x002DD460
	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent<bool>(EEventType.Event_BigSkillShowTime, new Action<bool>(this.SetHeadInfoState));
	}

	// Token: 0x06005DFA RID: 24058 RVA: 0x002DF274 File Offset: 0x002DD474
	public override void OnDestroy()
	{
		// Unregistering here too covers destruction without a prior disable.
		this.OnDisable();
		if (this.gameObject)
		{
			UnityEngine.Object.Destroy(this.gameObject);
		}
		this.StarSoulModel = null;
		this.m_ObjChar = null;
		this.m_CharSoul = null;
		this.m_Target = null;
		this.m_MeshAgent = null;
		this.AnimLogic = null;
		this.EffectLogic = null;
		ComponentFactory.Inst.RemoveComponent(this.HeadInfo);
		this.HeadInfo = null;
		this.m_SkillNameQueue = null;
	}

	// Token: 0x06005DFB RID: 24059 RVA: 0x002DF2F4 File Offset: 0x002DD4F4
	public void Init(GameObject go, Tab_CharSoul data, bool bHide)
	{
		if (data == null)
		{
			return;
		}
		this.m_ObjTrans = base.transform;
		this.m_CharSoul = data;
		Tab_CharModel dataById = DataInstance<Tab_CharModel>.Instance.GetDataById(data.CharModelId);
		if (dataById == null)
		{
			return;
		}
		if (this.EffectLogic == null)
		{
			this.EffectLogic = base.CheckAndAddComp<EffectLogic>(this.gameObject, true, null);
		}
		this.EffectLogic.InitEffect(this.gameObject, data.CharModelId);
		if (this.AnimLogic == null)
		{
			this.AnimLogic = base.CheckAndAddComp<Games.Animation_Modle.AnimationLogic>(this.gameObject, true, null);
		}
		this.AnimLogic.AnimResFilePath = dataById.AnimPath;
		this.AnimLogic.CharModelId = data.CharModelId;
		this.AnimLogic.InitState(this.StarSoulModel, null, false);
		this.AnimLogic.AnimationFinished = new Games.Animation_Modle.AnimationLogic.AnimationFinishedCallBack(this.OnAnimationEnd);
		// The soul is placed behind its owner before the nav agent is created, so the agent starts
		// on the sampled nav mesh point.
		this.ObjTrans.position = this.GetPosition(this.GetStopPosition());
		if (this.m_ObjChar.gameObject != null)
		{
			this.ObjTrans.forward = this.m_ObjChar.ObjTransform.forward;
		}
		if (this.m_MeshAgent == null)
		{
			this.m_MeshAgent = this.gameObject.GetComponent<NavMeshAgent>();
			if (this.m_MeshAgent == null)
			{
				this.m_MeshAgent = this.gameObject.AddComponent<NavMeshAgent>();
			}
		}
		if (null != this.m_MeshAgent)
		{
			this.m_MeshAgent.enabled = true;
			// Speed is zeroed here and then set from the owner by ResetMoveSpeed after SetState,
			// so the agent never moves on a leftover speed during setup.
			this.m_MeshAgent.speed = 0f;
			this.m_MeshAgent.radius = 0f;
			// Dividing by the x scale keeps the agent's world height near 2 units whatever the
			// model scale; for example, a scale of 0.5 gives a local height of 4.
			this.m_MeshAgent.height = 2f / this.gameObject.transform.localScale.x;
			this.m_MeshAgent.angularSpeed = 10000f;
			this.m_MeshAgent.acceleration = 10000f;
			this.m_MeshAgent.angularSpeed = 30000f;
			this.m_MeshAgent.autoRepath = false;
			this.m_MeshAgent.autoBraking = true;
		}
		this.SetState(Obj_StarSoul.State.Idle);
		this.ResetMoveSpeed();
		this.m_Target = null;
		// The first Init loads the board asynchronously; later Inits only refresh the existing
		// one.
		if (this.HeadInfo == null)
		{
			this.InitNameBoard();
			return;
		}
		this.ResetNameBoard();
	}

	// Token: 0x06005DFE RID: 24062 RVA: 0x002DF590 File Offset: 0x002DD790
	public void SetModelActive(bool bActive)
	{
		if (bActive)
		{
			this.AppearModel();
			return;
		}
		this.DisappearModel();
	}

	// Token: 0x06005DFF RID: 24063 RVA: 0x002DF5A7 File Offset: 0x002DD7A7
	public void SetEffectActive(bool bActive)
	{
		if (this.EffectLogic != null)
		{
			this.EffectLogic.IsShowEffect = bActive;
		}
	}

	// Token: 0x06005E20 RID: 24096 RVA: 0x002DFC8E File Offset: 0x002DDE8E
	public void ResetMoveSpeed()
	{
		if (this.m_MeshAgent != null)
		{
			this.m_MeshAgent.speed = this.MoveSpeed;
		}
	}

	// Token: 0x06005E21 RID: 24097 RVA: 0x002DFCB0 File Offset: 0x002DDEB0
	public void AppearModel()
	{
		this.IsDisappear = false;
		if (this.StarSoulModel != null)
		{
			if (!this.StarSoulModel.activeSelf)
			{
				this.StarSoulModel.SetActive(true);
			}
			// The effect is stopped first so it restarts from the beginning each time the model
			// reappears.
			this.EffectLogic.StopEffect(302, true, false);
			this.EffectLogic.PlayEffect(302, null, null, null);
		}
	}

	// Token: 0x06005E22 RID: 24098 RVA: 0x002DFD07 File Offset: 0x002DDF07
	public void DisappearModel()
	{
		this.IsDisappear = true;
		if (this.StarSoulModel != null)
		{
			if (this.StarSoulModel.activeSelf)
			{
				this.StarSoulModel.SetActive(false);
			}
			this.EffectLogic.StopEffect(302, true, false);
		}
	}

	// Token: 0x06005E26 RID: 24102 RVA: 0x002DFD58 File Offset: 0x002DDF58
	public override void Update()
	{
		// Nothing runs until SetParent has supplied a live owner and Init has created the nav
		// agent.
		if (this.m_ObjChar == null || this.m_ObjChar.gameObject == null)
		{
			return;
		}
		if (this.ObjTrans == null || this.m_MeshAgent == null)
		{
			return;
		}
		this.UpdateState();
		this.UpdateMove();
		if (this.AnimLogic != null)
		{
			this.AnimLogic.AnimationUpdate();
		}
		if (this.EffectLogic != null)
		{
			this.EffectLogic.MyUpdate();
		}
		// This runs after the state and move updates, so a long-distance snap wins over any move
		// chosen earlier in the same frame.
		this.FixedUpdateMove();
		this.UpdateNpcPaoPao();
		this.UpdateDamageBoard();
	}

	// Token: 0x06005E27 RID: 24103 RVA: 0x002DFDEB File Offset: 0x002DDFEB
	public void LateUpdate()
	{
		if (this.HeadInfo != null && this.HeadInfo.m_BillBoard != null)
		{
			this.HeadInfo.m_BillBoard.RunUpdate();
		}
	}

	// Token: 0x06005E36 RID: 24118 RVA: 0x002E0094 File Offset: 0x002DE294
	public void PlayAttack(int nTargetId)
	{
		if (nTargetId < 0)
		{
			return;
		}
		Obj_Character obj_Character = Singleton<ObjManager>.Instance.FindObjCharacterInScene(nTargetId);
		this.m_Target = obj_Character;
		if (this.m_Target == null)
		{
			return;
		}
		this.ObjTrans.forward = this.GetDirection(this.ObjTrans.position, this.m_Target.ObjTransform.position);
		this.SetState(Obj_StarSoul.State.Attack);
	}

	// Token: 0x06005E93 RID: 24211 RVA: 0x002E2F78 File Offset: 0x002E1178
	private void OnAnimationEnd(int nId)
	{
		switch (this.m_State)
		{
		case Obj_StarSoul.State.Idle:
		case Obj_StarSoul.State.Follow:
		case Obj_StarSoul.State.XiuXian:
		case Obj_StarSoul.State.Patrol:
			this.SetState(Obj_StarSoul.State.Idle);
			return;
		case Obj_StarSoul.State.Attack:
			// When the attack animation ends, the soul starts moving toward the target; the attack
			// itself never moves it.
			this.SetMoveState(Obj_StarSoul.MoveState.Attack);
			return;
		default:
			return;
		}
	}

	// Token: 0x06005E96 RID: 24214 RVA: 0x002E2FE0 File Offset: 0x002E11E0
	private void SetState(Obj_StarSoul.State state)
	{
		if (this.m_ObjChar == null)
		{
			return;
		}
		this.m_State = state;
		switch (this.m_State)
		{
		case Obj_StarSoul.State.Idle:
			this.StartIdle();
			return;
		case Obj_StarSoul.State.Follow:
			this.StartFollow();
			return;
		case Obj_StarSoul.State.XiuXian:
			this.StartXiuXian();
			return;
		case Obj_StarSoul.State.Attack:
			this.StartAttack();
			return;
		case Obj_StarSoul.State.Patrol:
			this.StartPatrol();
			return;
		default:
			return;
		}
	}

	// Token: 0x06005E97 RID: 24215 RVA: 0x002E3066 File Offset: 0x002E1266
	private void StartIdle()
	{
		this.m_PassedTime = Time.time;
		this.SetMoveState(Obj_StarSoul.MoveState.None);
		this.SetAnimaState(Obj_StarSoul.AnimaState.Idle);
	}

	private void StartFollow()
	{
		this.SetMoveState(Obj_StarSoul.MoveState.Follow);
	}

	private void StartXiuXian()
	{
		this.SetAnimaState(Obj_StarSoul.AnimaState.XiuXian);
		this.SetMoveState(Obj_StarSoul.MoveState.None);
	}

	private void StartAttack()
	{
		this.SetAnimaState(Obj_StarSoul.AnimaState.Attack);
		this.SetMoveState(Obj_StarSoul.MoveState.None);
	}

	private void StartPatrol()
	{
		this.SetMoveState(Obj_StarSoul.MoveState.Patrol);
	}

	// Token: 0x06005E9D RID: 24221 RVA: 0x002E31CD File Offset: 0x002E13CD
	private void SetMoveState(Obj_StarSoul.MoveState state)
	{
		this.m_MoveState = state;
		float stopDis = 0f;
		switch (state)
		{
		case Obj_StarSoul.MoveState.Follow:
			if (this.m_ObjChar != null && this.m_ObjChar.gameObject != null)
			{
				// The follow point is one unit to the owner's right, sampled onto the nav mesh.
				this.MoveTargetPos = this.GetPosition(this.m_ObjChar.ObjTransform.position + this.m_ObjChar.ObjTransform.right);
			}
			break;
		case Obj_StarSoul.MoveState.ReadyStop:
			this.MoveTargetPos = this.GetPosition(this.GetStopPosition());
			break;
		case Obj_StarSoul.MoveState.Patrol:
			if (this.m_ObjChar != null && this.m_ObjChar.gameObject != null)
			{
				// The two-argument GetPosition only adds the vectors; unlike the one-argument
				// overload, it does not sample the nav mesh.
				this.MoveTargetPos = this.GetPosition(this.m_ObjChar.ObjTransform.position, this.GetOffset(this.PatrolDistance, this.m_ObjChar.ObjTransform.forward));
			}
			break;
		case Obj_StarSoul.MoveState.Attack:
			// This distance is measured to the target's current position. If the soul is already
			// within AttackDistance of it, or the target
			// is missing or dead, it drops back to Idle instead of moving.
			if (this.m_Target == null || this.m_Target.IsDie() || Vector3.Distance(this.ObjTrans.position, this.m_Target.ObjTransform.position) < 0.01f + this.AttackDistance)
			{
				this.SetState(Obj_StarSoul.State.Idle);
				return;
			}
			this.MoveTargetPos = this.m_Target.ObjTransform.position;
			stopDis = this.AttackDistance;
			break;
		}
		if (this.m_MeshAgent != null)
		{
			// Setting a destination while off the nav mesh is not allowed, so the agent is
			// re-enabled and the soul is snapped to a sampled point first.
			if (!this.m_MeshAgent.isOnNavMesh)
			{
				this.m_MeshAgent.enabled = true;
				this.ObjTrans.position = this.GetPosition(this.ObjTrans.position);
			}
			this.m_MeshAgent.destination = this.MoveTargetPos;
			this.m_MeshAgent.stoppingDistance = stopDis;
			this.m_MeshAgent.isStopped = false;
			// Every path sets a destination. The None state then stops the agent straight after,
			// so an idle soul keeps its last destination without walking to it.
			if (this.m_MoveState != Obj_StarSoul.MoveState.None)
			{
				this.SetAnimaState(Obj_StarSoul.AnimaState.Move);
				return;
			}
			this.m_MeshAgent.isStopped = true;
		}
	}

	// Token: 0x06005E9F RID: 24223 RVA: 0x002E342A File Offset: 0x002E162A
	private void UpdateState()
	{
		switch (this.m_State)
		{
		default:
			return;
		case Obj_StarSoul.State.Idle:
			this.UpdateIdle();
			return;
		case Obj_StarSoul.State.Follow:
			break;
		case Obj_StarSoul.State.XiuXian:
			this.UpdateXiuXian();
			return;
		case Obj_StarSoul.State.Attack:
			this.UpdateAttack();
			return;
		case Obj_StarSoul.State.Patrol:
			this.UpdatePatrol();
			return;
		}
	}

	// Token: 0x06005EA0 RID: 24224 RVA: 0x002E3464 File Offset: 0x002E1664
	private void UpdateIdle()
	{
		// Idle lasts m_Interval seconds; each expiry rerolls it in [5, 10).
		if (Time.time - this.m_PassedTime > this.m_Interval)
		{
			this.m_Interval = UnityEngine.Random.Range(5f, 10f);
			// The integer Range excludes its upper bound, so it yields 0 or 1: an even chance of
			// XiuXian or Patrol.
			bool flag = RandomHelper.Instance.Range(0, 2) > 0;
			this.SetState(flag ? Obj_StarSoul.State.XiuXian : Obj_StarSoul.State.Patrol);
			return;
		}
		if (this.GetVector3sqrMagnitude(this.m_ObjChar.ObjTransform.position, this.ObjTrans.position) > this.StopDistance * this.StopDistance)
		{
			this.SetState(Obj_StarSoul.State.Follow);
		}
	}

	// Token: 0x06005EA1 RID: 24225 RVA: 0x002E34F5 File Offset: 0x002E16F5
	private void UpdateXiuXian()
	{
		if (this.GetVector3sqrMagnitude(this.m_ObjChar.ObjTransform.position, this.ObjTrans.position) > this.StopDistance * this.StopDistance)
		{
			this.SetState(Obj_StarSoul.State.Follow);
		}
	}

	// Token: 0x06005EAA RID: 24234 RVA: 0x002E358E File Offset: 0x002E178E
	private void UpdatePatrol()
	{
		if (this.GetVector3sqrMagnitude(this.m_ObjChar.ObjTransform.position, this.ObjTrans.position) > this.StopDistance * this.StopDistance)
		{
			this.SetState(Obj_StarSoul.State.Follow);
		}
	}

	// Token: 0x06005EAB RID: 24235 RVA: 0x002E35C7 File Offset: 0x002E17C7
	private void UpdateAttack()
	{
		if (this.m_Target == null)
		{
			this.SetState(Obj_StarSoul.State.Idle);
		}
	}

	// Token: 0x06005EAC RID: 24236 RVA: 0x002E35E0 File Offset: 0x002E17E0
	private void UpdateMove()
	{
		if (this.m_MoveState == Obj_StarSoul.MoveState.None)
		{
			return;
		}
		if (this.m_MeshAgent == null)
		{
			return;
		}
		// Arrival counts as within stoppingDistance plus 0.01. For Attack that is 7.01 units from
		// the target's position.
		if (Vector3.Distance(this.ObjTrans.position, this.m_MeshAgent.destination) < 0.01f + this.m_MeshAgent.stoppingDistance)
		{
			this.SetState(Obj_StarSoul.State.Idle);
		}
	}

	// Token: 0x06005EAD RID: 24237 RVA: 0x002E3640 File Offset: 0x002E1840
	private void FixedUpdateMove()
	{
		if (this.m_CharSoul == null)
		{
			return;
		}
		if (this.m_ObjChar.gameObject == null)
		{
			return;
		}
		float vector3sqrMagnitude = this.GetVector3sqrMagnitude(this.m_ObjChar.ObjTransform.position, this.ObjTrans.position);
		// With the metric above, 100 means the soul is more than 10 units from the owner on x or
		// z. It is then snapped back instead of walking.
		if (vector3sqrMagnitude > 100f)
		{
			this.ResetPosition();
			return;
		}
		if (this.m_State != Obj_StarSoul.State.Follow)
		{
			return;
		}
		// ReadyStop holds its destination until the owner leaves the StopDistance square again, so
		// the soul does not re-path every frame while settling.
		if (this.m_MoveState == Obj_StarSoul.MoveState.ReadyStop)
		{
			if (vector3sqrMagnitude > this.StopDistance * this.StopDistance)
			{
				this.SetMoveState(Obj_StarSoul.MoveState.Follow);
			}
			return;
		}
		if (this.m_MoveState != Obj_StarSoul.MoveState.Follow)
		{
			return;
		}
		if (vector3sqrMagnitude < this.StopDistance * this.StopDistance)
		{
			this.SetMoveState(Obj_StarSoul.MoveState.ReadyStop);
			return;
		}
		// Re-issuing Follow every frame refreshes the destination as the owner moves.
		this.SetMoveState(Obj_StarSoul.MoveState.Follow);
	}

	// Token: 0x06005EAE RID: 24238 RVA: 0x002E36FC File Offset: 0x002E18FC
	private void SetAnimaState(Obj_StarSoul.AnimaState state)
	{
		if (this.AnimLogic == null)
		{
			return;
		}
		switch (state)
		{
		case Obj_StarSoul.AnimaState.Idle:
			this.AnimLogic.Play(2);
			return;
		case Obj_StarSoul.AnimaState.Move:
			this.AnimLogic.Play(3);
			return;
		case Obj_StarSoul.AnimaState.Attack:
			this.AnimLogic.Play(this.m_CharSoul.AttackAnimaId);
			return;
		case Obj_StarSoul.AnimaState.XiuXian:
			this.AnimLogic.Play(4);
			return;
		default:
			return;
		}
	}

	// Token: 0x06005EAF RID: 24239 RVA: 0x002E3780 File Offset: 0x002E1980
	private void ResetPosition()
	{
		if (this.m_MeshAgent != null)
		{
			// The agent is disabled while the transform is moved so it does not pull the soul back
			// to its old nav mesh position. It is re-enabled before the state reset, which needs a
			// live agent.
			this.m_MeshAgent.isStopped = true;
			this.m_MeshAgent.enabled = false;
			this.ObjTrans.position = this.GetPosition(this.GetStopPosition());
			if (this.m_ObjChar.ObjTransform != null)
			{
				this.ObjTrans.forward = this.m_ObjChar.ObjTransform.forward;
			}
			this.m_MeshAgent.enabled = true;
			this.SetState(Obj_StarSoul.State.Idle);
		}
	}

	// Token: 0x06005EB0 RID: 24240 RVA: 0x002E380C File Offset: 0x002E1A0C
	private Vector3 GetPosition(Vector3 pos)
	{
		return GameManager.gameManager.ActiveScene.GetNavSamplePosition(pos);
	}

	// Token: 0x06005EB1 RID: 24241 RVA: 0x002E3834 File Offset: 0x002E1A34
	private Vector3 GetPosition(Vector3 v1, Vector3 v2)
	{
		Vector3 result = Vector3.zero;
		result.Set(v1.x + v2.x, v1.y + v2.y, v1.z + v2.z);
		return result;
	}

	// Token: 0x06005EB2 RID: 24242 RVA: 0x002E3880 File Offset: 0x002E1A80
	private float GetVector3sqrMagnitude(Vector3 from, Vector3 to)
	{
		// This is not a true squared distance. It takes the larger of the x and z gaps, ignoring
		// height, and squares it. For example, dx = 3 and dz = -5 give 25. Against StopDistance² =
		// 16, the "near" zone is a 8×8 square around the owner, not a circle.
		float num = Mathf.Max(Mathf.Abs(from.x - to.x), Mathf.Abs(from.z - to.z));
		return num * num;
	}

	// Token: 0x06005EB3 RID: 24243 RVA: 0x002E38B4 File Offset: 0x002E1AB4
	private Vector3 GetDirection(Vector3 from, Vector3 to)
	{
		from.y = 0f;
		to.y = 0f;
		return (to - from).normalized;
	}

	// Token: 0x06005EB4 RID: 24244 RVA: 0x002E38F0 File Offset: 0x002E1AF0
	private Vector3 GetOffset(float dis, Vector3 forward)
	{
		// The length is random in [PatrolDistance, StopDistance), so 3 to 4 units by default. The
		// yaw is spherically interpolated between 90° and 270°; these are 180° apart, so the
		// midpoint is 180°. The offset therefore lands on the owner's right, rear or left
		// half-circle, never in front.
		float d = UnityEngine.Random.Range(dis, this.StopDistance);
		return Quaternion.Slerp(Quaternion.Euler(0f, 90f, 0f), Quaternion.Euler(0f, 270f, 0f), UnityEngine.Random.Range(0f, 1f)) * forward * d;
	}

	// Token: 0x06005EB5 RID: 24245 RVA: 0x002E3960 File Offset: 0x002E1B60
	private Vector3 GetStopPosition()
	{
		// The point is 2 to 4 units behind the owner, plus one unit along the soul's own right
		// vector (not the owner's).
		float num = UnityEngine.Random.Range(this.MoveDistance, this.StopDistance);
		if (this.m_ObjChar == null)
		{
			return this.ObjTrans.position + this.ObjTrans.forward * num + this.ObjTrans.right;
		}
		// If the owner object is gone, the soul stays where it is.
		if (this.m_ObjChar.gameObject == null)
		{
			return base.transform.position;
		}
		return this.m_ObjChar.ObjTransform.position + -this.m_ObjChar.ObjTransform.forward * num + this.ObjTrans.right;
	}

	// Token: 0x06005ECC RID: 24268 RVA: 0x002E4202 File Offset: 0x002E2402
	public void ShowDamageBoard(string strValue)
	{
		if (this.m_CharSoul == null)
		{
			return;
		}
		if (string.IsNullOrEmpty(strValue))
		{
			return;
		}
		this.m_SkillNameQueue.Enqueue(strValue);
	}

	// Token: 0x06005ECD RID: 24269 RVA: 0x002E4228 File Offset: 0x002E2428
	private void UpdateDamageBoard()
	{
		if (this.m_SkillNameTime > Time.time)
		{
			return;
		}
		if (this.m_SkillNameQueue.Count <= 0)
		{
			return;
		}
		string text = this.m_SkillNameQueue.Dequeue();
		Vector3 position = this.ObjTrans.position;
		Tab_CharModel dataById = DataInstance<Tab_CharModel>.Instance.GetDataById(this.m_CharSoul.CharModelId);
		if (dataById != null)
		{
			// The popup is raised by the model's DamageInfoHeight; without a model row it appears
			// at the soul's feet.
			position.y += dataById.DamageInfoHeight;
		}
		GameManager.gameManager.ActiveScene.DamageBoardManager.ShowDamageBoard(13, text, position, true);
		// Queued skill names are shown at least 0.5 s apart so popups do not overlap.
		this.m_SkillNameTime = Time.time + 0.5f;
	}

	// Token: 0x06005ECE RID: 24270 RVA: 0x002E42C2 File Offset: 0x002E24C2
	public void UpdateNpcPaoPao()
	{
		if (this.m_ShowPaoPaoTime > Time.time)
		{
			return;
		}
		this.ShowPaoPao();
	}

	// Token: 0x06005ECF RID: 24271 RVA: 0x002E42D8 File Offset: 0x002E24D8
	public void ShowPaoPao()
	{
		if (this.m_ObjChar.ObjType != GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER)
		{
			return;
		}
		// The next check time is set before the visibility and rate tests, so a failed roll or a
		// hidden model still waits a full period. The wait is random within the configured
		// duration ±3 s.
		this.m_ShowPaoPaoTime = UnityEngine.Random.Range(this.m_PaoPaoDuration - 3f, this.m_PaoPaoDuration + 3f) + Time.time;
		if (this.IsDisappear)
		{
			return;
		}
		// The integer Range excludes its upper bound, giving 0 to 98. m_PaoPoaRate acts as a
		// percentage threshold; a rate of 30 passes about 30 rolls in 99.
		if (RandomHelper.Instance.Range(0, 99) >= this.m_PaoPoaRate)
		{
			return;
		}
		int curSceneClassId = GameManager.gameManager.PlayerDataPool.CurSceneClassId;
		int level = GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level;
		List<Tab_StarSoulPaoPao> listData = DataInstance<Tab_StarSoulPaoPao>.Instance.ListData;
		List<Tab_StarSoulPaoPao> list = MyListPool<Tab_StarSoulPaoPao>.Get();
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].SceneID == curSceneClassId)
			{
				list.Add(listData[i]);
			}
		}
		// When no row matches the current scene, rows with a negative SceneID act as a fallback
		// for any scene.
		if (list.Count <= 0)
		{
			for (int j = 0; j < listData.Count; j++)
			{
				if (listData[j].SceneID < 0)
				{
					list.Add(listData[j]);
				}
			}
		}
		List<Tab_StarSoulPaoPao> list2 = MyListPool<Tab_StarSoulPaoPao>.Get();
		for (int k = 0; k < list.Count; k++)
		{
			Tab_StarSoulPaoPao tab_StarSoulPaoPao = list[k];
			// Both level bounds are inclusive.
			if (level >= tab_StarSoulPaoPao.LvlMin && level <= tab_StarSoulPaoPao.LvlMax)
			{
				list2.Add(tab_StarSoulPaoPao);
			}
		}
		// Both pooled lists go back to the pool on every exit path; keep that when adding returns.
		MyListPool<Tab_StarSoulPaoPao>.Recycle(list);
		if (list2.Count <= 0)
		{
			MyListPool<Tab_StarSoulPaoPao>.Recycle(list2);
			return;
		}
		int index = RandomHelper.Instance.Range(0, list2.Count);
		if (index < 0 || index >= list2.Count)
		{
			MyListPool<Tab_StarSoulPaoPao>.Recycle(list2);
			return;
		}
		this.ShowPaoPao(list2[index].Text, 3f);
		MyListPool<Tab_StarSoulPaoPao>.Recycle(list2);
	}

	// Token: 0x06005ED0 RID: 24272 RVA: 0x002E449C File Offset: 0x002E269C
	public void ShowPaoPao(string strText, float fLifeTime = 3f)
	{
		// The line is only sent when the PaoPaoRoot under that UI anchor is active. The height is
		// the configured PaoPao height plus 0.2.
		NewMianUIControlLogic.Instance.GetObjByAnchor(EMainUIAchorType.Type_Center, 339, delegate(GameObject vObj)
		{
			if (vObj.transform.Find("PaoPaoRoot").gameObject.activeSelf)
			{
				CEventManager.Instance.FireEvent<string, float, int, GameObject, float>(EEventType.Event_ShowStoryPaoPao, strText, fLifeTime, this.m_ObjChar.ServerID, this.gameObject, this.m_CharSoul.PaoPaoHeight + 0.2f, null);
			}
		});
	}

	// Token: 0x06005ED1 RID: 24273 RVA: 0x002E44EC File Offset: 0x002E26EC
	protected void InitNameBoard()
	{
		ResourceManager.LoadHeadInfoPrefab(333, this.gameObject, "StarSoulHeadInfo", new ResourceManager.LoadHeadInfoDelegate(this.OnLoadNameBoard));
	}

	// Token: 0x06005ED2 RID: 24274 RVA: 0x002E450C File Offset: 0x002E270C
	private void OnLoadNameBoard(GameObject objNameBoard)
	{
		// The head-info prefab loads asynchronously. A board that arrives after one already
		// exists, or after the owner is cleared, is unloaded instead of being attached.
		if (this.HeadInfo != null)
		{
			ResourceManager.UnLoadHeadInfoPrefab(objNameBoard);
			return;
		}
		if (this.m_ObjChar == null)
		{
			ResourceManager.UnLoadHeadInfoPrefab(objNameBoard);
			return;
		}
		this.HeadInfo = base.CheckAndAddComp<StarSoulHeadInfo>(objNameBoard, true, null);
		this.HeadInfo.ProcessInit(null);
		BillBoard component = objNameBoard.GetComponent<BillBoard>();
		if (component != null)
		{
			component.enabled = true;
			this.HeadInfo.m_BillBoard = component;
		}
		else
		{
			this.HeadInfo.m_BillBoard = objNameBoard.AddComponent<BillBoard>();
		}
		this.HeadInfo.m_BillBoard.BindObj = this.gameObject;
		if (GameManager.gameManager.ActiveScene.MainCamera != null)
		{
			this.HeadInfo.m_BillBoard.MainCarmra = GameManager.gameManager.ActiveScene.MainCamera;
		}
		this.HeadInfo.m_BillBoard.InitCameraPos();
		GameManager.gameManager.BillSetAttr(this.HeadInfo.m_BillBoard);
		this.HeadInfo.m_BillBoard.ResetBillBoardPosition();
		this.HeadInfo.m_BillBoard.InitScale();
		this.ResetNameBoard();
	}

	// Token: 0x06005ED3 RID: 24275 RVA: 0x002E4606 File Offset: 0x002E2806
	public void ResetNameBoard()
	{
		// The board shows only if the owner allows name boards and the soul object is active.
		if (this.m_ObjChar.IsShowNameBoard() && this.gameObject.activeSelf)
		{
			this.ShowNameBoard();
			return;
		}
		this.HideNameBoard();
	}

	// Token: 0x06005ED4 RID: 24276 RVA: 0x002E4630 File Offset: 0x002E2830
	public void ShowNameBoard()
	{
		if (this.HeadInfo != null)
		{
			if (!this.HeadInfo.gameObject.activeSelf)
			{
				this.HeadInfo.gameObject.SetActive(true);
			}
			this.HeadInfo.InitHeadInfo(this.m_CharSoul.Name, this.m_ObjChar.BaseAttr.RoleName, false);
			BillBoard component = this.HeadInfo.gameObject.GetComponent<BillBoard>();
			if (component != null)
			{
				GameManager.gameManager.BillSetAttr(component);
				component.ResetBillBoardPosition();
			}
		}
	}

	// Token: 0x06005ED5 RID: 24277 RVA: 0x002E46B3 File Offset: 0x002E28B3
	public void HideNameBoard()
	{
		if (this.HeadInfo != null && this.HeadInfo.gameObject.activeSelf)
		{
			this.HeadInfo.gameObject.SetActive(false);
		}
	}

	// Token: 0x06005ED6 RID: 24278 RVA: 0x002E46E4 File Offset: 0x002E28E4
	public float GetDeltaHeight()
	{
		float result = 0f;
		if (this.m_CharSoul != null)
		{
			Tab_CharModel dataById = DataInstance<Tab_CharModel>.Instance.GetDataById(this.m_CharSoul.CharModelId);
			if (dataById != null)
			{
				result = dataById.HeadInfoHeight;
			}
		}
		return result;
	}

	// Token: 0x06005ED7 RID: 24279 RVA: 0x002E4724 File Offset: 0x002E2924
	public void OnRemoveStarSoul()
	{
		if (this.HeadInfo != null)
		{
			ResourceManager.UnLoadHeadInfoPrefab(this.HeadInfo.gameObject);
			ComponentFactory.Inst.RemoveComponent(this);
		}
		UnityEngine.Object.Destroy(this.gameObject);
	}

	// Token: 0x06005ED8 RID: 24280 RVA: 0x002E4754 File Offset: 0x002E2954
	public void SetActive(bool bActive)
	{
		if (this.gameObject == null)
		{
			return;
		}
		bool activeSelf = this.gameObject.activeSelf;
		if (activeSelf != bActive)
		{
			this.gameObject.SetActive(bActive);
		}
		if (bActive)
		{
			this.SetModelActive(this.m_ObjChar.CanActiveModel());
			this.SetEffectActive(this.m_ObjChar.CanActiveEffect());
			// Activation always snaps the soul to a fresh spot behind the owner.
			this.ResetPosition();
			// The appear effect plays only when the object goes from inactive to active, and not
			// while UI 30 is open.
			if (!activeSelf && this.m_CharSoul != null && !UIManager.GetUIByUIInfo(30))
			{
				EffectManager.Instance.CreateEffect(this.m_CharSoul.AppearEffectId, this.gameObject);
			}
			if (this.m_ObjChar.IsShowNameBoard())
			{
				this.ShowNameBoard();
				return;
			}
			this.HideNameBoard();
		}
		else
		{
			this.HideNameBoard();
		}
	}

	// Token: 0x06005ED9 RID: 24281 RVA: 0x002E4822 File Offset: 0x002E2A22
	public void ResetStarSoulPos()
	{
		this.ResetPosition();
	}

	// Token: 0x06005EDA RID: 24282 RVA: 0x002E482C File Offset: 0x002E2A2C
	private void SetHeadInfoState(bool bShow)
	{
		if (this.StarSoulModel != null)
		{
			if (bShow)
			{
				if (this.StarSoulModel.activeSelf != this.m_OriginState)
				{
					this.StarSoulModel.SetActive(this.m_OriginState);
					return;
				}
			}
			else
			{
				// When the big-skill show starts, the model's visibility is remembered and the
				// model is hidden. When it ends, that remembered state is restored rather than
				// forcing the model visible.
				this.m_OriginState = this.StarSoulModel.activeSelf;
				if (this.m_OriginState)
				{
					this.StarSoulModel.SetActive(false);
				}
			}
		}
	}

	public GameObject StarSoulModel;

	// Token: 0x04003CCB RID: 15563
	private float m_PassedTime;

	// Token: 0x04003CCE RID: 15566
	private Obj_Character m_ObjChar;

	// Token: 0x04003CCF RID: 15567
	private Tab_CharSoul m_CharSoul;

	// Token: 0x04003CD0 RID: 15568
	private Transform m_ObjTrans;

	// Token: 0x04003CD1 RID: 15569
	public float StopDistance = 4f;

	// Token: 0x04003CD2 RID: 15570
	public float MoveDistance = 2f;

	// Token: 0x04003CD3 RID: 15571
	public float AttackDistance = 7f;

	// Token: 0x04003CD4 RID: 15572
	public float PatrolDistance = 3f;

	// Token: 0x04003CD5 RID: 15573
	private float m_Interval = 5f;

	// Token: 0x04003CD6 RID: 15574
	private Obj_Character m_Target;

	// Token: 0x04003CD7 RID: 15575
	private NavMeshAgent m_MeshAgent;

	// Token: 0x04003CD8 RID: 15576
	private Games.Animation_Modle.AnimationLogic AnimLogic;

	// Token: 0x04003CD9 RID: 15577
	private EffectLogic EffectLogic;

	// Token: 0x04003CDA RID: 15578
	private StarSoulHeadInfo HeadInfo;

	// Token: 0x04003CDB RID: 15579
	private Obj_StarSoul.State m_State;

	// Token: 0x04003CDC RID: 15580
	private bool IsDisappear;

	// Token: 0x04003CDD RID: 15581
	private Obj_StarSoul.MoveState m_MoveState = Obj_StarSoul.MoveState.Follow;

	// Token: 0x04003CDE RID: 15582
	private Vector3 MoveTargetPos = Vector3.zero;

	// Token: 0x04003CDF RID: 15583
	private float m_PaoPaoDuration;

	// Token: 0x04003CE0 RID: 15584
	private float m_PaoPoaRate;

	// Token: 0x04003CE1 RID: 15585
	private float m_ShowPaoPaoTime = -1f;

	// Token: 0x04003CE2 RID: 15586
	private Queue<string> m_SkillNameQueue = new Queue<string>();

	// Token: 0x04003CE3 RID: 15587
	private float m_SkillNameTime = -1f;

	// Token: 0x04003CE4 RID: 15588
	private bool m_OriginState = true;

	// Token: 0x020009B2 RID: 2482
	private enum State
	{
		// Token: 0x04003CE6 RID: 15590
		Idle,
		// Token: 0x04003CE7 RID: 15591
		Follow,
		// Token: 0x04003CE8 RID: 15592
		XiuXian,
		// Token: 0x04003CE9 RID: 15593
		Patrol,
		// Token: 0x04003CEA RID: 15594
		Attack
	}

	// Token: 0x020009B3 RID: 2483
	private enum MoveState
	{
		// Token: 0x04003CEE RID: 15598
		None,
		// Token: 0x04003CEF RID: 15599
		Follow,
		// Token: 0x04003CF0 RID: 15600
		ReadyStop,
		// Token: 0x04003CF1 RID: 15601
		Patrol,
		// Token: 0x04003CF2 RID: 15602
		Attack
	}

	// Token: 0x020009B4 RID: 2484
	private enum AnimaState
	{
		// Token: 0x04003CF4 RID: 15604
		Idle,
		// Token: 0x04003CF5 RID: 15605
		Move,
		// Token: 0x04003CF6 RID: 15606
		Attack,
		// Token: 0x04003CF7 RID: 15607
		XiuXian
	}
}
