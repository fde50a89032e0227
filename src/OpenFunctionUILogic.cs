/*
 * Plays the announcement shown when a feature unlocks, then flies its icon to the spot the row's
 * UIName and MovePath point to on the main UI. An Event_OpenFuncInit event stores the table row in
 * m_Data, fills the icon, name and description copies and activates m_HideObj. When object 1's
 * fade ends, CallBack_First restarts the intro tweens and enables m_HideObj's fade, whose end
 * calls PlayMove; a click on the mask can start the flight earlier. PlayMoveAnim has InitMove
 * compute the tween's end point before enabling it, and the tween's end leads through
 * CallBack_Second to HideUI, which closes the panel and runs the per-ID follow-ups.
 */
using Garrevex;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OpenFunctionUILogic : ComponentBase
{
    private GameObject m_HideObj;
    /// <summary>
    /// Carries the icon copy; its TweenPosition 'to' is rewritten by InitMove before each flight.
    /// </summary>
    private GameObject m_MoveObj;
    private GameObject m_EffectRoot;
    private UISprite m_FuncIconCopy;
    private UILabel m_FuncNameCopy;
    private UILabel m_FuncDescCopy;

    private GameObject m_MoveEffectRoot;
    private Tab_FunctionBase m_Data;
    /// <summary>
    /// IDs whose flight target is the child of the MovePath node at the row's place in the
    /// bottom-right menu, rather than the node itself; filled in Awake.
    /// </summary>
    private List<int> m_BottomRightFuncIds;
    private GameObject m_Effect5;
    private GameObject m_Mask;

    #region 动态飞行动画逻辑
    /// <summary>
    /// Intro tweens collected in InitAttr; CallBack_First rewinds and replays all three lists
    /// together.
    /// </summary>
    private List<TweenPosition> m_TweenPos = new List<TweenPosition>();
    private List<TweenScale> m_TweenScale = new List<TweenScale>();
    private List<TweenAlpha> m_TweenAlpha = new List<TweenAlpha>();
    /// <summary>
    /// Cleared by PlayMove, after which OnClickPlayMove returns at once, so a click cannot start a
    /// second flight over the automatic one.
    /// </summary>
    private bool bCanClick = true;
    public override void Awake()
    {
        InitAttr();
        // 主界面右下ID
        m_BottomRightFuncIds = new List<int>();
        m_BottomRightFuncIds.Add(10);
        m_BottomRightFuncIds.Add(17);
        m_BottomRightFuncIds.Add(1);
        m_BottomRightFuncIds.Add(28);
        m_BottomRightFuncIds.Add(136);
        m_BottomRightFuncIds.Add(69);
        m_BottomRightFuncIds.Add(13);
        m_BottomRightFuncIds.Add(35);
        m_BottomRightFuncIds.Add(34);
        m_BottomRightFuncIds.Add(48);
        m_BottomRightFuncIds.Add(27);
        m_BottomRightFuncIds.Add(32);
        m_BottomRightFuncIds.Add(147);
        m_BottomRightFuncIds.Add(149);
        m_BottomRightFuncIds.Add(154);
        m_BottomRightFuncIds.Add(163);
        m_BottomRightFuncIds.Add(173);
        m_BottomRightFuncIds.Add(195);
        m_BottomRightFuncIds.Add(516);
        m_BottomRightFuncIds.Add(206);
        OnEnable(); // 初始化的时候没有走OnEnable方法
    }
    /// <summary>
    /// Binds by position in the AttributeList: sprite 0 is the icon copy, labels 0 and 1 the name
    /// and description, and game objects 0, 2, 3, 4 and 5 the final effect, flying object, hidden
    /// object and effect roots. Reordering the list breaks these bindings and the ones OnDestroy
    /// reads again.
    /// </summary>
    private void InitAttr()
    {
        AttributeList Attr = GetAttrList();
        List<GameObject> ObjList = Attr.m_lstGameObj;
        m_FuncIconCopy = Attr.m_lstSprite[0];
        m_FuncNameCopy = Attr.m_lstLabel[0];
        m_FuncDescCopy = Attr.m_lstLabel[1];
        m_Effect5 = ObjList[0];
        // When object 1's fade finishes, CallBack_First starts the intro tweens.
        ObjList[1].GetComponent<TweenAlpha>().onFinished.Add(new EventDelegate(CallBack_First));

        m_MoveObj = Attr.m_lstGameObj[2];
        // Clearing first leaves CallBack_Second as the only handler on the flight tween.
        m_MoveObj.GetComponent<TweenPosition>().onFinished.Clear();
        m_MoveObj.GetComponent<TweenPosition>().onFinished.Add(new EventDelegate(CallBack_Second));
        m_HideObj = Attr.m_lstGameObj[3];
        m_EffectRoot = Attr.m_lstGameObj[4];
        m_MoveEffectRoot = Attr.m_lstGameObj[5];
        // The flight starts on its own once the hidden object's fade ends.
        m_HideObj.GetComponent<TweenAlpha>().SetOnFinished(PlayMove);
        // The final effect stays off until HideUI shows it after the flight.
        m_Effect5.SetActive(false);
        m_Mask = Attr.m_lstUIButton[0].gameObject;
        Attr.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickPlayMove));

        // 保存需要渐变动画对象
        m_TweenAlpha.Add(ObjList[7].GetComponent<TweenAlpha>());
        m_TweenPos.Add(ObjList[7].GetComponent<TweenPosition>());
        m_TweenAlpha.Add(ObjList[8].GetComponent<TweenAlpha>());
        m_TweenScale.Add(ObjList[8].GetComponent<TweenScale>());
        m_TweenAlpha.Add(ObjList[9].GetComponent<TweenAlpha>());
        m_TweenScale.Add(ObjList[9].GetComponent<TweenScale>());
        m_TweenAlpha.Add(ObjList[10].GetComponent<TweenAlpha>());
        // Object 10 adds only a fade and objects 11 and 12 only a scale, so the three lists differ
        // in length.
        m_TweenScale.Add(ObjList[11].GetComponent<TweenScale>());
        m_TweenScale.Add(ObjList[12].GetComponent<TweenScale>());
        m_TweenAlpha.Add(m_FuncDescCopy.GetComponent<TweenAlpha>());
        m_TweenPos.Add(m_FuncDescCopy.GetComponent<TweenPosition>());
        m_TweenAlpha.Add(m_FuncNameCopy.GetComponent<TweenAlpha>());
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<Tab_FunctionBase>(EEventType.Event_OpenFuncInit, OpenFuncInit);
    }
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Tab_FunctionBase>(EEventType.Event_OpenFuncInit, OpenFuncInit);
        // m_Data is only set by OpenFuncInit, so it is still null when disabling before any event
        // arrives. ID 10 is left out here because HideUI runs its own path search for it after the
        // 8 second wait.
        if (m_Data != null && m_Data.ID != 10)
        {
            GameManager.gameManager.MissionManager.OnMainMissionPathSearch();
        }
    }
    /// <summary>
    /// Detaches the handlers set in InitAttr by reading AttributeList slots 2 and 3 and the first
    /// button again, so those slots must still hold the same objects.
    /// </summary>
    public override void OnDestroy()
    {
        m_FuncIconCopy = null;
        m_FuncNameCopy = null;
        m_MoveEffectRoot = null;
        AttributeList Attr = transform.GetComponent<AttributeList>();
        Attr.m_lstGameObj[2].GetComponents<TweenPosition>()[0].onFinished.Clear();
        Attr.m_lstGameObj[3].GetComponents<TweenAlpha>()[0].onFinished.Clear();
        Attr.m_lstUIButton[0].onClick.Clear();
    }
    /// <summary>
    /// Starts one announcement: stores the row for every later step, fires menu events chosen by
    /// MovePath, shows the main UI with popups and the listed tip UIs closed, fills the copies and
    /// activates m_HideObj.
    /// </summary>
    private void OpenFuncInit(Tab_FunctionBase vData)
    {
        m_Data = vData;
        CEventManager.Instance.FireEvent(EEventType.Event_OnMenuOpen);
        // The two MovePath checks are independent, so a path containing both markers fires both
        // events.
        if (vData.MovePath.Contains("TopRight"))
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowFunctionQiPao, m_Data.ID);
        }
        if (vData.MovePath.Contains("BottomRightMenu"))
        {
            CEventManager.Instance.FireEvent(EEventType.Event_Update_Common_FunctionOpen);
        }
        UIManager.ShowMainUI();
        UIManager.Instance().CloseAllPopUI();
        UIManager.CloseAllTipUI(182);

        // Rows whose FuncIcon contains Nil leave the icon, labels and move effect untouched.
        if (!vData.FuncIcon.Contains("Nil"))
        {
            m_FuncIconCopy.enabled = true;
            m_FuncIconCopy.spriteName = vData.FuncIcon;
            m_FuncIconCopy.MakePixelPerfect();
            m_FuncNameCopy.text = vData.FunctionName;
            m_FuncDescCopy.text = StrDictionary.GetClientDictionaryString(vData.FuncDescId);

            if (m_MoveEffectRoot != null && !m_MoveEffectRoot.activeSelf)
            {
                m_MoveEffectRoot.SetActive(true);
            }
        }
        m_HideObj.SetActive(true);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22014);
    }
    /// <summary>
    /// 初始化飞行动画
    /// </summary>
    /// <param name="vData"></param>
    private void InitMove(Tab_FunctionBase vData)
    {
        if (vData == null) return;

        GameObject uiObj = UIManager.GetUIByName(vData.UIName);
        if (uiObj != null)
        {
            Transform moveTarget = uiObj.transform.Find(vData.MovePath);
            if (moveTarget == null)
            {
                LogModule.ErrorLog("表 Tab_FunctionBase ID 為 " + vData.ID + " " + vData.FunctionName + " 功能的數據飛行目標 "
                   + vData.UIName + "/" + vData.MovePath + " 路徑配置錯誤!");
                return;
            }

            // IsSunFunc rows aim at the path node itself even if their ID is in the bottom-right
            // list.
            if (vData.IsSunFunc)
            {
                GameObject obj = moveTarget.gameObject;
                if (obj != null)
                {
                    Vector3 world = obj.transform.TransformPoint(m_MoveObj.transform.localPosition);
                    Vector3 local = m_MoveObj.transform.InverseTransformPoint(world);
                    m_MoveObj.GetComponent<TweenPosition>().to = local;
                }
                else
                {
                    LogModule.ErrorLog("Tab_FunctionBase MovePath is Error");
                }
            }
            else
            {
                // Checks m_Data.ID; PlayMoveAnim passes m_Data as vData, so both name the same
                // row.
                if (m_BottomRightFuncIds.Contains(m_Data.ID))
                {
                    List<Tab_BottomRightMenu> dataList = new List<Tab_BottomRightMenu>();
                    List<Tab_BottomRightMenu> tabList = DataInstance<Tab_BottomRightMenu>.Instance.ListData;
                    for (int i = 0; i < tabList.Count; i++)
                    {
                        dataList.Add(tabList[i]);
                    }

                    // Sorting a copy by SortId rebuilds the menu order without reordering the
                    // shared table list.
                    dataList.Sort((left, right) => { return left.SortId - right.SortId; });

                    List<Tab_BottomRightMenu> BottomRightList = new List<Tab_BottomRightMenu>();
                    
                    for (int i = 0; i < dataList.Count; i++)
                    {
                        Tab_BottomRightMenu item = dataList[i];
                        // An entry counts as shown when its FunctionBaseID bit is set in
                        // FunctionOpen or the ID is -1. Example: sorted A(open), B(closed), C(-1),
                        // D(this function, open) give A, C, D, so nIndex is 2; if the function's
                        // bit is not set yet, nIndex stays 0 and the first child is used.
                        if (BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, item.FunctionBaseID) ||
                            item.FunctionBaseID == -1)
                        {
                            BottomRightList.Add(item);
                        }
                    }

                    int nIndex = 0;
                    for (int i = 0; i < BottomRightList.Count; i++)
                    {
                        if (BottomRightList[i].FunctionBaseID == m_Data.ID)
                        {
                            nIndex = i;
                            break;
                        }
                    }

                    // An index past the last child logs an error and keeps the old target.
                    if (nIndex < moveTarget.childCount)
                    {
                        Transform child = moveTarget.GetChild(nIndex);
                        if (child != null)
                        {
                            Vector3 world = child.TransformPoint(m_MoveObj.transform.localPosition);
                            Vector3 local = m_MoveObj.transform.InverseTransformPoint(world);
                            m_MoveObj.GetComponent<TweenPosition>().to = local;

                        }
                        else
                        {
                            LogModule.ErrorLog(string.Format("Tab_FunctionBase MovePath is Error  ID:{0},MovePath:{1},nIndex:{2}", vData.ID, vData.MovePath, nIndex));
                        }
                    }
                    else
                    {
                        LogModule.ErrorLog(string.Format("Tab_FunctionBase MovePath is Error  ID:{0},MovePath:{1},nIndex:{2}", vData.ID, vData.MovePath, nIndex));
                    }
                }
                else
                {
                    GameObject obj = moveTarget.gameObject;
                    if (obj != null)
                    {
                        Vector3 world = obj.transform.TransformPoint(m_MoveObj.transform.localPosition);
                        Vector3 local = m_MoveObj.transform.InverseTransformPoint(world);
                        m_MoveObj.GetComponent<TweenPosition>().to = local;
                    }
                    else
                    {
                        LogModule.ErrorLog(string.Format("Tab_FunctionBase MovePath is Error  ID:{0},MovePath:{1}", vData.ID, vData.MovePath));
                    }
                }
            }
        }
        else
        {
            LogModule.ErrorLog("Tab_FunctionBase UIName is Error" + vData.ID);
        }
    }
    /// <summary>
    /// Rewinds and replays every intro tween, then enables m_HideObj's fade, whose end calls
    /// PlayMove.
    /// </summary>
    public void CallBack_First()
    {
        // 播放渐变动画
        for (int i = 0; i < m_TweenScale.Count; i++)
        {
            m_TweenScale[i].ResetToBeginning();
            m_TweenScale[i].PlayForward();
        }
        for (int i = 0; i < m_TweenAlpha.Count; i++)
        {
            m_TweenAlpha[i].ResetToBeginning();
            m_TweenAlpha[i].PlayForward();
        }
        for (int i = 0; i < m_TweenPos.Count; i++)
        {
            m_TweenPos[i].ResetToBeginning();
            m_TweenPos[i].PlayForward();
        }
        m_HideObj.GetComponent<TweenAlpha>().enabled = true;
    }
    private void PlayMove()
    {
        bCanClick = false;
        PlayMoveAnim();
    }

    private void OnClickPlayMove()
    {
        if (!bCanClick)
        {
            return;
        }
        PlayMoveAnim();
    }
    /// <summary>
    /// Hiding the mask here also stops clicks from reaching OnClickPlayMove during the flight.
    /// </summary>
    private void PlayMoveAnim()
    {
        m_HideObj.SetActive(false);
        m_Mask.SetActive(false);
        InitMove(m_Data);

        var tweenPos = m_MoveObj.GetComponent<TweenPosition>();
        //更新飞行位置，否则飞行目标位置依然是上一次飞行校准之前的位置
        tweenPos.enabled = true;
    }
    /// <summary>
    /// Runs when the flight tween ends. HideUI runs on the StartCoroutineManager object, so it does
    /// not depend on this component staying active. For ID 10 with a StoryMovId other than -1, the
    /// main UI closes while the story plays, and OnMOVEnd shows it again.
    /// </summary>
    public void CallBack_Second()
    {
        StartCoroutineManager.inst.StartCoroutine(HideUI());
        if (m_Data.ID == 10)
        {
            int StoryId = m_Data.StoryMovId;
            if (StoryId != -1)
            {
                UIManager.CloseMainUI();
                StoryManager.Instance.Play(StoryId, OnMOVEnd);
            }
        }
    }

    private void OnMOVEnd(object vDataObj, int nSelectNum = 1)
    {
        UIManager.ShowMainUI(1000);
    }
    /// <summary>
    /// Started only from HideUI, for ID 48.
    /// </summary>
    IEnumerator ShowAvatarPaoPao()
    {
        yield return new WaitForSeconds(0.2f);
        CEventManager.Instance.FireEvent(EEventType.Event_AvatarPaoPao);
    }
    /// <summary>
    /// Shows the final effect and hides the icon copy, then closes UI 182 after one second; ID 10
    /// also waits eight more seconds before the mission path search.
    /// </summary>
    IEnumerator HideUI()
    {
        m_Effect5.SetActive(true);
        m_FuncIconCopy.enabled = false;
        if (m_MoveEffectRoot != null && m_MoveEffectRoot.activeSelf)
        {
            m_MoveEffectRoot.SetActive(false);
        }
        yield return new WaitForSeconds(1.0f);
        if (m_Data.ID == 48)
        {
            StartCoroutineManager.inst.StartCoroutine(ShowAvatarPaoPao());
        }
        UIManager.CloseUI(182, true, false);
        if (m_Data.ID == 10)
        {
            yield return new WaitForSeconds(8.0f);
            GameManager.gameManager.MissionManager.OnMainMissionPathSearch();
        }
    }

    #endregion

}
