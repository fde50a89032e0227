/*
 * Plays up to four named clips on this object's Animation one after another, timed from a
 * Tab_WeaponAnimation row. Play turns the millisecond durations into cumulative end times in
 * seconds. Update advances the elapsed time, GetStateNum maps it to a stage, and PlayAnim starts
 * that stage's clip, stretched to fit its duration. Playback stops once the time passes the last
 * window.
 */
using Garrevex;
using UnityEngine;
/*
	武器动作状态机
*/
public class WeaponAnimationLogic : ComponentBase
{
	private Animation m_Animation;
	private Tab_WeaponAnimation m_CurWeaponAnimaData;
	private bool m_IsPlay;
	private float m_AnimTime1;
	private float m_AnimTime2;
	private float m_AnimTime3;
	private float m_AnimTime4;
	private float m_StartTime;
	private int m_CurStateNum;

	public override void Awake()
	{
		this.m_Animation = this.gameObject.GetComponent<Animation>();
	}

	public void Play(int nId)
	{
		if (this.m_Animation == null)
		{
			return;
		}
		Tab_WeaponAnimation dataById = DataInstance<Tab_WeaponAnimation>.Instance.GetDataById(nId);
		if (dataById == null)
		{
			return;
		}
		this.m_IsPlay = true;
		this.m_CurWeaponAnimaData = dataById;
		if (this.m_CurWeaponAnimaData.AnimCount >= 1)
		{
			this.m_AnimTime1 = 0f;
			if (this.m_CurWeaponAnimaData.AnimCount > 1)
			{
				// With a single clip this stays 0, and GetStateNum keeps stage 1 regardless.
				this.m_AnimTime1 = this.m_CurWeaponAnimaData.AnimTimeList[0] / 1000f;
			}
		}
		if (this.m_CurWeaponAnimaData.AnimCount >= 2)
		{
			// End times add up: AnimTimeList [500, 300, 200] gives 0.5, 0.8 and 1.0 seconds.
			this.m_AnimTime2 = this.m_CurWeaponAnimaData.AnimTimeList[1] / 1000f + this.m_AnimTime1;
		}
		this.m_AnimTime3 = 0f;
		this.m_AnimTime4 = 0f;
		if (this.m_CurWeaponAnimaData.AnimCount >= 3)
		{
			this.m_AnimTime3 = this.m_CurWeaponAnimaData.AnimTimeList[2] / 1000f + this.m_AnimTime2;
		}
		if (this.m_CurWeaponAnimaData.AnimCount >= 4)
		{
			this.m_AnimTime4 = this.m_CurWeaponAnimaData.AnimTimeList[3] / 1000f + this.m_AnimTime3;
		}
		this.m_StartTime = 0f;
	}

	public override void Update()
	{
		if (!this.m_IsPlay)
		{
			return;
		}
		this.m_StartTime += Time.deltaTime;
		this.GetStateNum(this.m_StartTime);
		// GetStateNum may have ended playback on this frame.
		if (!this.m_IsPlay)
		{
			return;
		}
		switch (this.m_CurStateNum)
		{
		case 1:
			this.PlayAnim(this.m_CurWeaponAnimaData.AnimNameList[0], this.m_CurWeaponAnimaData.AnimTimeList[0]);
			break;
		case 2:
			this.PlayAnim(this.m_CurWeaponAnimaData.AnimNameList[1], this.m_CurWeaponAnimaData.AnimTimeList[1]);
			break;
		case 3:
			this.PlayAnim(this.m_CurWeaponAnimaData.AnimNameList[2], this.m_CurWeaponAnimaData.AnimTimeList[2]);
			break;
		case 4:
			this.PlayAnim(this.m_CurWeaponAnimaData.AnimNameList[3], this.m_CurWeaponAnimaData.AnimTimeList[3]);
			break;
		}
	}

	private void PlayAnim(string nAnimName, int time)
	{
		if (this.m_Animation[nAnimName] == null) {
			return;
		}
		// Returning while the clip plays keeps repeated Update calls in the same stage from
		// restarting it.
		if (this.m_Animation.IsPlaying(nAnimName))
		{
			return;
		}
		if (time > 0) {
			// Speed is clip length over target seconds: a 1-second clip with a time of 500 plays
			// at speed 2.
			this.m_Animation[nAnimName].speed = this.m_Animation[nAnimName].length / (time / 1000f);
		} else {
			this.m_Animation[nAnimName].speed = 1f;
		}
		// A zero-length crossfade with StopAll switches at once and stops the previous stage's
		// clip.
		this.m_Animation.CrossFade(nAnimName, 0f, PlayMode.StopAll);
	}

	private void GetStateNum(float time)
	{
		// Rows with one clip stay in stage 1 and never stop on their own.
		if (this.m_CurWeaponAnimaData.AnimCount <= 1)
		{
			this.m_CurStateNum = 1;
			return;
		}
		if (time < this.m_AnimTime1)
		{
			this.m_CurStateNum = 1;
			return;
		}
		if (time >= this.m_AnimTime1 && time < this.m_AnimTime2)
		{
			this.m_CurStateNum = 2;
			return;
		}
		if (time >= this.m_AnimTime2 && time < this.m_AnimTime3)
		{
			this.m_CurStateNum = 3;
			return;
		}
		if (time >= this.m_AnimTime3 && time < this.m_AnimTime4)
		{
			this.m_CurStateNum = 4;
			return;
		}
		// With three clips, m_AnimTime4 is 0, so stage 4's window is empty and any time at or past
		// m_AnimTime3 lands here.
		this.m_IsPlay = false;
	}
}
