/*
 * Shows a fading scene-name tip each time Event_InitMiniMapTip reports a scene other than the one
 * last shown, once the welcome panel is closed. m_TmpRuningScene remembers that scene, so repeated
 * events for it do nothing, and OnTweenEnd hides the tip again.
 */
using Games.GlobeDefine;
using Games.LogicObj;
using Garrevex;
using UnityEngine;

public class MiniMapTip : ComponentBase
{
	private TweenAlpha m_TweenAlpha;

	private UILabel m_SceneName;

	private bool m_IsShowFlag;

	/// <summary>
	/// Starts at -1 so the first scene always counts as new.
	/// </summary>
	private int m_TmpRuningScene = -1;

	public override void Awake()
	{
		m_TweenAlpha = transform.Find("BgIcon").GetComponent<TweenAlpha>();
		m_SceneName = m_TweenAlpha.transform.Find("Label").GetComponent<UILabel>();
		OnEnable();
	}

	public override void OnEnable()
	{
		CEventManager.Instance.RegisterEvent(EEventType.Event_InitMiniMapTip, InitMiniMapTip);
	}

	public override void OnDisable()
	{
		CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitMiniMapTip, InitMiniMapTip);
	}

	public override void OnDestroy()
	{
		OnDisable();
		m_TweenAlpha = null;
		m_SceneName = null;
	}

	private void InitMiniMapTip()
	{
		int runningScene = GameManager.gameManager.RunningScene;
		// The remembered scene changes only when the tip is due. An event fired while the welcome
		// panel is open leaves it unchanged, so a later event for that scene still shows the tip.
		if (m_TmpRuningScene != runningScene && GameManager.gameManager.PlayerDataPool.IsWelcomePanelClose)
		{
			m_IsShowFlag = true;
		}
		else
		{
			m_IsShowFlag = false;
		}
		if (!m_IsShowFlag)
		{
			return;
		}
		m_TmpRuningScene = runningScene;
		Tab_SceneClass dataById = DataInstance<Tab_SceneClass>.Instance.GetDataById(runningScene);
		if (dataById != null)
		{
			// Only scene types 0 and 1 show a name. Other types still update m_TmpRuningScene
			// above, so they suppress a repeat for that scene.
			string text = "[FFE281FF]";
			if (dataById.Type == 0 || dataById.Type == 1)
			{
				text += dataById.Name;
				if (dataById.PkDefault != 0)
				{
					text += StrDictionary.GetClientDictionaryString(1662304);
				}
				m_SceneName.text = text;
				m_TweenAlpha.gameObject.SetActive(true);
				// Rewinding before playing restarts the fade from its first frame even if an
				// earlier fade was still running.
				m_TweenAlpha.ResetToBeginning();
				m_TweenAlpha.PlayForward();
			}
		}
	}

	public void OnTweenEnd()
	{
		m_TweenAlpha.gameObject.SetActive(false);
	}
}
