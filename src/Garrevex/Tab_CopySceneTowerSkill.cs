/*
 * Parses one 33-column tab-separated row into four lists of eight skill IDs each, with column 0 as
 * the row Id. Load either splits the whole row immediately or, when DataProvider.IsDelayLoad is
 * true, keeps the text, parses only Id and lets the first list read call Init. Each list takes a
 * fixed block of eight consecutive columns, so entry j of list n comes from column 1 + 8n + j.
 */
using System;
using System.Collections.Generic;
namespace Garrevex
{
public class Tab_CopySceneTowerSkill : IDataUnit {
    /// <summary>
    /// Guards the lazy parse. While it is false, any list getter calls Init.
    /// </summary>
    private bool mIsInit;
    private int m_Id;
    /// <summary>
    /// Id has no init check because both paths of Load set it.
    /// </summary>
    public int Id {
        get {
            return m_Id;
        }
        set {
            m_Id = value;
        }
    }
    /// <summary>
    /// Columns 1 to 8 in order. Holds eight entries after parsing, including zeros, since every
    /// parsed value is appended.
    /// </summary>
    private List<int> m_KZSkillIdList = new List<int>();
    public List<int> KZSkillIdList {
        get {
            // The setter does not set mIsInit. In delay-load mode, Init appends the eight parsed
            // values to whatever list was assigned before the first read.
            if (!mIsInit) {
                Init();
            }
            return m_KZSkillIdList;
        }
        set {
            m_KZSkillIdList = value;
        }
    }
    /// <summary>
    /// Columns 9 to 16.
    /// </summary>
    private List<int> m_HLSkillIdList = new List<int>();
    public List<int> HLSkillIdList {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_HLSkillIdList;
        }
        set {
            m_HLSkillIdList = value;
        }
    }
    /// <summary>
    /// Columns 17 to 24. For example, CKSkillIdList[3] comes from column 1 + 8·2 + 3 = 20.
    /// </summary>
    private List<int> m_CKSkillIdList = new List<int>();
    public List<int> CKSkillIdList {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_CKSkillIdList;
        }
        set {
            m_CKSkillIdList = value;
        }
    }
    /// <summary>
    /// Columns 25 to 32, the highest column the row needs.
    /// </summary>
    private List<int> m_YJSkillIdList = new List<int>();
    public List<int> YJSkillIdList {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_YJSkillIdList;
        }
        set {
            m_YJSkillIdList = value;
        }
    }
    
    /// <summary>
    /// Expects at least 33 fields. A shorter row throws IndexOutOfRangeException and a non-numeric
    /// field throws FormatException, in the delayed path only at the first list read.
    /// </summary>
    public void Load(string dataRow) {
        if(DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // Reads Id from the text before the first tab. With no tab, IndexOf returns -1 and
            // Substring throws.
            m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t'))); 
            return;
        }
        string[] strs = dataRow.Split('\t');
        m_Id = int.Parse(strs[0]);
        // Each block of eight appends in column order, so list position j always maps to the j-th
        // column of that block.
        m_KZSkillIdList.Add(int.Parse(strs[1]));
        m_KZSkillIdList.Add(int.Parse(strs[2]));
        m_KZSkillIdList.Add(int.Parse(strs[3]));
        m_KZSkillIdList.Add(int.Parse(strs[4]));
        m_KZSkillIdList.Add(int.Parse(strs[5]));
        m_KZSkillIdList.Add(int.Parse(strs[6]));
        m_KZSkillIdList.Add(int.Parse(strs[7]));
        m_KZSkillIdList.Add(int.Parse(strs[8]));
        m_HLSkillIdList.Add(int.Parse(strs[9]));
        m_HLSkillIdList.Add(int.Parse(strs[10]));
        m_HLSkillIdList.Add(int.Parse(strs[11]));
        m_HLSkillIdList.Add(int.Parse(strs[12]));
        m_HLSkillIdList.Add(int.Parse(strs[13]));
        m_HLSkillIdList.Add(int.Parse(strs[14]));
        m_HLSkillIdList.Add(int.Parse(strs[15]));
        m_HLSkillIdList.Add(int.Parse(strs[16]));
        m_CKSkillIdList.Add(int.Parse(strs[17]));
        m_CKSkillIdList.Add(int.Parse(strs[18]));
        m_CKSkillIdList.Add(int.Parse(strs[19]));
        m_CKSkillIdList.Add(int.Parse(strs[20]));
        m_CKSkillIdList.Add(int.Parse(strs[21]));
        m_CKSkillIdList.Add(int.Parse(strs[22]));
        m_CKSkillIdList.Add(int.Parse(strs[23]));
        m_CKSkillIdList.Add(int.Parse(strs[24]));
        m_YJSkillIdList.Add(int.Parse(strs[25]));
        m_YJSkillIdList.Add(int.Parse(strs[26]));
        m_YJSkillIdList.Add(int.Parse(strs[27]));
        m_YJSkillIdList.Add(int.Parse(strs[28]));
        m_YJSkillIdList.Add(int.Parse(strs[29]));
        m_YJSkillIdList.Add(int.Parse(strs[30]));
        m_YJSkillIdList.Add(int.Parse(strs[31]));
        m_YJSkillIdList.Add(int.Parse(strs[32]));
        // Marks the row as parsed so getters never run Init on the empty dataRow, where strs[1]
        // would fail.
        mIsInit = true;
    }

    /// <summary>
    /// Reads Id, which never triggers Init.
    /// </summary>
    public int GetId() {
        return Id;
    }
    private string dataRow = string.Empty;
    /// <summary>
    /// Repeats the immediate mapping for columns 1 to 32. Column 0 is already in m_Id, and both
    /// copies must change together.
    /// </summary>
    private void Init() {
        string[] strs = dataRow.Split('\t');
        m_KZSkillIdList.Add(int.Parse(strs[1]));
        m_KZSkillIdList.Add(int.Parse(strs[2]));
        m_KZSkillIdList.Add(int.Parse(strs[3]));
        m_KZSkillIdList.Add(int.Parse(strs[4]));
        m_KZSkillIdList.Add(int.Parse(strs[5]));
        m_KZSkillIdList.Add(int.Parse(strs[6]));
        m_KZSkillIdList.Add(int.Parse(strs[7]));
        m_KZSkillIdList.Add(int.Parse(strs[8]));
        m_HLSkillIdList.Add(int.Parse(strs[9]));
        m_HLSkillIdList.Add(int.Parse(strs[10]));
        m_HLSkillIdList.Add(int.Parse(strs[11]));
        m_HLSkillIdList.Add(int.Parse(strs[12]));
        m_HLSkillIdList.Add(int.Parse(strs[13]));
        m_HLSkillIdList.Add(int.Parse(strs[14]));
        m_HLSkillIdList.Add(int.Parse(strs[15]));
        m_HLSkillIdList.Add(int.Parse(strs[16]));
        m_CKSkillIdList.Add(int.Parse(strs[17]));
        m_CKSkillIdList.Add(int.Parse(strs[18]));
        m_CKSkillIdList.Add(int.Parse(strs[19]));
        m_CKSkillIdList.Add(int.Parse(strs[20]));
        m_CKSkillIdList.Add(int.Parse(strs[21]));
        m_CKSkillIdList.Add(int.Parse(strs[22]));
        m_CKSkillIdList.Add(int.Parse(strs[23]));
        m_CKSkillIdList.Add(int.Parse(strs[24]));
        m_YJSkillIdList.Add(int.Parse(strs[25]));
        m_YJSkillIdList.Add(int.Parse(strs[26]));
        m_YJSkillIdList.Add(int.Parse(strs[27]));
        m_YJSkillIdList.Add(int.Parse(strs[28]));
        m_YJSkillIdList.Add(int.Parse(strs[29]));
        m_YJSkillIdList.Add(int.Parse(strs[30]));
        m_YJSkillIdList.Add(int.Parse(strs[31]));
        m_YJSkillIdList.Add(int.Parse(strs[32]));
        mIsInit = true;
        // Releases the row text. mIsInit stops Init from running again on the empty string.
        dataRow = string.Empty;
    }
}
}
