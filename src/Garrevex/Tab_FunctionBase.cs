/*
 * Holds one row of a tab-separated table with 29 columns as typed fields, parsed either at once or
 * on first read. Load either parses the whole row or, when DataProvider.IsDelayLoad is set, stores
 * it and extracts only the leading ID. Every getter other than ID calls Init while mIsInit is
 * false; Init parses the stored row once and then clears it. The static Instance property forwards
 * to the shared DataInstance<Tab_FunctionBase>, and GetId returns the ID without forcing a parse.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex {
 
/// <summary>
/// Tab_FunctionBase数据项。
/// </summary>
public class Tab_FunctionBase : IDataUnit
{
    /// <summary>
    /// Returns the static Instance of the generic DataInstance&lt;Tab_FunctionBase&gt; itself, not
    /// anything declared on Tab_FunctionBaseProvider.
    /// </summary>
    public static DataInstance<Tab_FunctionBase> Instance
    {
        get { return DataInstance<Tab_FunctionBase>.Instance; }
    }

    #region 成员变量（Property Fields）
    /// <summary>
    /// m_ID is set by both branches of Load, which is why the ID getter alone skips the Init check.
    /// </summary>
    private int m_ID;
    private string m_FunctionName;
    private int m_UnlockType;
    private int m_UnlockParam;
    /// <summary>
    /// Each parse appends exactly five entries, taken from columns 4 to 8 in order. Index 0 of the
    /// list comes from column 4.
    /// </summary>
    private List<int> m_SubFunctionList = new List<int>();
    private int m_LockedType;
    private int m_LockedTipsID;
    private Boolean m_IsShowTips;
    private Boolean m_IsShowUI;
    private int m_UIModelID;
    private int m_StrId;
    /// <summary>
    /// String fields take the column text as it is, with no trimming or conversion. An empty cell
    /// yields an empty string, not null.
    /// </summary>
    private string m_SpriteName;
    private string m_FuncIcon;
    private int m_FuncDescId;
    private string m_UIName;
    private string m_MovePath;
    private Boolean m_IsSunFunc;
    /// <summary>
    /// Parsed with the invariant culture, so a value written as "0.5" reads the same on any
    /// machine.
    /// </summary>
    private float m_DelayTime;
    private Boolean m_IsWorldEnabled;
    private int m_MailId;
    private Boolean m_IsShowNewIcon;
    private int m_MFId;
    private Boolean m_IsActivity;
    private Boolean m_IsGuide;
    private int m_StoryMovId;
    /// <summary>
    /// Raw row, stored only in delay-load mode and emptied by Init after the first full parse.
    /// </summary>
    private string dataRow = string.Empty;
    /// <summary>
    /// Guards the one-time parse; it is set at the end of the eager branch of Load and at the end
    /// of Init.
    /// </summary>
    private Boolean mIsInit = false;
    #endregion

    #region  Public Getter和Setter方法
    /// <summary>
    /// No Init check here: Load has already filled m_ID in both modes.
    /// </summary>
    public int ID
    {
        get {
            return m_ID;
        }
        set {
            m_ID = value;
        }
    }

    /// <summary>
    /// In delay-load mode, the first read of this or any later property parses every remaining
    /// column at once.
    /// </summary>
    public string FunctionName
    {
        get {
            if (!mIsInit)
                Init();
            return m_FunctionName;
        }
        // Setters leave mIsInit unchanged. In delay-load mode, a value assigned before the first
        // read is therefore overwritten when a getter runs Init.
        set {
            m_FunctionName = value;
        }
    }

    public int UnlockType
    {
        get {
            if (!mIsInit)
                Init();
            return m_UnlockType;
        }
        set {
            m_UnlockType = value;
        }
    }

    public int UnlockParam
    {
        get {
            if (!mIsInit)
                Init();
            return m_UnlockParam;
        }
        set {
            m_UnlockParam = value;
        }
    }

    /// <summary>
    /// Returns the live list, so additions made by callers persist in this item.
    /// </summary>
    public List<int> SubFunctionList
    {
        get {
            if (!mIsInit)
                Init();
            return m_SubFunctionList;
        }
        set {
            m_SubFunctionList = value;
        }
    }

    public int LockedType
    {
        get {
            if (!mIsInit)
                Init();
            return m_LockedType;
        }
        set {
            m_LockedType = value;
        }
    }

    public int LockedTipsID
    {
        get {
            if (!mIsInit)
                Init();
            return m_LockedTipsID;
        }
        set {
            m_LockedTipsID = value;
        }
    }

    public Boolean IsShowTips
    {
        get {
            if (!mIsInit)
                Init();
            return m_IsShowTips;
        }
        set {
            m_IsShowTips = value;
        }
    }

    public Boolean IsShowUI
    {
        get {
            if (!mIsInit)
                Init();
            return m_IsShowUI;
        }
        set {
            m_IsShowUI = value;
        }
    }

    public int UIModelID
    {
        get {
            if (!mIsInit)
                Init();
            return m_UIModelID;
        }
        set {
            m_UIModelID = value;
        }
    }

    public int StrId
    {
        get {
            if (!mIsInit)
                Init();
            return m_StrId;
        }
        set {
            m_StrId = value;
        }
    }

    public string SpriteName
    {
        get {
            if (!mIsInit)
                Init();
            return m_SpriteName;
        }
        set {
            m_SpriteName = value;
        }
    }

    public string FuncIcon
    {
        get {
            if (!mIsInit)
                Init();
            return m_FuncIcon;
        }
        set {
            m_FuncIcon = value;
        }
    }

    public int FuncDescId
    {
        get {
            if (!mIsInit)
                Init();
            return m_FuncDescId;
        }
        set {
            m_FuncDescId = value;
        }
    }

    public string UIName
    {
        get {
            if (!mIsInit)
                Init();
            return m_UIName;
        }
        set {
            m_UIName = value;
        }
    }

    public string MovePath
    {
        get {
            if (!mIsInit)
                Init();
            return m_MovePath;
        }
        set {
            m_MovePath = value;
        }
    }

    public Boolean IsSunFunc
    {
        get {
            if (!mIsInit)
                Init();
            return m_IsSunFunc;
        }
        set {
            m_IsSunFunc = value;
        }
    }

    public float DelayTime
    {
        get {
            if (!mIsInit)
                Init();
            return m_DelayTime;
        }
        set {
            m_DelayTime = value;
        }
    }

    public Boolean IsWorldEnabled
    {
        get {
            if (!mIsInit)
                Init();
            return m_IsWorldEnabled;
        }
        set {
            m_IsWorldEnabled = value;
        }
    }

    public int MailId
    {
        get {
            if (!mIsInit)
                Init();
            return m_MailId;
        }
        set {
            m_MailId = value;
        }
    }

    public Boolean IsShowNewIcon
    {
        get {
            if (!mIsInit)
                Init();
            return m_IsShowNewIcon;
        }
        set {
            m_IsShowNewIcon = value;
        }
    }

    public int MFId
    {
        get {
            if (!mIsInit)
                Init();
            return m_MFId;
        }
        set {
            m_MFId = value;
        }
    }

    public Boolean IsActivity
    {
        get {
            if (!mIsInit)
                Init();
            return m_IsActivity;
        }
        set {
            m_IsActivity = value;
        }
    }

    public Boolean IsGuide
    {
        get {
            if (!mIsInit)
                Init();
            return m_IsGuide;
        }
        set {
            m_IsGuide = value;
        }
    }

    public int StoryMovId
    {
        get {
            if (!mIsInit)
                Init();
            return m_StoryMovId;
        }
        set {
            m_StoryMovId = value;
        }
    }

    #endregion
    
    /// <summary>
    /// Requires at least 29 tab-separated columns, indices 0 to 28. A short row throws
    /// IndexOutOfRangeException, and an empty or non-numeric integer cell makes Int32.Parse throw
    /// FormatException.
    /// </summary>
    public void Load(string dataRow) {
        if(DataProvider.IsDelayLoad) {
            this.dataRow = dataRow;
            // Takes the text before the first tab as the ID. For "7\t..." IndexOf returns 1,
            // Substring(0, 1) gives "7" and m_ID becomes 7. A row with no tab makes IndexOf return
            // -1, and Substring then throws.
            m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return ;
        }
        string[] sArray = dataRow.Split('\t');
        m_ID = Int32.Parse(sArray[0]);
        m_FunctionName = (sArray[1]);
        m_UnlockType = Int32.Parse(sArray[2]);
        m_UnlockParam = Int32.Parse(sArray[3]);
        // Appends rather than replaces, so parsing the same item again would grow the list to ten
        // entries.
        m_SubFunctionList.Add(Int32.Parse(sArray[4]));
        m_SubFunctionList.Add(Int32.Parse(sArray[5]));
        m_SubFunctionList.Add(Int32.Parse(sArray[6]));
        m_SubFunctionList.Add(Int32.Parse(sArray[7]));
        m_SubFunctionList.Add(Int32.Parse(sArray[8]));
        m_LockedType = Int32.Parse(sArray[9]);
        m_LockedTipsID = Int32.Parse(sArray[10]);
        // Matches TRUE without regard to case, so "True" or "true" give true, and anything else,
        // including an empty cell, gives false.
        m_IsShowTips = ((sArray[11].ToUpper().Equals("TRUE")) ? true : false);
        m_IsShowUI = ((sArray[12].ToUpper().Equals("TRUE")) ? true : false);
        m_UIModelID = Int32.Parse(sArray[13]);
        m_StrId = Int32.Parse(sArray[14]);
        m_SpriteName = (sArray[15]);
        m_FuncIcon = (sArray[16]);
        m_FuncDescId = Int32.Parse(sArray[17]);
        m_UIName = (sArray[18]);
        m_MovePath = (sArray[19]);
        m_IsSunFunc = ((sArray[20].ToUpper().Equals("TRUE")) ? true : false);
        m_DelayTime = float.Parse(sArray[21], CultureInfo.InvariantCulture);
        m_IsWorldEnabled = ((sArray[22].ToUpper().Equals("TRUE")) ? true : false);
        m_MailId = Int32.Parse(sArray[23]);
        m_IsShowNewIcon = ((sArray[24].ToUpper().Equals("TRUE")) ? true : false);
        m_MFId = Int32.Parse(sArray[25]);
        m_IsActivity = ((sArray[26].ToUpper().Equals("TRUE")) ? true : false);
        m_IsGuide = ((sArray[27].ToUpper().Equals("TRUE")) ? true : false);
        m_StoryMovId = Int32.Parse(sArray[28]);
        // Set only after every column has parsed, so getters then skip Init; dataRow stays empty
        // on this path.
        mIsInit = true;
    }


    /// <summary>
    /// Uses the ID property, which never triggers Init, so the key is available without parsing the
    /// rest of the row.
    /// </summary>
    public int GetId()
    {
        return ID;
    }/*GetId*/

    
    /// <summary>
    /// Parses columns 1 to 28 exactly as the eager branch of Load does and skips column 0, which
    /// Load already consumed. The two column lists must change together. It runs only from getters
    /// while mIsInit is false.
    /// </summary>
    private void Init()
    {
        string[] sArray = dataRow.Split('\t');
        m_FunctionName = (sArray[1]);
        m_UnlockType = Int32.Parse(sArray[2]);
        m_UnlockParam = Int32.Parse(sArray[3]);
        // Appends to whatever the list already holds, so the list ends with five entries only when
        // it was still empty.
        m_SubFunctionList.Add(Int32.Parse(sArray[4]));
        m_SubFunctionList.Add(Int32.Parse(sArray[5]));
        m_SubFunctionList.Add(Int32.Parse(sArray[6]));
        m_SubFunctionList.Add(Int32.Parse(sArray[7]));
        m_SubFunctionList.Add(Int32.Parse(sArray[8]));
        m_LockedType = Int32.Parse(sArray[9]);
        m_LockedTipsID = Int32.Parse(sArray[10]);
        m_IsShowTips = ((sArray[11].ToUpper().Equals("TRUE")) ? true : false);
        m_IsShowUI = ((sArray[12].ToUpper().Equals("TRUE")) ? true : false);
        m_UIModelID = Int32.Parse(sArray[13]);
        m_StrId = Int32.Parse(sArray[14]);
        m_SpriteName = (sArray[15]);
        m_FuncIcon = (sArray[16]);
        m_FuncDescId = Int32.Parse(sArray[17]);
        m_UIName = (sArray[18]);
        m_MovePath = (sArray[19]);
        m_IsSunFunc = ((sArray[20].ToUpper().Equals("TRUE")) ? true : false);
        m_DelayTime = float.Parse(sArray[21], CultureInfo.InvariantCulture);
        m_IsWorldEnabled = ((sArray[22].ToUpper().Equals("TRUE")) ? true : false);
        m_MailId = Int32.Parse(sArray[23]);
        m_IsShowNewIcon = ((sArray[24].ToUpper().Equals("TRUE")) ? true : false);
        m_MFId = Int32.Parse(sArray[25]);
        m_IsActivity = ((sArray[26].ToUpper().Equals("TRUE")) ? true : false);
        m_IsGuide = ((sArray[27].ToUpper().Equals("TRUE")) ? true : false);
        m_StoryMovId = Int32.Parse(sArray[28]);
        mIsInit = true;
        // Drops the row text once it has been parsed; the fields now hold the only copy of the
        // data.
        dataRow = string.Empty;
    } 

} 
/// <summary>
/// Tab_FunctionBase数据提供者。
/// </summary>
public class Tab_FunctionBaseProvider: DataInstance<Tab_FunctionBase>
{
}

}
