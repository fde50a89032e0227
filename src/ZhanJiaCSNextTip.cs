/*
 * Popup offered after a stage run: it can start a free challenge of the player's highest stage and
 * remembers the state of a checkbox. The enter button sends the same two requests as the main
 * screen, with IsFreeChallenge set, stores the checkbox state on the ZhanJia data, fires the
 * exit-state reset event, and closes UI 596.
 */
using UnityEngine;
using Garrevex;

public class ZhanJiaCSNextTip : ComponentBase
{
    GameObject m_Obj;
    /// <summary>
    /// Checkbox state; m_Obj is shown exactly when this is true.
    /// </summary>
    bool m_Select;

    public override void Awake()
    {
        AttributeList list = GetAttrList();
        m_Obj = list.m_lstGameObj[0];
        list.m_lstUIButton[0].onClick.Add(new EventDelegate(CloseOnClick));
        list.m_lstUIButton[1].onClick.Add(new EventDelegate(EnterBtnOnClick));
        // Buttons 0 and 2 both close the popup.
        list.m_lstUIButton[2].onClick.Add(new EventDelegate(CloseOnClick));
        list.m_lstUIButton[3].onClick.Add(new EventDelegate(SelectOnClick));
    }

    void CloseOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1f);
        UIManager.CloseUI(596, true);
    }

    void EnterBtnOnClick()
    {
        int maxChapterId = GameManager.gameManager.PlayerDataPool.ZhanJiaData.GetMaxChapterId();
        // A negative highest stage id means there is no stage to challenge, so nothing is sent.
        if (maxChapterId < 0)
            return;

        Tab_ShenWangZhanJiaCsBase sceneData = DataInstance<Tab_ShenWangZhanJiaCsBase>.Instance.GetDataById(maxChapterId);
        Tab_CopySceneLimit copySceneData = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(sceneData.CopySceneId);
        if (copySceneData == null)
            return;

        CG_RequestZhanJiaChallenge msg = new CG_RequestZhanJiaChallenge();
        msg.ChallengeId = maxChapterId;
        msg.IsFreeChallenge = true;
        NetworkSystem.Instance.SendMessage(msg);
        CG_RequestGoToCopyScene msg1 = new CG_RequestGoToCopyScene();
        msg1.CopySceneId = copySceneData.Id;
        NetworkSystem.Instance.SendMessage(msg1);
        GameManager.gameManager.PlayerDataPool.ZhanJiaData.CurCSChapterId = maxChapterId;
        GameManager.gameManager.PlayerDataPool.ZhanJiaData.ShowNextBtn = false;
        // The checkbox value is passed on through the shared ZhanJia data before the popup closes.
        GameManager.gameManager.PlayerDataPool.ZhanJiaData.m_ShowNextSelect = m_Select;
        CEventManager.Instance.FireEvent(EEventType.Event_ResetExitState, null);
        CloseOnClick();
    }

    void SelectOnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021, 1f);
        if (m_Select == false)
        {
            m_Select = true;
            m_Obj.SetActive(true);
        }
        else
        {
            m_Select = false;
            m_Obj.SetActive(false);
        }
    }
}
