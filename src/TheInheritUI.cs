/*
 * On enable it builds one chapter row per Tab_TheInherit row and hands ShowChapter to each row's
 * Init. It then clicks the row of the player's current section, or the first row if that section
 * has none. ShowChapter reuses a pool of mission row objects, fills one per achievement id of the
 * chapter, and hides the rest. An Event_TheInherit notice only refreshes the states of the rows
 * already shown, without rebuilding them. The static CheckPlayMov plays the function's story at
 * most once and reopens the main UI when it ends.
 */
using System.Collections.Generic;
using Garrevex;
using UnityEngine;

/// <summary>
/// The inherit (传承) window, UI 492: the chapters of Tab_TheInherit on the left (those above the
/// player's current section are locked) and the achievement missions of the chosen chapter on the
/// right. Mission states come from the honour data and refresh when the inherit data changes.
/// Widgets: "ChapterList" and "MissionList" (UIGrid) whose first child is the template of a row,
/// "CloseBtn".
/// </summary>
public class TheInheritUI : ComponentBase
{
    /// <summary>Function id (bit of PlayerData.FunctionOpen and Tab_FunctionBase row) of the inherit function.</summary>
    public const int FunctionId = 503;
    /// <summary>
    /// Passed to UIManager.CloseUI when the close button is clicked.
    /// </summary>
    private const int UIId = 492;

    private UIGrid m_ChapterGrid;
    private UIGrid m_MissionGrid;
    private GameObject m_ChapterTemplate;
    private GameObject m_MissionTemplate;
    /// <summary>
    /// Wrappers for the rows of the chapter now shown, rebuilt on every ShowChapter call.
    /// </summary>
    private readonly List<TheInheritMissionItem> m_Missions = new List<TheInheritMissionItem>();
    /// <summary>
    /// Row objects kept across chapters; the list grows to the largest chapter and never shrinks.
    /// </summary>
    private readonly List<GameObject> m_MissionObjs = new List<GameObject>();
    private Tab_TheInherit m_CurChapter;

    /// <summary>The player's achievement record for the id (null when there is none yet).</summary>
    public static WELTATROAchievementUnitData GetTheInheritAchievement(int nAchievementId)
    {
        return GameManager.gameManager.PlayerDataPool.HonorData.GetAchvWELTATRODataById(nAchievementId);
    }

    /// <summary>
    /// Plays the inherit function's story once: only while its mov has not been played and the
    /// function is open (TheInheritEvent.GetMovState). Returns true when the story starts.
    /// </summary>
    public static bool CheckPlayMov()
    {
        WELTATROInheritData inheritData = GameManager.gameManager.PlayerDataPool.InheritData;
        // MovStatu is set to 1 before playing, so a second call returns false even while the story
        // is still running.
        if (inheritData == null || inheritData.MovStatu > 0)
        {
            return false;
        }
        // A missing hook counts as the function being closed.
        if (TheInheritEvent.GetMovState == null || !TheInheritEvent.GetMovState())
        {
            return false;
        }
        Tab_FunctionBase function = DataInstance<Tab_FunctionBase>.Instance.GetDataById(FunctionId);
        // A StoryMovId of -1 means the function has no story to play.
        if (function == null || function.StoryMovId == -1)
        {
            return false;
        }
        inheritData.MovStatu = 1;
        // The main UI is closed for the story, and OnMovEnd shows it again.
        UIManager.CloseMainUI();
        StoryManager.Instance.Play(function.StoryMovId, OnMovEnd);
        return true;
    }

    private static void OnMovEnd(object vDataObj, int nSelectNum)
    {
        UIManager.ShowMainUI(1000);
    }

    public override void Awake()
    {
        m_ChapterGrid = FindGrid("ChapterList", out m_ChapterTemplate);
        m_MissionGrid = FindGrid("MissionList", out m_MissionTemplate);
        Transform closeBtn = transform.Find("CloseBtn");
        if (closeBtn != null)
        {
            UIEventListener.Get(closeBtn.gameObject).onClick = OnCloseClick;
        }
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_TheInherit, UpdateMissionState);
        InitChapters();
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_TheInherit, UpdateMissionState);
    }

    /// <summary>
    /// The first child is the row template and is hidden so it never shows as a row. A missing list
    /// leaves both the grid and the template null.
    /// </summary>
    private UIGrid FindGrid(string strName, out GameObject template)
    {
        template = null;
        Transform trans = transform.Find(strName);
        if (trans == null)
        {
            return null;
        }
        if (trans.childCount > 0)
        {
            template = trans.GetChild(0).gameObject;
            template.SetActive(false);
        }
        return trans.GetComponent<UIGrid>();
    }

    private void InitChapters()
    {
        if (m_ChapterTemplate == null)
        {
            return;
        }
        WELTATROInheritData inheritData = GameManager.gameManager.PlayerDataPool.InheritData;
        // Without inherit data the section counts as 0, which locks every chapter whose Id is
        // above 0.
        int nCurChapter = inheritData != null ? inheritData.SectionId : 0;
        List<Tab_TheInherit> chapters = DataInstance<Tab_TheInherit>.Instance.ListData;
        Transform parent = m_ChapterTemplate.transform.parent;
        TheInheritChapterItem first = null;
        TheInheritChapterItem current = null;
        for (int i = 0; i < chapters.Count; i++)
        {
            // Child i + 1 is used because child 0 is the template, and rows made on earlier
            // enables are reused before new ones are added.
            GameObject go = i + 1 < parent.childCount ? parent.GetChild(i + 1).gameObject : NGUITools.AddChild(parent.gameObject, m_ChapterTemplate);
            go.SetActive(true);
            go.name = chapters[i].Id.ToString();
            TheInheritChapterItem item = new TheInheritChapterItem(go);
            item.Init(i, nCurChapter, chapters[i], ShowChapter);
            if (first == null)
            {
                first = item;
            }
            if (chapters[i].Id == nCurChapter)
            {
                current = item;
            }
        }
        if (m_ChapterGrid != null)
        {
            m_ChapterGrid.Reposition();
        }
        // The current section's row is preferred over the first row; an empty table selects
        // nothing, and no missions are shown.
        TheInheritChapterItem select = current ?? first;
        if (select != null)
        {
            select.OnClick(null);
        }
    }

    private void ShowChapter(Tab_TheInherit chapter)
    {
        m_CurChapter = chapter;
        if (m_MissionTemplate == null)
        {
            return;
        }
        WELTATROInheritData inheritData = GameManager.gameManager.PlayerDataPool.InheritData;
        int nCurChapter = inheritData != null ? inheritData.SectionId : 0;
        // For example, with SectionId 2, chapter 3 is locked while chapters 1 and 2 are open.
        bool bLock = chapter.Id > nCurChapter;
        Transform parent = m_MissionTemplate.transform.parent;
        List<int> achievements = chapter.AchievementIDList;
        // Cleared so that UpdateMissionState touches only the rows of this chapter.
        m_Missions.Clear();
        for (int i = 0; i < achievements.Count; i++)
        {
            if (i >= m_MissionObjs.Count)
            {
                m_MissionObjs.Add(NGUITools.AddChild(parent.gameObject, m_MissionTemplate));
            }
            GameObject go = m_MissionObjs[i];
            go.SetActive(true);
            TheInheritMissionItem item = new TheInheritMissionItem(go);
            item.Init(achievements[i], bLock, false, chapter.InheritLevelLimit);
            m_Missions.Add(item);
        }
        // Rows left over from a longer chapter are hidden instead of destroyed.
        for (int i = achievements.Count; i < m_MissionObjs.Count; i++)
        {
            m_MissionObjs[i].SetActive(false);
        }
        if (m_MissionGrid != null)
        {
            m_MissionGrid.Reposition();
        }
    }

    /// <summary>
    /// Only refreshes each shown row's state; the rows themselves are not rebuilt.
    /// </summary>
    private void UpdateMissionState()
    {
        for (int i = 0; i < m_Missions.Count; i++)
        {
            m_Missions[i].UpdateState();
        }
    }

    private void OnCloseClick(GameObject go)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002);
        UIManager.CloseUI(UIId);
    }
}
