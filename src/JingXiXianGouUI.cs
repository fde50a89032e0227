/*
 * Shows the player's limited-time purchase offers in a scrolling grid and closes the panel. On
 * wake it binds its inspector slots, checks whether any offer is still open, then builds one row
 * per visible offer from the player data pool. When every offer is done it fires an event with
 * false to hide the entry button and shows a tip. Closing can first open a confirmation box whose
 * result is stored in GameManager.JingXiXianGouPanel. That stored value suppresses the box on
 * later closes.
 */
using System;
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

public class JingXiXianGouUI : ComponentBase
{
    private UIScrollView m_ScrollView;
    private UIGrid m_Grid;
    private GameObject m_JingXiXianGouUnit;

    /// <summary>
    /// Created once in InitInspector and passed to both the hide and the row-fetch calls, so it
    /// must exist before RefreshJingXiXianGou runs.
    /// </summary>
    private GameObject itemRoot01 = null;

    // Use this for initialization
    public override void Awake()
    {
        InitInspector();
        this.Start();
    }

    /// <summary>
    /// Reads the AttributeList slots by position: game objects 0, 1 and 2 are the scroll view, the
    /// grid and the row template, and button 0 is close. The prefab must keep this order.
    /// </summary>
    private void InitInspector()
    {
        AttributeList args = transform.GetComponent<AttributeList>();
        var argsGo = args.m_lstGameObj;
        var argsBtn = args.m_lstUIButton;
        {
            int i = 0;
            m_ScrollView = argsGo[i++].GetComponent<UIScrollView>();
            m_Grid = argsGo[i++].GetComponent<UIGrid>();
            m_JingXiXianGouUnit = argsGo[i++];
        }

        {
            int i = 0;
            argsBtn[i++].onClick.Add(new EventDelegate(OnClickCloseBtn));
        }

        if (itemRoot01 == null)
        {
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        }
    }

    private void Start()
    {
        this.CheckJingXiXianGouBtn();
        RefreshJingXiXianGou();
    }

    /// <summary>
    /// Does nothing when the data list is null. Entries missing from the table, or whose mission
    /// flag is set, get no row.
    /// </summary>
    private void RefreshJingXiXianGou()
    {
        if (GameManager.gameManager.PlayerDataPool.JingXiXianGouData != null)
        {
            int child_count = m_Grid.gameObject.transform.childCount;
            if (child_count > 0)
            {
                // Hides existing rows first so that entries no longer shown do not stay visible.
                NGUITools.HideChildren(m_Grid, itemRoot01);
            }

            List<WELTATROJingXiXianGouUnit> datas = GameManager.gameManager.PlayerDataPool.JingXiXianGouData;
            for (int i = 0; i < datas.Count; i++)
            {
                WELTATROJingXiXianGouUnit data = datas[i];
                var dataItemOrigin = DataInstance<Tab_SYHJingXiXianGouBase>.Instance.GetDataById(data.Id);
                if (dataItemOrigin == null)
                {
                    continue;
                }

                if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(
                        (EMissionFlagId)dataItemOrigin.FlagId))
                {
                    continue;
                }

                // Type 0 rows appear only while DelTime has not passed the server time, and Type 1
                // rows always appear. Any other Type is skipped.
                if ((data.Type == 0 && data.DelTime >= ServerTimeHelper.CurServerTime) || data.Type == 1)
                {
                    GameObject root = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_JingXiXianGouUnit);

                    JingXiXianGouUnit unit = this.CheckAndAddComp<JingXiXianGouUnit>(root, true);
                    if (unit != null)
                    {
                        // The row reads the table again by Id and sets up its own countdown.
                        unit.SetJingXiXianGouUnit(datas[i]);
                    }
                }
            }

            // Layout runs after all rows are placed, so the grid repacks and the scroll view
            // returns to its start.
            m_Grid.Reposition();
            m_ScrollView.ResetPosition();
        }
    }

    /// <summary>
    /// Counts entries that are done, meaning their flag is set or they are Type 0 with DelTime
    /// past. Entries missing from the table are never counted, so a single such entry keeps the
    /// button shown.
    /// </summary>
    private void CheckJingXiXianGouBtn()
    {
        List<WELTATROJingXiXianGouUnit> data = GameManager.gameManager.PlayerDataPool.JingXiXianGouData;
        if (data != null && data.Count > 0)
        {
            int num = 0;
            for (int i = 0; i < data.Count; i++)
            {
                WELTATROJingXiXianGouUnit unit = data[i];
                var TabItem = DataInstance<Tab_SYHJingXiXianGouBase>.Instance.GetDataById(unit.Id);
                if (TabItem != null)
                {
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(
                            (EMissionFlagId)TabItem.FlagId) ||
                        (unit.DelTime < ServerTimeHelper.CurServerTime && unit.Type == 0))
                    {
                        num++;
                    }
                }
            }

            // For example, with 3 entries, 2 flagged and 1 expired, num is 3 and the button is
            // hidden.
            if (num == data.Count)
            {
                CEventManager.Instance.FireEvent(EEventType.Event_ShowJingXiXianGouButton, false);
                MessageTipManager.ShowTips(3124);
            }
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ShowJingXiXianGouButton, false);
            MessageTipManager.ShowTips(3124);
        }
    }

    public void OnClickCloseBtn()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        // Once the stored panel flag is true, closing skips the confirmation box.
        if (!GameManager.gameManager.JingXiXianGouPanel && IsShowMessageBox())
        {
            var title = StrDictionary.GetClientDictionaryString(3150);
            var leftLabel = StrDictionary.GetClientDictionaryString_WithNameSex(3151);
            var btnLabel = StrDictionary.GetClientDictionaryString(3152);
            var alert = StrDictionary.GetClientDictionaryString(3153);
            MessageBoxLogic.OpenOptionCancelOkBox(title, null, null, ClickCloseBtn, leftLabel,
                NGUIText.Alignment.Center, -1, -1, alert, btnLabel, false);
        }
        else
        {
            ClickCloseBtn(null);
        }
    }

    /// <summary>
    /// The message box calls this with its result, and a direct close passes null. A non-null value
    /// is stored as the panel flag.
    /// </summary>
    private void ClickCloseBtn(object parm)
    {
        if (parm != null)
        {
            bool isDontShow = Convert.ToBoolean(parm);
            GameManager.gameManager.JingXiXianGouPanel = isDontShow;
        }

        UIManager.CloseUI(UIInfo.JingXiXianGou);
        CEventManager.Instance.FireEvent(EEventType.Event_JingXiXianGouAnimator, false);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
    }

    /// <summary>
    /// Returns true when any entry is not done or is missing from the table. Here an entry counts
    /// as done if its flag is set or its DelTime is past, whatever its Type.
    /// </summary>
    private bool IsShowMessageBox()
    {
        List<WELTATROJingXiXianGouUnit> data = GameManager.gameManager.PlayerDataPool.JingXiXianGouData;
        if (data != null && data.Count > 0)
        {
            int num = 0;
            for (int i = 0; i < data.Count; i++)
            {
                WELTATROJingXiXianGouUnit unit = data[i];
                var TabItem = DataInstance<Tab_SYHJingXiXianGouBase>.Instance.GetDataById(unit.Id);
                if (TabItem != null)
                {
                    if (GameManager.gameManager.MissionManager.Missions.GetMissionFlagById(
                            (EMissionFlagId)TabItem.FlagId) ||
                        (unit.DelTime < ServerTimeHelper.CurServerTime))
                    {
                        num++;
                    }
                }
            }

            if (num == data.Count)
            {
                return false;
            }
        }
        else
        {
            return false;
        }

        return true;
    }
}
