/*
 * Plays short show and hide effects on UI objects with tween components. Each helper fetches the
 * alpha, position or scale tween on the object, adds it if missing, then rewinds and plays it.
 * Most helpers set a tween's from, to and duration only when they add it, so later calls replay
 * the first call's settings. AddPopUIAnimation and CommonCloseUI also show or hide the window,
 * either with SetActive or through a caller's callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIAnimationUtil
{
	/// <summary>
	/// Pop animation types by name, the nType of AddPopUIAnimation: Fall fades in and slides down.
	/// </summary>
	public static class PopUIAnimationType
	{
		public const int Fall = 1;
	}

	/// <summary>
	/// Pop animation by the UI root a window sits in (its UIPathData.UIType): PopUI, the pop layer.
	/// </summary>
	public static class RootType
	{
		public const int PopUI = (int)UIPathData.UIType.TYPE_POP;
	}

	/// <summary>
	/// nType 0 fades in from half opacity and scales up from 0.9; 1 and 2 fade in and slide down
	/// into place; 3 or any other value plays nothing. The window is then activated, or callback
	/// runs instead when isUseComponBaseSetActive is true, and any exception is logged rather than
	/// rethrown.
	/// </summary>
	public static void AddPopUIAnimation(int nType, GameObject vCurWindow, bool isUseComponBaseSetActive = false, EventDelegate.Callback callback = null, EventDelegate.Callback OnLoadOverCallback = null)
	{
		try
		{
			switch (nType)
			{
				case 0:
					Aniatiom_0(vCurWindow);
					break;
				case 1:
				case 2:
					Aniatiom_2(vCurWindow, OnLoadOverCallback);
					break;
				case 3:
					break;
			}

			if (!isUseComponBaseSetActive)
			{
				vCurWindow.SetActive(true);
			}
			else
			{
				callback.Invoke();
			}
		}
		catch (Exception ex)
		{
			LogModule.DebugLog($"AddPopUIAnimation  {ex}");
		}
	}

	public static void AddNpcChatAnimation(GameObject vCurWindow, GameObject vAnchors)
	{
		// Anchors are refreshed first, before Aniatiom_3 reads the window's localPosition as the
		// end point of its slide.
		UpdateNpcChatAnchors(vAnchors);
		Aniatiom_3(vCurWindow);
		vCurWindow.SetActive(true);
	}

	static void Aniatiom_0(GameObject vCurWindow)
	{
		TweenAlpha cmp_ta = vCurWindow.GetComponent<TweenAlpha>();
		if (cmp_ta == null)
		{
			cmp_ta = vCurWindow.AddComponent<TweenAlpha>();
			cmp_ta.from = 0.5f;
			cmp_ta.to = 1f;
			cmp_ta.style = UITweener.Style.Once;
			cmp_ta.duration = 0.3f;
			cmp_ta.ignoreTimeScale = true;
			cmp_ta.method = UITweener.Method.EaseOut;
		}
		TweenScale cmp_ts = vCurWindow.GetComponent<TweenScale>();
		if (cmp_ts == null)
		{
			cmp_ts = vCurWindow.AddComponent<TweenScale>();
			cmp_ts.from = Vector3.one * 0.9f;
			cmp_ts.to = Vector3.one;
			cmp_ts.duration = 0.25f;
			cmp_ts.delay = 0.1f;
			// The curve peaks at 1.1 at 65% of the time and settles at 1, so with from 0.9 and to
			// 1 the scale briefly reaches 0.9 + 0.1 × 1.1 = 1.01 before ending at 1; the 0.1 delay
			// starts it after the fade has begun.
			Keyframe k1 = new Keyframe(0f, 0f, 0f, 5f);
			Keyframe k2 = new Keyframe(0.65f, 1.1f, 0f, 0f);
			Keyframe k3 = new Keyframe(1f, 1f, 0f, 0f);
			cmp_ts.animationCurve = new AnimationCurve(k1, k2, k3);
		}

		cmp_ta.PlayForward();
		cmp_ta.ResetToBeginning();
		cmp_ts.PlayForward();
		cmp_ts.ResetToBeginning();

		UpdateAnchors(vCurWindow);
	}

	static void Aniatiom_2(GameObject vCurWindow, EventDelegate.Callback callback = null)
	{
		TweenAlpha cmp_ta = vCurWindow.GetComponent<TweenAlpha>();
		if (cmp_ta == null)
		{
			cmp_ta = vCurWindow.AddComponent<TweenAlpha>();
			cmp_ta.from = 0f;
			cmp_ta.to = 1f;
			cmp_ta.style = UITweener.Style.Once;
			cmp_ta.duration = 0.25f;
			cmp_ta.ignoreTimeScale = true;
			cmp_ta.method = UITweener.Method.Linear;
		}
		TweenPosition cmp_tp = vCurWindow.GetComponent<TweenPosition>();
		// The end point is the current localPosition and the start is 50 units above it; both are
		// stored only when the TweenPosition is first added, so a window moved later still slides
		// to the first stored spot.
		Vector3 targetPos = vCurWindow.transform.localPosition;
		targetPos.y += 50;
		if (cmp_tp == null)
		{
			cmp_tp = vCurWindow.AddComponent<TweenPosition>();
			cmp_tp.from = targetPos;
			cmp_tp.to = vCurWindow.transform.localPosition;
			cmp_tp.style = UITweener.Style.Once;
			cmp_tp.duration = 0.25f;
			cmp_tp.delay = 0f;
			cmp_tp.ignoreTimeScale = true;
			cmp_tp.method = UITweener.Method.EaseOut;
		}

		// Cleared on every call so callbacks from earlier openings do not pile up; only this
		// call's callback runs when the fade ends.
		cmp_ta.onFinished.Clear();
		if (callback != null)
			cmp_ta.onFinished.Add(new EventDelegate(callback));

		cmp_ta.PlayForward();
		cmp_ta.ResetToBeginning();
		cmp_tp.PlayForward();
		cmp_tp.ResetToBeginning();
	}

	static void Aniatiom_3(GameObject vCurWindow)
	{
		TweenAlpha cmp_ta = vCurWindow.GetComponent<TweenAlpha>();
		if (cmp_ta == null)
		{
			cmp_ta = vCurWindow.AddComponent<TweenAlpha>();
			cmp_ta.from = 0.5f;
			cmp_ta.to = 1f;
			cmp_ta.style = UITweener.Style.Once;
			cmp_ta.duration = 0.4f;
			cmp_ta.ignoreTimeScale = true;
			cmp_ta.method = UITweener.Method.EaseIn;

		}
		TweenPosition cmp_tp = vCurWindow.GetComponent<TweenPosition>();
		Vector3 originalPos = vCurWindow.transform.localPosition;
		Vector3 touchPos = originalPos;
		touchPos.y -= 100;

		// The window jumps 100 units down and is tweened back up; unlike Aniatiom_2, from and to
		// are set on every call, so the current position is always the end point.
		vCurWindow.transform.localPosition = touchPos;
		if (cmp_tp == null)
		{
			cmp_tp = vCurWindow.AddComponent<TweenPosition>();
			cmp_tp.style = UITweener.Style.Once;
			cmp_tp.duration = 0.25f;
			cmp_tp.ignoreTimeScale = true;
			cmp_tp.method = UITweener.Method.EaseIn;
		}

		cmp_tp.from = touchPos;
		cmp_tp.to = originalPos;
		cmp_ta.onFinished.Clear();

		cmp_ta.PlayForward();
		cmp_ta.ResetToBeginning();
		cmp_tp.PlayForward();
		cmp_tp.ResetToBeginning();
	}

	public static bool CommonCloseUI
	(
		GameObject vCurWindow,
		EventDelegate.Callback AlphaCallback = null,
		EventDelegate.Callback PosCallBack = null,
		bool isUseComponBaseSetActive = false,
		EventDelegate.Callback callback = null
	)
	{
		// No close tween is played: either callback runs or the window is deactivated, and false
		// is returned in every case.
		if (isUseComponBaseSetActive)
		{
			callback.Invoke();
		}
		else
		{
			vCurWindow.SetActive(false);
		}

		return false;
	}

	//刷新锚点
	private static void UpdateAnchors(object obj)
	{
		// Callers pass a GameObject; any other object fails this cast.
		GameObject o = (GameObject)obj;
		var widgets = o.GetComponentsInChildren<UIRect>();
		for (int i = 0, imax = widgets.Length; i < imax; ++i)
			widgets[i].UpdateAnchors();

		var anchors = o.GetComponentsInChildren<UIAnchor>();
		for (int i = 0, imax = anchors.Length; i < imax; ++i)
			anchors[i].UpdateAnchor();
	}

	private static void UpdateNpcChatAnchors(object obj)
	{
		var anchors = ((GameObject)obj).GetComponentsInChildren<UIAnchor>();
		for (int i = 0, imax = anchors.Length; i < imax; ++i)
			anchors[i].UpdateNpcChatAnchor();
	}

	/// <summary>
	/// With cellHeight 100, a view 400 high and the scroll view at y 0, deathPos is (0, -400, 0).
	/// Children 1 to 4 slide from there to -100·i, while children from index 5 on, lying past the
	/// visible height, are placed directly at -100·i with any TweenPosition disabled.
	/// </summary>
	public static void Animation_4(UIGrid m_Grid, UIScrollView m_ScrollView, int startIndex = 0)
	{
		float offsetY = m_ScrollView.transform.localPosition.y;
		float size = m_ScrollView.panel.GetViewSize().y;
		Vector3 deathPos = new Vector3(0, -size - offsetY, 0);
		float width = m_Grid.cellHeight;
		for (int i = startIndex; i < m_Grid.transform.childCount; i++)
		{
			Vector3 targetPos = new Vector3(0, -width * i, 0);
			Transform trs = m_Grid.GetChild(i);
			// Child 0 snaps to the origin; the loop only reaches it when startIndex is 0.
			if (i == 0)
			{
				trs.transform.localPosition = Vector3.zero;
				continue;
			}
			TweenPosition tweenPos;
			if (i * width > size + offsetY)
			{
				tweenPos = trs.GetComponent<TweenPosition>();
				if (tweenPos != null)
				{
					tweenPos.enabled = false;
				}
				trs.transform.localPosition = targetPos;
			}
			else
			{
				tweenPos = trs.GetComponent<TweenPosition>();
				if (tweenPos == null)
				{
					tweenPos = trs.gameObject.AddComponent<TweenPosition>();
				}
				TweenAlpha ta = trs.GetComponent<TweenAlpha>();
				if (ta == null)
				{
					ta = trs.gameObject.AddComponent<TweenAlpha>();
				}
				// Duration and delay both grow with i - startIndex: with startIndex 0, child 2
				// gets duration 0.14 and delay 2 × 0.14 = 0.28, so each row starts later and moves
				// more slowly than the one above it.
				ta.duration = 0.1f + (i - startIndex) * 0.02f;
				ta.from = 0.8f;
				ta.to = 1f;
				ta.delay = i * ta.duration - startIndex * ta.duration;
				ta.ResetToBeginning();
				ta.PlayForward();
				trs.transform.localPosition = deathPos;
				tweenPos.duration = 0.1f + (i - startIndex) * 0.02f;
				tweenPos.method = UITweener.Method.EaseOut;

				tweenPos.delay = i * tweenPos.duration - startIndex * tweenPos.duration;
				tweenPos.from = deathPos;
				tweenPos.to = targetPos;
				tweenPos.ResetToBeginning();
				tweenPos.PlayForward();
			}
		}
	}

	public static void Animation_5(List<GameObject> list)
	{
		if (list == null)
		{
			return;
		}
		for (int i = 0; i < list.Count; i++)
		{
			GameObject go = list[i];
			TweenScale ts = go.GetComponent<TweenScale>();
			if (ts == null)
			{
				ts = go.AddComponent<TweenScale>();
				ts.from = Vector3.one * 1.1f;
				ts.to = Vector3.one;
				ts.duration = 0.1f;
			}
			// Items pop in one after another because each delay is index × 0.1, so item 3 starts
			// at 0.3 s; from, to and duration are set only when a tween is added, while the delay
			// is set every time.
			ts.delay = i * ts.duration;
			ts.ResetToBeginning();
			ts.PlayForward();

			TweenAlpha ta = go.GetComponent<TweenAlpha>();
			if (ta == null)
			{
				ta = go.AddComponent<TweenAlpha>();
				ta.from = 0;
				ta.to = 1;
				ta.duration = 0.1f;
			}

			ta.delay =  i * ta.duration;
			ta.ResetToBeginning();
			ta.PlayForward();
		}
	}

	/// <summary>
	/// Same effect for a single object at a given index, but every setting is rewritten on each
	/// call, so existing tweens are reconfigured too.
	/// </summary>
	public static void Animation_5(GameObject go ,int index)
	{
		TweenScale ts = go.GetComponent<TweenScale>();
		if (ts == null)
		{
			ts = go.AddComponent<TweenScale>();
		}

		ts.from = Vector3.one * 1.1f;
		ts.to = Vector3.one;
		ts.duration = 0.1f;
		ts.delay = index * ts.duration;
		ts.ResetToBeginning();
		ts.PlayForward();
		
		TweenAlpha ta = go.GetComponent<TweenAlpha>();
		if (ta == null)
		{
			ta = go.AddComponent<TweenAlpha>();
		}
		
		ta.from = 0;
		ta.to = 1;
		ta.duration = 0.1f;
		ta.delay =  index * ta.duration;
		ta.ResetToBeginning();
		ta.PlayForward();
	}

	public static void Animation_6(GameObject tweenRoot, float offset = 280, float fDuration = 0.3f)
	{
		TweenPosition tp = tweenRoot.GetComponent<TweenPosition>();
		TweenAlpha ta = tweenRoot.GetComponent<TweenAlpha>();
		UIWidget uiw = tweenRoot.GetComponent<UIWidget>();
		if (uiw == null)
		{
			uiw = tweenRoot.AddComponent<UIWidget>();
		}

		bool isAnchored = uiw.isAnchored;

		// The slide starts offset units to the right of the object's position when the tween is
		// first added and ends at that position; later calls reuse those stored values.
		if (tp == null)
		{
			Vector3 targetPos = tweenRoot.transform.localPosition;
			Vector3 curPos = targetPos;
			tp = tweenRoot.AddComponent<TweenPosition>();
			tp.duration = fDuration;
			curPos.x += offset;
			tp.from =  curPos;
			tp.to = targetPos;
			tp.method = UITweener.Method.EaseOut;
		}
		if (ta == null)
		{
			ta = tweenRoot.AddComponent<TweenAlpha>();
			ta.from = 0.5f;
			ta.to = 1f;
			ta.duration = 0.25f;
		}

		ta.ResetToBeginning();
		ta.PlayForward();

		tweenRoot.transform.localPosition = tp.from;
		tp.ResetToBeginning();
		tp.PlayForward();
	}

	/// <summary>
	/// Slides in from offset units to the right; the positions are captured only when the
	/// TweenPosition is first added.
	/// </summary>
	public static void Animation_7(GameObject go, float offset = 40, float nDuration = 0.15f)
	{
		TweenPosition tp = go.GetComponent<TweenPosition>();
		if (tp == null)
		{
			tp = go.AddComponent<TweenPosition>();
			Vector3 originalPos = go.transform.localPosition;
			Vector3 curPos = originalPos;
			curPos.x += offset;
			go.transform.localPosition = originalPos;
			tp.from = curPos;
			tp.to = originalPos;
			tp.duration = nDuration;
			tp.delay = 0;
		}

		tp.ResetToBeginning();
		tp.PlayForward();
	}

	// 天命界面 开启动画
	public static void Animation_ShowDestiny(GameObject tweenRoot, float offset = 0, float fDuration = 0.4f, GameObject target = null)
	{
		TweenPosition tp = tweenRoot.GetComponent<TweenPosition>();
		TweenAlpha ta = tweenRoot.GetComponent<TweenAlpha>();

		if (tp == null)
			tp = tweenRoot.AddComponent<TweenPosition>();

		tp.ResetToBeginning();
		tp.duration = fDuration;
		// The start keeps the current y and z with x replaced by offset, and the end is the
		// parent's origin: at (30, 20, 0) with offset 0, the object slides from (0, 20, 0) to (0,
		// 0, 0).
		Vector3 fromPos = tweenRoot.transform.localPosition;
		fromPos.x = offset;
		tp.from = fromPos;
		Vector3 targetPos = Vector3.zero;
		tp.to = targetPos;
		tp.method = UITweener.Method.EaseOut;
		tp.enabled = true;
		tp.PlayForward();

		if (ta == null)
			ta = tweenRoot.AddComponent<TweenAlpha>();

		ta.ResetToBeginning();
		ta.from = 0.25f;
		ta.to = 1f;
		ta.duration = 0.5f;
		ta.PlayForward();
	}

	// 天命界面 关闭动画
	public static void Animation_CloseDestiny(GameObject tweenRoot, float offset = 280, float fDuration = 0.4f, float aDuration = 0.3f)
	{
		// Only tweens already on the object, such as those added by Animation_ShowDestiny, are
		// played; without them nothing moves or fades. Position goes from the origin to x = offset
		// with the current y and z, and alpha goes from 1 to 0.
		TweenPosition tp = tweenRoot.GetComponent<TweenPosition>();

		if (tp != null)
		{
			tp.ResetToBeginning();
			tp.duration = fDuration;
			tp.from = Vector3.zero;
			Vector3 targetPos = tweenRoot.transform.localPosition;
			targetPos.x = offset;
			tp.to = targetPos;
			tp.method = UITweener.Method.EaseOut;
			tp.PlayForward();
		}

		TweenAlpha ta = tweenRoot.GetComponent<TweenAlpha>();
		if (ta != null)
		{
			ta.ResetToBeginning();
			ta.from = 1;
			ta.to = 0f;
			ta.duration = aDuration;
			ta.PlayForward();
		}
	}
}
