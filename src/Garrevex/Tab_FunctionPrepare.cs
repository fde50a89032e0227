/*
 * Holds one row of a tab-separated table with 31 columns, parsed either at once or on first read.
 * Load either parses the whole row or, when DataProvider.IsDelayLoad is set, keeps the row and
 * reads only the leading ID. Getters other than ID call Init while mIsInit is false; Init parses
 * the stored row once and then clears it. GetId answers from the ID alone, and
 * Tab_FunctionPrepareProvider adds nothing to its DataInstance base.
 */
using System;
using System.Collections.Generic;

namespace Garrevex {
 
/// <summary>
/// Tab_FunctionPrepare数据项。
/// </summary>
public class Tab_FunctionPrepare : IDataUnit
{
    #region 成员变量（Property Fields）
    /// <summary>
    /// Filled by both branches of Load, so it is readable without running Init.
    /// </summary>
    private int m_ID;
    private int m_FuncClass;
    private int m_MissionID;
    private int m_UnlockType;
    private string m_FuncIcon;
    private string m_FuncName;
    private string m_FunctionName;
    private string m_FuncSpeaker;
    /// <summary>
    /// Each parse appends eight entries taken from columns 8 to 15, so FakeObjIDList[0] comes from
    /// column 8.
    /// </summary>
    private List<int> m_FakeObjIDList = new List<int>();
    /// <summary>
    /// Each parse appends four entries taken from columns 16 to 19.
    /// </summary>
    private List<int> m_FuncIntroduceList = new List<int>();
    private int m_PassIndex;
    private int m_SortID;
    /// <summary>
    /// These string lists store the column text unparsed: columns 22 to 25 go into DescTwoFuncList
    /// and 26 to 29 into DescThreeFuncList, four entries each, with empty cells kept as empty
    /// strings.
    /// </summary>
    private List<string> m_DescTwoFuncList = new List<string>();
    private List<string> m_DescThreeFuncList = new List<string>();
    private string m_ChapterName;
    /// <summary>
    /// Raw row text, present only between a delay-load Load and the first getter call; Init empties
    /// it.
    /// </summary>
    private string dataRow = string.Empty;
    /// <summary>
    /// Set after a full parse so that getters run Init at most once.
    /// </summary>
    private Boolean mIsInit = false;
    #endregion

    #region  Public Getter和Setter方法
    /// <summary>
    /// Returns m_ID directly, because both branches of Load set it before any getter can run.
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
    /// In delay-load mode, the first read of this or any later property parses the whole stored
    /// row.
    /// </summary>
    public int FuncClass
    {
        get {
            if (!mIsInit)
                Init();
            return m_FuncClass;
        }
        // Assigning here does not set mIsInit, so in delay-load mode the value is overwritten if a
        // getter later runs Init.
        set {
            m_FuncClass = value;
        }
    }

    public int MissionID
    {
        get {
            if (!mIsInit)
                Init();
            return m_MissionID;
        }
        set {
            m_MissionID = value;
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

    public string FuncName
    {
        get {
            if (!mIsInit)
                Init();
            return m_FuncName;
        }
        set {
            m_FuncName = value;
        }
    }

    public string FunctionName
    {
        get {
            if (!mIsInit)
                Init();
            return m_FunctionName;
        }
        set {
            m_FunctionName = value;
        }
    }

    public string FuncSpeaker
    {
        get {
            if (!mIsInit)
                Init();
            return m_FuncSpeaker;
        }
        set {
            m_FuncSpeaker = value;
        }
    }

    /// <summary>
    /// Exposes the live list; changes made by a caller persist in this item.
    /// </summary>
    public List<int> FakeObjIDList
    {
        get {
            if (!mIsInit)
                Init();
            return m_FakeObjIDList;
        }
        set {
            m_FakeObjIDList = value;
        }
    }

    public List<int> FuncIntroduceList
    {
        get {
            if (!mIsInit)
                Init();
            return m_FuncIntroduceList;
        }
        set {
            m_FuncIntroduceList = value;
        }
    }

    public int PassIndex
    {
        get {
            if (!mIsInit)
                Init();
            return m_PassIndex;
        }
        set {
            m_PassIndex = value;
        }
    }

    public int SortID
    {
        get {
            if (!mIsInit)
                Init();
            return m_SortID;
        }
        set {
            m_SortID = value;
        }
    }

    public List<string> DescTwoFuncList
    {
        get {
            if (!mIsInit)
                Init();
            return m_DescTwoFuncList;
        }
        set {
            m_DescTwoFuncList = value;
        }
    }

    public List<string> DescThreeFuncList
    {
        get {
            if (!mIsInit)
                Init();
            return m_DescThreeFuncList;
        }
        set {
            m_DescThreeFuncList = value;
        }
    }

    public string ChapterName
    {
        get {
            if (!mIsInit)
                Init();
            return m_ChapterName;
        }
        set {
            m_ChapterName = value;
        }
    }

    #endregion
    
    /// <summary>
    /// Needs at least 31 tab-separated columns, indices 0 to 30. Fewer columns make an index lookup
    /// throw, and an empty or non-numeric integer cell makes Int32.Parse throw FormatException.
    /// </summary>
    public void Load(string dataRow) {
        if(DataProvider.IsDelayLoad) {
            this.dataRow = dataRow;
            // Parses only the prefix up to the first tab. For "12\t..." IndexOf returns 2 and m_ID
            // becomes 12. Without a tab, IndexOf returns -1 and Substring throws.
            m_ID = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return ;
        }
        string[] sArray = dataRow.Split('\t');
        m_ID = Int32.Parse(sArray[0]);
        m_FuncClass = Int32.Parse(sArray[1]);
        m_MissionID = Int32.Parse(sArray[2]);
        m_UnlockType = Int32.Parse(sArray[3]);
        m_FuncIcon = (sArray[4]);
        m_FuncName = (sArray[5]);
        m_FunctionName = (sArray[6]);
        m_FuncSpeaker = (sArray[7]);
        // Lists are appended to and never cleared, so loading the same item twice would double
        // every list.
        m_FakeObjIDList.Add(Int32.Parse(sArray[8]));
        m_FakeObjIDList.Add(Int32.Parse(sArray[9]));
        m_FakeObjIDList.Add(Int32.Parse(sArray[10]));
        m_FakeObjIDList.Add(Int32.Parse(sArray[11]));
        m_FakeObjIDList.Add(Int32.Parse(sArray[12]));
        m_FakeObjIDList.Add(Int32.Parse(sArray[13]));
        m_FakeObjIDList.Add(Int32.Parse(sArray[14]));
        m_FakeObjIDList.Add(Int32.Parse(sArray[15]));
        m_FuncIntroduceList.Add(Int32.Parse(sArray[16]));
        m_FuncIntroduceList.Add(Int32.Parse(sArray[17]));
        m_FuncIntroduceList.Add(Int32.Parse(sArray[18]));
        m_FuncIntroduceList.Add(Int32.Parse(sArray[19]));
        m_PassIndex = Int32.Parse(sArray[20]);
        m_SortID = Int32.Parse(sArray[21]);
        // Added without conversion, so these columns can hold any text and never cause a parse
        // failure.
        m_DescTwoFuncList.Add((sArray[22]));
        m_DescTwoFuncList.Add((sArray[23]));
        m_DescTwoFuncList.Add((sArray[24]));
        m_DescTwoFuncList.Add((sArray[25]));
        m_DescThreeFuncList.Add((sArray[26]));
        m_DescThreeFuncList.Add((sArray[27]));
        m_DescThreeFuncList.Add((sArray[28]));
        m_DescThreeFuncList.Add((sArray[29]));
        m_ChapterName = (sArray[30]);
        // Marks the eager parse as done so that getters skip Init.
        mIsInit = true;
    }


    /// <summary>
    /// Reads through the ID property, which never triggers Init, so the key costs no parse.
    /// </summary>
    public int GetId()
    {
        return ID;
    }/*GetId*/

    
    /// <summary>
    /// Repeats the eager branch of Load for columns 1 to 30 and skips column 0, which Load already
    /// read. The two must change together whenever the column layout changes.
    /// </summary>
    private void Init()
    {
        string[] sArray = dataRow.Split('\t');
        m_FuncClass = Int32.Parse(sArray[1]);
        m_MissionID = Int32.Parse(sArray[2]);
        m_UnlockType = Int32.Parse(sArray[3]);
        m_FuncIcon = (sArray[4]);
        m_FuncName = (sArray[5]);
        m_FunctionName = (sArray[6]);
        m_FuncSpeaker = (sArray[7]);
        m_FakeObjIDList.Add(Int32.Parse(sArray[8]));
        m_FakeObjIDList.Add(Int32.Parse(sArray[9]));
        m_FakeObjIDList.Add(Int32.Parse(sArray[10]));
        m_FakeObjIDList.Add(Int32.Parse(sArray[11]));
        m_FakeObjIDList.Add(Int32.Parse(sArray[12]));
        m_FakeObjIDList.Add(Int32.Parse(sArray[13]));
        m_FakeObjIDList.Add(Int32.Parse(sArray[14]));
        m_FakeObjIDList.Add(Int32.Parse(sArray[15]));
        m_FuncIntroduceList.Add(Int32.Parse(sArray[16]));
        m_FuncIntroduceList.Add(Int32.Parse(sArray[17]));
        m_FuncIntroduceList.Add(Int32.Parse(sArray[18]));
        m_FuncIntroduceList.Add(Int32.Parse(sArray[19]));
        m_PassIndex = Int32.Parse(sArray[20]);
        m_SortID = Int32.Parse(sArray[21]);
        m_DescTwoFuncList.Add((sArray[22]));
        m_DescTwoFuncList.Add((sArray[23]));
        m_DescTwoFuncList.Add((sArray[24]));
        m_DescTwoFuncList.Add((sArray[25]));
        m_DescThreeFuncList.Add((sArray[26]));
        m_DescThreeFuncList.Add((sArray[27]));
        m_DescThreeFuncList.Add((sArray[28]));
        m_DescThreeFuncList.Add((sArray[29]));
        m_ChapterName = (sArray[30]);
        mIsInit = true;
        // Clears the stored row after a successful parse, so it is not kept alongside the parsed
        // fields.
        dataRow = string.Empty;
    } 

} 
/// <summary>
/// Tab_FunctionPrepare数据提供者。
/// </summary>
public class Tab_FunctionPrepareProvider: DataInstance<Tab_FunctionPrepare>
{
}

}
