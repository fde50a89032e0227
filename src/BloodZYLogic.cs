/*
 * Shows a timed tip for the blood activity. While enabled, it adds a UI mask and listens for
 * Event_CloseBloodTips, and it closes UI_BloodActivity by itself after eight seconds. OnDisable
 * removes the listener, the timer and the mask, and OnDestroy repeats that.
 */
using UnityEngine;
using System.Collections;

public class BloodZYLogic : ComponentBase
{
    private GameObject m_panel;
    private UILabel m_Dic; 
    private Coroutine m_closeCoroutine;

	public override void Awake()
    {
        m_panel = transform.Find("GameObject").gameObject;
        m_Dic = transform.Find("GameObject/Arrow/Label").GetComponent<UILabel>();
        m_Dic.text = StrDictionary.GetClientDictionaryString(1400003);

        // OnEnable, called next, stops this timer and starts a new one, so only one countdown
        // runs.
        AutoCloseUI();

        OnEnable();
	}

    private void AutoCloseUI()
    {
        // Runs on the shared coroutine runner rather than this object; each showing restarts the timer
        // and OnDisable stops it.
        if (m_closeCoroutine != null)
        {
            StartCoroutineManager.inst.StopCoroutine(m_closeCoroutine);
        }
        m_closeCoroutine = StartCoroutineManager.inst.StartCoroutine(CloseUI());
    }

    public IEnumerator CloseUI()
    {
        yield return new WaitForSeconds(8);

        UIManager.CloseUI(EUIID.UI_BloodActivity);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseBloodTips, CloseUI2);
        UIManager.AddMask(UIPathData.GetUIPathData(EUIID.UI_BloodActivity));
        AutoCloseUI();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseBloodTips, CloseUI2);
        if (m_closeCoroutine != null)
        {
            StartCoroutineManager.inst.StopCoroutine(m_closeCoroutine);
            // Cleared so that a later OnDisable, called from OnDestroy, finds no coroutine to
            // stop.
            m_closeCoroutine = null;
        }
        UIManager.RemoveMask(UIPathData.GetUIPathData(EUIID.UI_BloodActivity));
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    public void CloseUI2()
    {
        UIManager.CloseUI(EUIID.UI_BloodActivity);
    }
}
