/*
 * A box is opened by packing its settings into a BoxContent and then either showing it at once on
 * the live window or parking it as the single pending content while the window loads. Awake and
 * the load callback each try to take that pending content, and whichever runs first shows it. Show
 * arms an optional countdown that Update turns into a Cancel press. Both buttons go through
 * TakeContent, which clears the content and closes the window before any callback runs.
 */
using System.Collections.Generic;
using Games.Item;
using Garrevex;
using UnityEngine;

/// <summary>
/// The common message box (window "MessageBox", UIInfo.MessageBoxBasic). The Open... calls keep
/// the box's content, open the window and show it there; OK and Cancel close the box and then run
/// the chosen callback (with its parameter, or with the option toggle's state for option boxes).
/// OpenOKBox shows only the OK button; the option boxes add a check option under the text.
/// </summary>
public class MessageBoxLogic : ComponentBase
{
    public delegate void OnOKClick();

    public delegate void OnCancelClick();

    /// <summary>
    /// The param forms get the caller's object, or on option boxes the toggle's state boxed as a
    /// bool.
    /// </summary>
    public delegate void OnOKClickParam(object param);

    public delegate void OnCancelClickParam(object param);

    /// <summary>What one box shows and does; kept until the window has loaded.</summary>
    private class BoxContent
    {
        public string Text;
        public string Title;
        public string OkText;
        public string CancelText;
        public string OptionText;
        public bool HasCancel;
        public bool HasOption;
        public bool OptionChecked;
        public NGUIText.Alignment Alignment;
        public float CountDown;
        public OnOKClick Ok;
        public OnCancelClick Cancel;
        public OnOKClickParam OkParam;
        public OnCancelClickParam CancelParam;
        public object Param;
        public object CancelParamValue;
    }

    private static MessageBoxLogic s_Instance;
    /// <summary>
    /// Only one content can wait; a second Open before the window has loaded overwrites it, so only
    /// the last box appears.
    /// </summary>
    private static BoxContent s_Pending;

    /// <summary>
    /// Null means no box awaits an answer; the button handlers then do nothing, so a second click
    /// or a late countdown cannot run callbacks twice.
    /// </summary>
    private BoxContent m_Content;
    private UILabel m_TextLabel;
    private UILabel m_TitleLabel;
    private UILabel m_OkLabel;
    private UILabel m_CancelLabel;
    private UILabel m_OptionLabel;
    private GameObject m_CancelButton;
    private UIToggle m_OptionToggle;
    /// <summary>
    /// The Time.time at which Update presses Cancel; 0 means no countdown.
    /// </summary>
    private float m_fCloseTime;

    public static MessageBoxLogic Instance()
    {
        return s_Instance;
    }

    public static void OpenOKBox(string text, string title = null, OnOKClick delOK = null, NGUIText.Alignment alignment = NGUIText.Alignment.Center,
        string okText = null, float fCountDown = -1f, OnCancelClick delClose = null)
    {
        // No cancel text and HasCancel stays false, so the Cancel button is hidden and delClose
        // runs only when a positive countdown expires.
        BoxContent c = NewContent(text, title, alignment, okText, null);
        c.Ok = delOK;
        c.Cancel = delClose;
        // Seconds; -1 or 0 means no countdown, because Show arms it only above 0.
        c.CountDown = fCountDown;
        Open(c);
    }

    public static void OpenOKCancelBox(string text, string title = null, OnOKClick delOK = null, OnCancelClick delCancel = null,
        NGUIText.Alignment alignment = NGUIText.Alignment.Center, int nCountDown = -1, int nFontSize = -1,
        string okText = null, string cancelText = null, string optionText = null, bool bOptionChecked = false)
    {
        BoxContent c = NewContent(text, title, alignment, okText, cancelText);
        c.HasCancel = true;
        c.Ok = delOK;
        c.Cancel = delCancel;
        // The int count is widened to float seconds.
        c.CountDown = nCountDown;
        // The option is added only when optionText is not empty.
        SetOption(c, optionText, bOptionChecked);
        Open(c);
    }

    /// <summary>
    /// The OK/Cancel box with a close callback as well; the box closes only through its buttons, so
    /// delClose runs after delCancel when Cancel closes it.
    /// </summary>
    public static void OpenOKCancelBox(string text, string title, OnOKClick delOK, OnCancelClick delCancel,
        NGUIText.Alignment alignment, int nCountDown, int nFontSize, string okText, string cancelText, OnCancelClick delClose)
    {
        // Delegate combining: if either side is null the result is the other one, and if both are
        // null no cancel callback is stored.
        OpenOKCancelBox(text, title, delOK, delCancel + delClose, alignment, nCountDown, nFontSize, okText, cancelText);
    }

    /// <summary>The OK/Cancel box with its text and title (-1: none) given as dictionary ids.</summary>
    public static void OpenOKCancelBox(int nTextId, int nTitleId = -1, OnOKClick delOK = null, OnCancelClick delCancel = null,
        NGUIText.Alignment alignment = NGUIText.Alignment.Center)
    {
        // A negative title id gives a null title, and Show then leaves the title label as it was.
        string title = nTitleId >= 0 ? StrDictionary.GetClientDictionaryString(nTitleId) : null;
        OpenOKCancelBox(StrDictionary.GetClientDictionaryString(nTextId), title, delOK, delCancel, alignment);
    }

    public static void OpenOKCancelBox(string text, string title, OnOKClickParam delOK, OnCancelClickParam delCancel = null,
        object param = null, object cancelParam = null, NGUIText.Alignment alignment = NGUIText.Alignment.Center,
        int nCountDown = -1, int nFontSize = -1, string okText = null, string cancelText = null,
        OnOKClick delClose = null, string itemsTitle = null, List<CItem> items = null, int nDepth = -1)
    {
        // Any offered items are folded into the text itself; there is no separate item view.
        BoxContent c = NewContent(AppendItems(text, itemsTitle, items), title, alignment, okText, cancelText);
        c.HasCancel = true;
        c.OkParam = delOK;
        c.CancelParam = delCancel;
        c.Param = param;
        c.CancelParamValue = cancelParam;
        c.CountDown = nCountDown;
        Open(c);
    }

    /// <summary>
    /// The box text with a line for the items it offers (a reward the choice may bring): their
    /// heading, then each item's name and its count where the caller gives one (a table's show list
    /// gives only ids).
    /// </summary>
    private static string AppendItems(string text, string itemsTitle, List<CItem> items)
    {
        if (items == null || items.Count == 0)
        {
            return text;
        }
        // Example: text "Claim?", heading "Rewards:", items (id 5, count 2) and (id 7, count 0)
        // give "Claim?\nRewards: <name 5> x2, <name 7>".
        System.Text.StringBuilder sb = new System.Text.StringBuilder(text ?? string.Empty);
        sb.Append('\n');
        if (!string.IsNullOrEmpty(itemsTitle))
        {
            sb.Append(itemsTitle);
        }
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i] == null)
            {
                continue;
            }
            Tab_CommonItem tab = DataInstance<Tab_CommonItem>.Instance.GetDataById(items[i].ItemId);
            sb.Append(i > 0 ? ", " : " ");
            // An id missing from the item table is shown as its number.
            sb.Append(tab != null ? tab.Name : items[i].ItemId.ToString());
            if (items[i].ItemCount > 0)
            {
                sb.Append(" x").Append(items[i].ItemCount);
            }
        }
        return sb.ToString();
    }

    /// <summary>An OK/Cancel box with a check option; OK gets the option's state (bool).</summary>
    public static void OpenOptionOkCancelBox(string text, string title, OnOKClickParam delOK, OnCancelClickParam delCancel = null,
        string optionText = null, NGUIText.Alignment alignment = NGUIText.Alignment.Center, int nCountDown = -1, int nFontSize = -1,
        string okText = null, string cancelText = null, bool bOptionChecked = false)
    {
        BoxContent c = NewContent(text, title, alignment, okText, cancelText);
        c.HasCancel = true;
        c.OkParam = delOK;
        c.CancelParam = delCancel;
        c.CountDown = nCountDown;
        c.HasOption = true;
        c.OptionText = optionText;
        c.OptionChecked = bOptionChecked;
        Open(c);
    }

    /// <summary>The option box whose callers give the cancel action first in their layout.</summary>
    public static void OpenOptionCancelOkBox(string text, string title, OnOKClickParam delOK, OnCancelClickParam delCancel = null,
        string optionText = null, NGUIText.Alignment alignment = NGUIText.Alignment.Center, int nCountDown = -1, int nFontSize = -1,
        string okText = null, string cancelText = null, bool bOptionChecked = false)
    {
        // Every argument is passed through unchanged, so this box looks and acts exactly like
        // OpenOptionOkCancelBox.
        OpenOptionOkCancelBox(text, title, delOK, delCancel, optionText, alignment, nCountDown, nFontSize, okText, cancelText, bOptionChecked);
    }

    public static void CloseBox()
    {
        // Clearing the pending content first means that a window still loading finds nothing, so
        // OnBoxOpened returns and Awake shows nothing.
        s_Pending = null;
        UIManager.CloseUI((int)UIInfo.MessageBoxBasic);
    }

    private static BoxContent NewContent(string text, string title, NGUIText.Alignment alignment, string okText, string cancelText)
    {
        BoxContent c = new BoxContent();
        // Null text becomes empty, and the countdown defaults to none.
        c.Text = text ?? string.Empty;
        c.Title = title;
        c.Alignment = alignment;
        c.OkText = okText;
        c.CancelText = cancelText;
        c.CountDown = -1f;
        return c;
    }

    private static void SetOption(BoxContent c, string optionText, bool bChecked)
    {
        if (!string.IsNullOrEmpty(optionText))
        {
            c.HasOption = true;
            c.OptionText = optionText;
            c.OptionChecked = bChecked;
        }
    }

    private static void Open(BoxContent c)
    {
        LogModule.DebugLog("[MessageBox] " + c.Text);
        // If the window is already active, its content is replaced in place; the previous box's
        // callbacks are dropped without running.
        if (s_Instance != null && s_Instance.gameObject != null && s_Instance.gameObject.activeInHierarchy)
        {
            s_Instance.Show(c);
            return;
        }
        s_Pending = c;
        // Otherwise the content is parked and the window is asked to open; OnBoxOpened shows it
        // once loading ends.
        UIManager.ShowUI((int)UIInfo.MessageBoxBasic, OnBoxOpened);
    }

    private static void OnBoxOpened(bool bSuccess, object[] param)
    {
        // On a failed load the pending content is left in place, so a later Awake would still show
        // it.
        if (!bSuccess || s_Instance == null || s_Pending == null)
        {
            return;
        }
        BoxContent c = s_Pending;
        s_Pending = null;
        s_Instance.Show(c);
    }

    public override void Awake()
    {
        s_Instance = this;
        m_TextLabel = FindComp<UILabel>("Content/Text");
        m_TitleLabel = FindComp<UILabel>("Title");
        m_OkLabel = FindComp<UILabel>("OKButton/Label");
        m_CancelLabel = FindComp<UILabel>("CancelButton/Label");
        m_OptionLabel = FindComp<UILabel>("Option/Label");
        m_OptionToggle = FindComp<UIToggle>("Option");
        Transform cancel = transform.Find("CancelButton");
        m_CancelButton = cancel != null ? cancel.gameObject : null;
        UIEventListener.Get(transform.Find("OKButton").gameObject).onClick = OnOKButton;
        if (m_CancelButton != null)
        {
            UIEventListener.Get(m_CancelButton).onClick = OnCancelButton;
        }
        CEventManager.Instance.RegisterEvent<string>(EEventType.Event_Update_MsgBox_Info, OnUpdateInfo);
        // Awake can run before the open callback; whichever takes the pending content first clears
        // it, so the box is shown only once.
        if (s_Pending != null)
        {
            BoxContent c = s_Pending;
            s_Pending = null;
            Show(c);
        }
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<string>(EEventType.Event_Update_MsgBox_Info, OnUpdateInfo);
        if (s_Instance == this)
        {
            s_Instance = null;
        }
    }

    public override void Update()
    {
        // A timeout counts as Cancel. Example: CountDown 5 shown at Time.time 100 cancels on the
        // first frame at or after 105.
        if (m_Content != null && m_fCloseTime > 0 && Time.time >= m_fCloseTime)
        {
            // Reset before the press so that the timeout fires only once.
            m_fCloseTime = 0;
            OnCancelButton(null);
        }
    }

    private T FindComp<T>(string path) where T : Component
    {
        Transform t = transform.Find(path);
        return t != null ? t.GetComponent<T>() : null;
    }

    private void Show(BoxContent c)
    {
        m_Content = c;
        UIManager.SetLabel(m_TextLabel, c.Text);
        if (m_TextLabel != null)
        {
            m_TextLabel.alignment = c.Alignment;
        }
        // An empty title, OK text or Cancel text leaves that label with whatever it showed last.
        if (!string.IsNullOrEmpty(c.Title))
        {
            UIManager.SetLabel(m_TitleLabel, c.Title);
        }
        if (!string.IsNullOrEmpty(c.OkText))
        {
            UIManager.SetLabel(m_OkLabel, c.OkText);
        }
        if (!string.IsNullOrEmpty(c.CancelText))
        {
            UIManager.SetLabel(m_CancelLabel, c.CancelText);
        }
        if (m_CancelButton != null)
        {
            m_CancelButton.SetActive(c.HasCancel);
        }
        if (m_OptionToggle != null)
        {
            m_OptionToggle.gameObject.SetActive(c.HasOption);
            // The toggle's value is set even when it is hidden, so a plain box reads false unless
            // it asked for a checked option.
            m_OptionToggle.value = c.OptionChecked;
        }
        if (c.HasOption)
        {
            UIManager.SetLabel(m_OptionLabel, c.OptionText ?? string.Empty);
        }
        m_fCloseTime = c.CountDown > 0 ? Time.time + c.CountDown : 0f;
    }

    /// <summary>New text for the open box (the login queue's later position), keeping its buttons.</summary>
    private void OnUpdateInfo(string text)
    {
        // Only the text changes; the callbacks and the countdown stay as they were.
        UIManager.SetLabel(m_TextLabel, text);
    }

    private void OnOKButton(GameObject go)
    {
        BoxContent c = TakeContent();
        if (c == null)
        {
            return;
        }
        // A box may hold both a plain and a param callback; the plain one runs first.
        if (c.Ok != null)
        {
            c.Ok();
        }
        if (c.OkParam != null)
        {
            // Option boxes pass the toggle state in place of Param, and the toggle is read after
            // TakeContent has asked the window to close.
            c.OkParam(c.HasOption ? (object)OptionChecked() : c.Param);
        }
    }

    private void OnCancelButton(GameObject go)
    {
        BoxContent c = TakeContent();
        if (c == null)
        {
            return;
        }
        if (c.Cancel != null)
        {
            c.Cancel();
        }
        if (c.CancelParam != null)
        {
            // Cancel uses its own value, CancelParamValue, so OK and Cancel can hand back
            // different objects.
            c.CancelParam(c.HasOption ? (object)OptionChecked() : c.CancelParamValue);
        }
    }

    private bool OptionChecked()
    {
        // A missing toggle reads as unchecked.
        return m_OptionToggle != null && m_OptionToggle.value;
    }

    /// <summary>Closes the box before its callback runs, so that a callback may open the next box.</summary>
    private BoxContent TakeContent()
    {
        BoxContent c = m_Content;
        // The content and countdown are cleared before the window closes, so any later click or
        // timeout finds nothing to run.
        m_Content = null;
        m_fCloseTime = 0;
        UIManager.CloseUI((int)UIInfo.MessageBoxBasic);
        return c;
    }
}
