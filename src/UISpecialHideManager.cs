/*
 * Hides the main UI or the role creation UI for a while, then shows it again after a delay taken
 * from a Tab_UISpecialHide row, using coroutines run by StartCoroutineManager. One lazily created
 * instance holds the row. The role creation path tracks its coroutine, so a new call cancels the
 * one still running.
 */
using Garrevex;
using System.Collections;
using UnityEngine;

public class UISpecialHideManager
{
    private static UISpecialHideManager m_Instance;
    private Coroutine coroutine;

    public static UISpecialHideManager Instacne
    {
        get { 
            if (m_Instance == null)
            {
                return m_Instance = new UISpecialHideManager();
            }
            return m_Instance;
        }
    }

    public bool isDoing = false;

    Tab_UISpecialHide m_Data;

    public void CloseUI(Tab_UISpecialHide Data)
    {
        if (Data == null)
        {
            return;
        }
        m_Data = Data;

        // Earlier runs are not stopped here; each coroutine reads m_Data into a local on its first
        // step.
        StartCoroutineManager.inst.StartCoroutine(UIActiceEffect());
    }


    public void CloseUIForCreateRole(Tab_UISpecialHide Data)
    {
        if (GfxLogicBrige.IsInDemo) return;

        // A running role creation sequence is stopped before a new one starts; the new sequence
        // hides and shows that UI again.
        if(isDoing)
        {
            if(coroutine!=null)
            {
                StartCoroutineManager.inst.StopCor(coroutine);
            }
            isDoing = false;
        }

        if (Data == null)
        {
            return;
        }
        m_Data = Data;

        coroutine = StartCoroutineManager.inst.StartCoroutine(UIActiceEffectSpecial());
    }

    IEnumerator UIActiceEffect()
    {
        Tab_UISpecialHide data = m_Data;
        UIManager.CloseMainUI(data.HideTime);

        // ShowStartTime is in milliseconds, so 1500 waits 1.5 seconds.
        yield return new WaitForSeconds((float)data.ShowStartTime / 1000);

        // The main UI comes back only if no pop-up UI is open at that moment.
        if (!UIManager.IsHavePopUI())
        {
            UIManager.ShowMainUI(data.ShowTime);
        }
        m_Data = null;
    }

    IEnumerator UIActiceEffectSpecial()
    {
        isDoing = true;

        Tab_UISpecialHide data = m_Data;
        UIManager.CloseCreateRoleUI(data.HideTime);

        yield return new WaitForSeconds((float)data.ShowStartTime / 1000);

        UIManager.ShowCreateRoleUI(data.ShowTime);
        isDoing = false;
    }

}
