/*
 * Turns one tab-separated table row of twelve columns into typed fields. Load either parses the
 * whole row at once or, when DataProvider.IsDelayLoad is true, keeps the raw text and parses only
 * the ID. In the delayed case, the first read of any other property calls Init. Init parses
 * columns 1 to 11, sets mIsInit and drops the stored text.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
public class Tab_CopySceneStageDic : IDataUnit {
    /// <summary>
    /// False until every column has been parsed. Every getter except ID checks it and runs Init on
    /// first access.
    /// </summary>
    private bool mIsInit;
    private int m_ID;
    /// <summary>
    /// ID has no init check because both paths of Load fill it.
    /// </summary>
    public int ID {
        get {
            return m_ID;
        }
        set {
            m_ID = value;
        }
    }
    private int m_StageDic;
    public int StageDic {
        get {
            // This is the lazy parse point. Setters do not set mIsInit, so in delay-load mode a
            // value assigned before the first read is overwritten when Init runs.
            if (!mIsInit) {
                Init();
            }
            return m_StageDic;
        }
        set {
            m_StageDic = value;
        }
    }
    private int m_StageTip;
    public int StageTip {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_StageTip;
        }
        set {
            m_StageTip = value;
        }
    }
    private int m_DicNum;
    public int DicNum {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_DicNum;
        }
        set {
            m_DicNum = value;
        }
    }
    private int m_Tips1Num;
    public int Tips1Num {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_Tips1Num;
        }
        set {
            m_Tips1Num = value;
        }
    }
    private string m_Titils;
    public string Titils {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_Titils;
        }
        set {
            m_Titils = value;
        }
    }
    /// <summary>
    /// Holds three entries after parsing, from columns 6, 7 and 8 in that order. Load and Init
    /// append to this list rather than replace it.
    /// </summary>
    private List<int> m_TipNumIDList = new List<int>();
    public List<int> TipNumIDList {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_TipNumIDList;
        }
        set {
            m_TipNumIDList = value;
        }
    }
    private int m_IconId;
    public int IconId {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_IconId;
        }
        set {
            m_IconId = value;
        }
    }
    private int m_DicInfoId;
    public int DicInfoId {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_DicInfoId;
        }
        set {
            m_DicInfoId = value;
        }
    }
    private int m_PlayStrDic;
    public int PlayStrDic {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_PlayStrDic;
        }
        set {
            m_PlayStrDic = value;
        }
    }
    
    /// <summary>
    /// Expects at least twelve tab-separated fields. A shorter row throws IndexOutOfRangeException,
    /// and a non-numeric field throws FormatException. In the delayed path these errors surface at
    /// the first property read instead of here.
    /// </summary>
    public void Load(string dataRow) {
        if(DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // Reads the ID from the text before the first tab, so "42\t7\t..." gives 42 without a
            // full split. A row with no tab makes IndexOf return -1, and Substring then throws.
            m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t'))); 
            return;
        }
        string[] strs = dataRow.Split('\t');
        m_ID = int.Parse(strs[0]);
        m_StageDic = int.Parse(strs[1]);
        m_StageTip = int.Parse(strs[2]);
        m_DicNum = int.Parse(strs[3]);
        m_Tips1Num = int.Parse(strs[4]);
        m_Titils = strs[5];
        m_TipNumIDList.Add(int.Parse(strs[6]));
        m_TipNumIDList.Add(int.Parse(strs[7]));
        m_TipNumIDList.Add(int.Parse(strs[8]));
        m_IconId = int.Parse(strs[9]);
        m_DicInfoId = int.Parse(strs[10]);
        m_PlayStrDic = int.Parse(strs[11]);
        // Marks the row as parsed so getters never call Init. Init would otherwise split the empty
        // dataRow into a single field and fail on strs[1].
        mIsInit = true;
    }

    /// <summary>
    /// Reads ID, which has no init check, so identifying a row never forces a full parse.
    /// </summary>
    public int GetId() {
        return ID;
    }
    private string dataRow = string.Empty;
    /// <summary>
    /// Finishes a delayed Load with the same column mapping as the immediate path, except column 0,
    /// which Load already parsed. Both copies must change together if columns move.
    /// </summary>
    private void Init() {
        string[] strs = dataRow.Split('\t');
        m_StageDic = int.Parse(strs[1]);
        m_StageTip = int.Parse(strs[2]);
        m_DicNum = int.Parse(strs[3]);
        m_Tips1Num = int.Parse(strs[4]);
        m_Titils = strs[5];
        m_TipNumIDList.Add(int.Parse(strs[6]));
        m_TipNumIDList.Add(int.Parse(strs[7]));
        m_TipNumIDList.Add(int.Parse(strs[8]));
        m_IconId = int.Parse(strs[9]);
        m_DicInfoId = int.Parse(strs[10]);
        m_PlayStrDic = int.Parse(strs[11]);
        mIsInit = true;
        // Releases the row text once it is parsed. The true mIsInit keeps Init from running again
        // on the now-empty string.
        dataRow = string.Empty;
    }
}
}
