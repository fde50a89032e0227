/*
 * Drives scene lighting and fog through global shader values, using one factor where 0 is the noon
 * look and 1 is night. Init reads the scene's fog colours and shader parameters.
 * SetWeatherSystemState then either picks a fixed day or night look from the current main mission,
 * or turns on m_bSync so FixedUpdate derives the factor from server time on a repeating cycle.
 * Events can switch the weather off through the player preference, or start a timed sequence
 * (MovStart, Moving, MovFinal) that overrides the cycle while it runs. LightmapChange and
 * SetWeatherValue both feed the factor into "_Factor" and into FogColorChange, which blends the
 * three fog colours.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Garrevex;
public class WeatherManager
{
	/// <summary>
	/// Fog colours come from the scene table and are set in Init. FogColorChange blends noon to
	/// morning for factors up to 0.5, and morning to night above that.
	/// </summary>
	public Color m_FogColor_Noon;

	public Color m_FogColor_Morning;

	public Color m_FogColor_Night;

	/// <summary>
	/// Cycle lengths are in seconds, and m_ChangeTime is the length of each transition, so one full
	/// cycle is 360 + 120 + 2 × 40 = 560.
	/// </summary>
	private double m_DayTime = 360.0;

	private double m_NightTime = 120.0;

	private double m_ChangeTime = 40.0;

	/// <summary>
	/// Length of the DayToNight fade, in seconds.
	/// </summary>
	private double m_ChageTime2 = 5.0;

	/// <summary>
	/// Main mission ids below m_DayMissionId keep the day look, ids from there up to
	/// m_NightMissionId get night, and later ids follow the server-time cycle.
	/// </summary>
	private int m_DayMissionId = 66;

	private int m_NightMissionId = 78;

	private int m_NightMissionChangeTime = 5;

	private double m_Time = 0.0;

	private DateTime m_SeverTime;

	private DateTime m_StartTime;

	private double m_AllDayTime;

	private double m_TickTime = 0.0;

	private int m_fogIndex = 0;

	/// <summary>
	/// -1 lies outside the 0..1 factor range, so after a reset the next LightmapChange always
	/// writes the shader values.
	/// </summary>
	private float m_CurLightmapFactor = -1f;

	private int m_CurFogIndex = -1;

	private float m_LightmapFactor = 0f;

	private float m_FogFactor = 0f;

	private Tab_SceneClass m_CurSceneData = null;

	/// <summary>
	/// Set only when the main mission is at or past m_NightMissionId. It gates the time-driven
	/// cycle in FixedUpdate.
	/// </summary>
	private bool m_bSync = false;

	private bool m_bIsMov = false;

	private float m_MovStartFactorValue = 1f;

	private float m_MovFinalFactorValue = 0f;

	private float m_MovCurFactorValue = 0f;

	/// <summary>
	/// The timed sequence runs in seconds: hold m_MovStartFactorValue until 5, blend to
	/// m_MovFinalFactorValue until 13, hold that until 16, then call MovFinal.
	/// </summary>
	private float m_MovMaintainStartTime = 5f;

	private float m_MovChangeTime = 13f;

	private float m_MovMaintainFinalTime = 16f;

	private float m_MovCurTime = 0f;

	public WeatherManager()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_SelectShutWeatherMgr, ShutWeatherMgr);
		CEventManager.Instance.RegisterEvent<bool>(EEventType.Event_SetWeatherSystemState, SetWeatherSystemState);
		CEventManager.Instance.RegisterEvent(EEventType.Event_SpecialBeginWeatherToMOV, MovStart);
		CEventManager.Instance.RegisterEvent(EEventType.Event_SpecialFinalWeatherToMOV, MovFinal);
		// The four events are also added to CEventManager's resident list.
		CEventManager.Instance.AddResidentEventList(EEventType.Event_SelectShutWeatherMgr);
		CEventManager.Instance.AddResidentEventList(EEventType.Event_SetWeatherSystemState);
		CEventManager.Instance.AddResidentEventList(EEventType.Event_SpecialBeginWeatherToMOV);
		CEventManager.Instance.AddResidentEventList(EEventType.Event_SpecialFinalWeatherToMOV);
	}

	public void Init()
	{
		m_bSync = false;
		m_StartTime = ServerTimeHelper.GetCurDateTime();
		// m_Time is the seconds elapsed since a fixed reference time, wrapped into the 560-second
		// cycle. FixedUpdate overwrites it once syncing starts.
		m_SeverTime = DateTime.Parse("2018/11/24  9:41:40");
		m_AllDayTime = m_DayTime + m_NightTime + m_ChangeTime * 2.0;
		TimeSpan timeSpan = m_StartTime - m_SeverTime;
		m_Time = timeSpan.TotalSeconds;
		m_Time %= m_AllDayTime;
		m_CurSceneData = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CurSceneClassId);
		if (m_CurSceneData != null)
		{
			m_FogColor_Noon = FittingTool.ConvetIntToColor(m_CurSceneData.FogColorNoon);
			m_FogColor_Morning = FittingTool.ConvetIntToColor(m_CurSceneData.FogColorMoringOrDusk);
			m_FogColor_Night = FittingTool.ConvetIntToColor(m_CurSceneData.FogColorNight);
			SetSceneParam(m_CurSceneData);
		}
		// ShutWeatherMgr runs after the mission-based state, so a player who turned weather off
		// ends up with the plain fog settings.
		SetWeatherSystemState(bEnterScene: true);
		ShutWeatherMgr();
	}

	private void SetWeatherSystemState(bool bEnterScene)
	{
		if (m_CurSceneData == null)
		{
			return;
		}
		List<MissionUnit> missionsByType = GameManager.gameManager.MissionManager.GetMissionsByType(EMission_Type.Mission_Main);
		int num = -1;
		// With no main mission, the id stays -1, which is below m_DayMissionId and gives the day
		// look.
		if (missionsByType.Count > 0)
		{
			num = missionsByType[0].MissionId;
		}
		if (num < m_DayMissionId)
		{
			SetWeatherValue(0f, m_CurSceneData);
		}
		else if (num < m_NightMissionId)
		{
			// Entering a scene snaps straight to night. Otherwise, such as when the event fires
			// mid-scene, DayToNight fades in over m_ChageTime2 seconds.
			if (bEnterScene)
			{
				SetWeatherValue(1f, m_CurSceneData);
			}
			else
			{
				SetNightState(m_CurSceneData);
			}
		}
		else
		{
			m_bSync = true;
			// Resetting to -1 makes the next cycle step apply its factor even if the value has not
			// changed.
			m_CurLightmapFactor = -1f;
		}
		// The list is returned to MyListPool, so it must not be kept after this call.
		MyListPool<MissionUnit>.Recycle(missionsByType);
	}

	public void FixedUpdate()
	{
		// A running timed sequence takes priority over both the cycle and the shut preference.
		if (m_bIsMov)
		{
			Moving();
		}
		else if (!PlayerPreferenceData.ShutWeatherMgr && m_bSync)
		{
			// Server time is scaled by 10000, offset by a fixed constant, multiplied by 1E-07 and
			// wrapped into the cycle, giving the seconds into the cycle.
			m_Time = (ServerTimeHelper.CurServerTime * 10000L - 636786493000000000L) * 1E-07;
			m_Time %= m_AllDayTime;
			LightmapChange(m_Time, m_CurSceneData);
		}
	}

	private void LightmapChange(double t, Tab_SceneClass nSceneData)
	{
		if (nSceneData == null || nSceneData.ShaderParamID < 0)
		{
			return;
		}
		Tab_SceneShaderParam dataById = DataInstance<Tab_SceneShaderParam>.Instance.GetDataById(nSceneData.ShaderParamID);
		if (dataById == null)
		{
			return;
		}
		if (dataById.IsWeather)
		{
			if (t < 0.0)
			{
				return;
			}
			// Phases of the 560 s cycle: 0–40 fades from night (1) to day (t = 10 gives 0.75),
			// 40–400 is day (0), 400–440 fades to night (t = 420 gives 0.5), and 440–560 is night
			// (1).
			if (t <= m_ChangeTime)
			{
				m_LightmapFactor = (float)(1.0 - t / m_ChangeTime);
			}
			else if (m_ChangeTime < t && t <= m_ChangeTime + m_DayTime)
			{
				m_LightmapFactor = 0f;
			}
			else if (m_ChangeTime + m_DayTime < t && t <= m_ChangeTime + m_DayTime + m_ChangeTime)
			{
				m_LightmapFactor = (float)((t - m_ChangeTime - m_DayTime) / m_ChangeTime);
			}
			else if (m_ChangeTime + m_DayTime + m_ChangeTime < t && t <= m_AllDayTime)
			{
				m_LightmapFactor = 1f;
			}
		}
		else
		{
			// Scenes without weather always use factor 0.
			m_LightmapFactor = 0f;
		}
		// Shader globals are written only when the factor changes, so most frames write nothing.
		if (m_CurLightmapFactor != m_LightmapFactor)
		{
			Shader.SetGlobalFloat("_Factor", m_LightmapFactor);
			FogColorChange(m_LightmapFactor, nSceneData);
		}
		m_CurLightmapFactor = m_LightmapFactor;
	}

	private void FogColorChange(float fLightmapFactor, Tab_SceneClass nSceneData)
	{
		if (nSceneData == null || nSceneData.ShaderParamID < 0)
		{
			return;
		}
		Tab_SceneShaderParam dataById = DataInstance<Tab_SceneShaderParam>.Instance.GetDataById(nSceneData.ShaderParamID);
		if (dataById == null)
		{
			return;
		}
		if (dataById.IsWeather)
		{
			// Exact 0 and 1 are handled first; between them, each half of the range maps onto its
			// own colour pair. For example, 0.75 uses morning and night with a blend of (0.75 −
			// 0.5) × 2 = 0.5, and 0.25 uses noon and morning with 0.25 × 2 = 0.5.
			if (fLightmapFactor == 0f)
			{
				Shader.SetGlobalColor("_FogColor", m_FogColor_Noon);
				Shader.SetGlobalColor("_FogColor2", m_FogColor_Morning);
				Shader.SetGlobalFloat("_FogColorFactor", fLightmapFactor);
			}
			else if (fLightmapFactor == 1f)
			{
				Shader.SetGlobalColor("_FogColor", m_FogColor_Morning);
				Shader.SetGlobalColor("_FogColor2", m_FogColor_Night);
				Shader.SetGlobalFloat("_FogColorFactor", fLightmapFactor);
			}
			else if (fLightmapFactor > 0f && fLightmapFactor <= 0.5f)
			{
				Shader.SetGlobalColor("_FogColor", m_FogColor_Noon);
				Shader.SetGlobalColor("_FogColor2", m_FogColor_Morning);
				Shader.SetGlobalFloat("_FogColorFactor", fLightmapFactor * 2f);
			}
			else if (fLightmapFactor > 0.5f && fLightmapFactor < 1f)
			{
				Shader.SetGlobalColor("_FogColor", m_FogColor_Morning);
				Shader.SetGlobalColor("_FogColor2", m_FogColor_Night);
				Shader.SetGlobalFloat("_FogColorFactor", (fLightmapFactor - 0.5f) * 2f);
			}
		}
		else
		{
			// Non-weather scenes force the weather keyword off and a flat morning fog, the same
			// state ShutWeatherMgr sets.
			Shader.EnableKeyword("WEATHER_OFF");
			Shader.DisableKeyword("WEATHER_ON");
			Shader.SetGlobalColor("_FogColor", m_FogColor_Morning);
			Shader.SetGlobalColor("_FogColor2", m_FogColor_Morning);
			Shader.SetGlobalFloat("_FogColorFactor", 0f);
			Shader.SetGlobalFloat("_Factor", 0f);
		}
	}

	public void SetSceneParam(Tab_SceneClass nSceneData)
	{
		// Only ids above 0 load shader parameters, and UpdateShaderParam also ignores a missing
		// row.
		if (nSceneData.ShaderParamID > 0)
		{
			Tab_SceneShaderParam dataById = DataInstance<Tab_SceneShaderParam>.Instance.GetDataById(nSceneData.ShaderParamID);
			UpdateShaderParam(dataById);
		}
	}

	private void UpdateShaderParam(Tab_SceneShaderParam nShaderData)
	{
		if (nShaderData == null)
		{
			return;
		}
		if (nShaderData.IsWeather)
		{
			// The two keywords are always set as a pair, one on and one off.
			Shader.EnableKeyword("WEATHER_ON");
			Shader.DisableKeyword("WEATHER_OFF");
		}
		else
		{
			Shader.EnableKeyword("WEATHER_OFF");
			Shader.DisableKeyword("WEATHER_ON");
		}
		Shader.SetGlobalFloat("_FirstDiffusePower", nShaderData.FirstDiffusePower);
		Shader.SetGlobalFloat("_SecondDiffusePower", nShaderData.SecondDiffusePower);
		Shader.SetGlobalColor("_Ambient", FittingTool.ConvetIntToColor(nShaderData.Ambient));
		Shader.SetGlobalVector("_FakeLightDir", new Vector4(nShaderData.FakeLightDirX, nShaderData.FakeLightDirY, nShaderData.FakeLightDirZ));
		Shader.SetGlobalFloat("_FirstShadowFactor", nShaderData.FirstShadowFactor);
		Shader.SetGlobalFloat("_FirstFinalPower", nShaderData.FirstFinalPower);
		Shader.SetGlobalFloat("_SecondShadowFactor", nShaderData.SecondShadowFactor);
		Shader.SetGlobalFloat("_SecondFinalPower", nShaderData.SecondFinalPower);
		Shader.SetGlobalFloat("_FogStart", nShaderData.FogStart);
		Shader.SetGlobalFloat("_FogEnd", nShaderData.FogEnd);
		Shader.SetGlobalFloat("_FogHightPower", nShaderData.FogHightPower);
		Shader.SetGlobalFloat("_FogLowLimit", nShaderData.FogLowLimit);
		Shader.SetGlobalFloat("_FogPowerLimit", nShaderData.FogPowerLimit);
		Shader.SetGlobalColor("_AmbientPBRDay", FittingTool.ConvetIntToColor(nShaderData.PBRAmbientColorDay));
		Shader.SetGlobalColor("_LightColDay", FittingTool.ConvetIntToColor(nShaderData.PBRLightColorDay));
		Shader.SetGlobalColor("_LightCol2Day", FittingTool.ConvetIntToColor(nShaderData.PBRBackLightColorDay));
		Shader.SetGlobalColor("_AmbientPBRNight", FittingTool.ConvetIntToColor(nShaderData.PBRAmbientColorNight));
		Shader.SetGlobalColor("_LightColNight", FittingTool.ConvetIntToColor(nShaderData.PBRLightColorNight));
		Shader.SetGlobalColor("_LightCol2Night", FittingTool.ConvetIntToColor(nShaderData.PBRBackLightColorNight));
	}

	private void ShutWeatherMgr()
	{
		// Turning weather off writes fixed shader values but leaves m_bSync set. The cycle still
		// stops, because FixedUpdate also checks the preference.
		if (PlayerPreferenceData.ShutWeatherMgr)
		{
			Shader.EnableKeyword("WEATHER_OFF");
			Shader.DisableKeyword("WEATHER_ON");
			Shader.SetGlobalColor("_FogColor", m_FogColor_Morning);
			Shader.SetGlobalColor("_FogColor2", m_FogColor_Morning);
			Shader.SetGlobalFloat("_FogColorFactor", 0f);
			Shader.SetGlobalFloat("_Factor", 0f);
		}
		else
		{
			if (m_CurSceneData == null)
			{
				return;
			}
			Tab_SceneShaderParam dataById = DataInstance<Tab_SceneShaderParam>.Instance.GetDataById(m_CurSceneData.ShaderParamID);
			// Turning weather back on reapplies the mission-based state, and only for scenes whose
			// shader row has IsWeather.
			if (dataById != null && dataById.IsWeather)
			{
				SetWeatherSystemState(bEnterScene: true);
				Shader.EnableKeyword("WEATHER_ON");
				Shader.DisableKeyword("WEATHER_OFF");
			}
		}
	}

	private void SetWeatherValue(float value, Tab_SceneClass nSceneData)
	{
		// Values above 1 are clamped; negative values pass through unchanged.
		if (value > 1f)
		{
			value = 1f;
		}
		Shader.SetGlobalFloat("_Factor", value);
		FogColorChange(value, nSceneData);
	}

	private void SetNightState(Tab_SceneClass nSceneData)
	{
		StartCoroutineManager.inst.StartCoroutine(DayToNight(nSceneData));
	}

	private IEnumerator DayToNight(Tab_SceneClass nSceneData)
	{
		double time = 0.0;
		// Steps from 0 toward 1 once per frame over m_ChageTime2 seconds; after 2.5 s the value is
		// 0.5.
		while (time < m_ChageTime2)
		{
			float value = (float)(time / m_ChageTime2);
			SetWeatherValue(value, m_CurSceneData);
			time += Time.deltaTime;
			yield return null;
		}
	}

	private void MovStart()
	{
		// Resetting the clock lets a second MovStart replay the sequence from the beginning.
		m_bIsMov = true;
		m_MovCurTime = 0f;
		SetWeatherValue(m_MovStartFactorValue, m_CurSceneData);
	}

	private void Moving()
	{
		if (m_CurSceneData == null)
		{
			return;
		}
		m_MovCurTime += Time.deltaTime;
		if (m_MovCurTime <= m_MovMaintainStartTime)
		{
			SetWeatherValue(m_MovStartFactorValue, m_CurSceneData);
		}
		else if (m_MovCurTime <= m_MovChangeTime)
		{
			// Linear blend across the change window. At 9 s this gives 1 + (0 − 1) × (9 − 5) / (13
			// − 5) = 0.5.
			m_MovCurFactorValue = m_MovStartFactorValue + (m_MovFinalFactorValue - m_MovStartFactorValue) * ((m_MovCurTime - m_MovMaintainStartTime) / (m_MovChangeTime - m_MovMaintainStartTime));
			SetWeatherValue(m_MovCurFactorValue, m_CurSceneData);
		}
		else if (m_MovCurTime <= m_MovMaintainFinalTime)
		{
			SetWeatherValue(m_MovFinalFactorValue, m_CurSceneData);
		}
		else
		{
			// After the final hold the sequence ends itself, and the cycle resumes on the next
			// FixedUpdate.
			MovFinal();
		}
	}

	private void MovFinal()
	{
		// Also reached from the end event, which stops the sequence early and applies the final
		// value at once.
		m_bIsMov = false;
		m_MovCurTime = 0f;
		SetWeatherValue(m_MovFinalFactorValue, m_CurSceneData);
	}
}
