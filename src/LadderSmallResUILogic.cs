/*
 * Drives the small per-round result panel of a ladder match. Awake loads the round result texts,
 * binds the widgets and runs Start. Start fills three round slots and picks a win or lose
 * background from PlayerDataPool's RoundResultList, then starts a one-second countdown that closes
 * the panel. On destruction the panel works out whether the series is decided and, if so, opens
 * the final result UI and fires Event_ShowLadderEndUI. Round codes are 0 for draw, 1 for win and 2
 * for lose throughout.
 */
using Garrevex;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class LadderSmallResUILogic : ComponentBase
{
    private GameObject m_WinUIBg;
    private GameObject m_LoseUIBg;
    private GameObject m_ResultEffectRoot;

    private GameObject m_WinResEffect;
    private GameObject m_LoseResEffect;
    private GameObject m_DrawResEffect;

    private UISprite m_Round1;
    private UISprite m_Round2;
    private UISprite m_Round3;
    private UILabel m_CountTime;
    private UILabel m_round1Label;
    private UILabel m_round2Label;
    private UILabel m_round3Label;

    private string[] m_roundResultLabels;
    /// <summary>
    /// Seconds left; CountTime decrements before it displays, so the first tick shows 3.
    /// </summary>
    private int m_TimtLimit = 4;
    private int timerId = -1;
    /// <summary>
    /// Indexed by round code (0 draw, 1 win, 2 lose), matching m_roundResultLabels.
    /// </summary>
    private string[] m_RoungResultIcons = new string[]
    {
        "icon_dogfall",
        "icon_win",
        "icon_lose"
    };

    /// <summary>
    /// Final result captured in OnDestroy and read inside the ShowUI callback.
    /// </summary>
    int m_ResultType = -1;

    private void InitInspector()
    {
        AttributeList tmpAtt = GetAttrList();
        List<GameObject> tmpObjs = tmpAtt.m_lstGameObj;
        m_WinUIBg = tmpObjs[0];
        m_LoseUIBg = tmpObjs[1];
        m_ResultEffectRoot = tmpObjs[2];
        m_WinResEffect = tmpObjs[3];
        m_LoseResEffect = tmpObjs[4];
        m_DrawResEffect = tmpObjs[5];
        List<UISprite> tmpSprites = tmpAtt.m_lstSprite;
        m_Round1 = tmpSprites[0];
        m_Round2 = tmpSprites[1];
        m_Round3 = tmpSprites[2];
        List<UILabel> tmpLabels = tmpAtt.m_lstLabel;
        m_CountTime = tmpLabels[0];
        m_round1Label = tmpLabels[1];
        m_round2Label = tmpLabels[2];
        m_round3Label = tmpLabels[3];
    }

    public override void Awake()
    {
        m_roundResultLabels = new string[3];
        for (int i = 0; i < m_roundResultLabels.Length; i++)
        {
            // Loads texts 2003110, 2003111 and 2003112 for codes 0, 1 and 2.
            m_roundResultLabels[i] = StrDictionary.GetClientDictionaryString(2003110 + i);
        }
        InitInspector();
        // Start is called directly here, so the panel is filled as soon as the widgets are bound.
        Start();
    }

    private void Start()
    {
        InitPanel();
        // Ticks CountTime every second; timerId is kept so that the last tick can remove the
        // timer.
        timerId = CreateAndAddTimer(0, 1F, -1, false, CountTime);
    }

    public override void OnDestroy()
    {
        //此时回调表示界面销毁，此时如果为胜负最终结果弹出胜负界面
        m_ResultType = GetFinalResult();
        if (m_ResultType != -1)
        {
            // The callback fires the end event once the result UI is shown. IsSuccess is true only
            // for a series win, and CopySceneParam carries the code, so a draw (0) reports
            // IsSuccess false.
            UIManager.ShowUI((int)EUIID.UI_TianTi_Result, (bool bSync, object[] vParam) =>
            {
                GC_CopySceneEnd tmpMsg = new GC_CopySceneEnd();
                tmpMsg.IsSuccess = m_ResultType == 1 ? true : false;
                tmpMsg.CopySceneParam = m_ResultType;
                CEventManager.Instance.FireEvent(EEventType.Event_ShowLadderEndUI, tmpMsg);
            });
        }
    }

    private void InitPanel()
    {
        List<int> tmpResult = GameManager.gameManager.PlayerDataPool.LadderMatchData.RoundResultList;
        // Slots past the recorded rounds get -1, which SetRountResult treats as empty; for
        // example, two results fill rounds 1 and 2 and clear round 3.
        for (int i = 0; i < 3; i++)
        {
            if (i < tmpResult.Count)
            {
                switch (i)
                {
                    case 0:
                        SetRountResult(m_Round1, m_round1Label, tmpResult[i]);
                        break;
                    case 1:
                        SetRountResult(m_Round2, m_round2Label, tmpResult[i]);
                        break;
                    case 2:
                        SetRountResult(m_Round3, m_round3Label, tmpResult[i]);
                        break;
                }
            }
            else
            {
                switch (i)
                {
                    case 0:
                        SetRountResult(m_Round1, m_round1Label, -1);
                        break;
                    case 1:
                        SetRountResult(m_Round2, m_round2Label, -1);
                        break;
                    case 2:
                        SetRountResult(m_Round3, m_round3Label, -1);
                        break;
                }
            }
        }

        // The latest round chooses the backdrop and effect: a win or a draw uses the win
        // background, and a loss uses the lose one. The chosen effect prefab is instantiated under
        // m_ResultEffectRoot.
        int tmpResultIdx = tmpResult[tmpResult.Count - 1];
        switch (tmpResultIdx)
        {
            case 1:
                m_WinUIBg.SetActive(true);
                m_LoseUIBg.SetActive(false);
                NGUITools.AddChild(m_ResultEffectRoot, m_WinResEffect);
                break;
            case 0:
                m_WinUIBg.SetActive(true);
                m_LoseUIBg.SetActive(false);
                NGUITools.AddChild(m_ResultEffectRoot, m_DrawResEffect);
                break;
            case 2:
                m_WinUIBg.SetActive(false);
                m_LoseUIBg.SetActive(true);
                NGUITools.AddChild(m_ResultEffectRoot, m_LoseResEffect);
                break;
        }

        // The countdown label is shown only while the series is undecided.
        if (GetFinalResult() == -1)
        {
            m_CountTime.gameObject.SetActive(true);
        }
        else
        {
            m_CountTime.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 0平，1胜利，2战败，-1未结束
    /// </summary>
    private int GetFinalResult()
    {
        // Counts each code, then applies the checks in order, and a later match overrides an
        // earlier one. Examples: [1, 1] gives 1; [2, 0, 2] gives 2; [0, 0, 1] gives 1; [1, 2, 0]
        // gives 0; [0, 0, 0] gives 0; [1, 2] and [0, 1] stay -1. Codes outside 0 to 2 are not
        // counted.
        int winNum = 0;
        int LoseNum = 0;
        int drawNum = 0;
        List<int> tmpResult = GameManager.gameManager.PlayerDataPool.LadderMatchData.RoundResultList;
        for (int i = 0; i < tmpResult.Count; i++)
        {
            switch (tmpResult[i])
            {
                case 0:
                    drawNum++;
                    break;
                case 1:
                    winNum++;
                    break;
                case 2:
                    LoseNum++;
                    break;
            }
        }
        int tmpFinalResult = -1;
        if (winNum == 2)
        {
            tmpFinalResult = 1;
        }
        if (LoseNum == 2)
        {
            tmpFinalResult = 2;
        }
        if (drawNum == 3)
        {
            tmpFinalResult = 0;
        }
        if (drawNum == 2 && winNum == 1)
        {
            tmpFinalResult = 1;
        }
        if (drawNum == 2 && LoseNum == 1)
        {
            tmpFinalResult = 2;
        }
        if (drawNum == 1 && LoseNum == 1 && winNum == 1)
        {
            tmpFinalResult = 0;
        }
        return tmpFinalResult;
    }

    private void SetRountResult(UISprite m_Round, UILabel m_roundLabel, int nResult)
    {
        // Codes outside 0 to 2, such as the -1 used for unplayed rounds, blank both the sprite and
        // the label.
        if (nResult >= 0 && nResult <= 2)
        {
            m_Round.spriteName = m_RoungResultIcons[nResult];
            m_roundLabel.text = m_roundResultLabels[nResult];
        }
        else
        {
            m_Round.spriteName = "";
            m_roundLabel.text = "";
        }
    }

    private void CountTime(object o)
    {
        // Counts from 4 down to 0 over four ticks, showing the remaining seconds inside an NGUI
        // colour tag followed by a dictionary suffix; at zero the timer is removed and the panel
        // is closed.
        m_TimtLimit -= 1;
        StringBuilder tmpSb = MyStrBuilder.Get();
        tmpSb.Append("[34BA45]");
        tmpSb.Append(m_TimtLimit);
        tmpSb.Append(StrDictionary.GetClientDictionaryString(1662286));
        string tmpTime = tmpSb.ToString();
        MyStrBuilder.Recycle(tmpSb);
        m_CountTime.text = tmpTime;
        if (m_TimtLimit == 0)
        {
            RemoveTimer(timerId);
            UIManager.CloseUI((int)EUIID.UI_TianTi_Small_Result,true);
        }
    }
}
