/*
 * Parses one 44-column tab-separated row for a tower stage into typed fields. These cover three
 * names, drop and rune values, five monster placements, entry limits and reward lists. Load either
 * parses everything at once or, when DataProvider.IsDelayLoad is true, stores the text, reads only
 * Id and leaves the rest to Init on the first property read. The monster columns fill four
 * parallel lists and the reward columns three, so entries at the same index belong together.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
namespace Garrevex
{
public class Tab_CopySceneTower : IDataUnit {
    /// <summary>
    /// Set by the immediate path of Load or by Init. While it is false, every getter except Id
    /// calls Init.
    /// </summary>
    private bool mIsInit;
    private int m_Id;
    /// <summary>
    /// Id skips the init check because both paths of Load set it.
    /// </summary>
    public int Id {
        get {
            return m_Id;
        }
        set {
            m_Id = value;
        }
    }
    private string m_TowerName;
    public string TowerName {
        get {
            // Setters do not set mIsInit. In delay-load mode, a value assigned before the first
            // read is overwritten, or for lists appended to, when Init runs.
            if (!mIsInit) {
                Init();
            }
            return m_TowerName;
        }
        set {
            m_TowerName = value;
        }
    }
    private string m_Name;
    public string Name {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_Name;
        }
        set {
            m_Name = value;
        }
    }
    private string m_RankTowerName;
    public string RankTowerName {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_RankTowerName;
        }
        set {
            m_RankTowerName = value;
        }
    }
    /// <summary>
    /// Columns 4 to 7 are parsed with int.Parse, with no explicit culture, unlike the rotation
    /// columns.
    /// </summary>
    private int m_DescStrDictID;
    public int DescStrDictID {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_DescStrDictID;
        }
        set {
            m_DescStrDictID = value;
        }
    }
    private int m_StageClearDrop;
    public int StageClearDrop {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_StageClearDrop;
        }
        set {
            m_StageClearDrop = value;
        }
    }
    private int m_StageClearRuneExp;
    public int StageClearRuneExp {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_StageClearRuneExp;
        }
        set {
            m_StageClearRuneExp = value;
        }
    }
    private int m_MosterFakeObjId;
    public int MosterFakeObjId {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_MosterFakeObjId;
        }
        set {
            m_MosterFakeObjId = value;
        }
    }
    /// <summary>
    /// Five entries, one per monster slot. Slot k, from 0 to 4, takes its ID from column 8 + 4k, so
    /// slot 2 reads column 16.
    /// </summary>
    private List<int> m_MonsterIDList = new List<int>();
    public List<int> MonsterIDList {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_MonsterIDList;
        }
        set {
            m_MonsterIDList = value;
        }
    }
    /// <summary>
    /// Slot k's X position comes from column 9 + 4k, so MonsterPosXList[2] (column 17) pairs with
    /// MonsterIDList[2] (column 16).
    /// </summary>
    private List<int> m_MonsterPosXList = new List<int>();
    public List<int> MonsterPosXList {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_MonsterPosXList;
        }
        set {
            m_MonsterPosXList = value;
        }
    }
    /// <summary>
    /// Slot k's Z position comes from column 10 + 4k. For example, slot 4 reads column 26, and its
    /// rotation is column 27.
    /// </summary>
    private List<int> m_MonsterPosZList = new List<int>();
    public List<int> MonsterPosZList {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_MonsterPosZList;
        }
        set {
            m_MonsterPosZList = value;
        }
    }
    /// <summary>
    /// All five slots parse rotation as float, so columns 11, 15, 19, 23 and 27 may hold
    /// fractional values.
    /// </summary>
    private List<float> m_MonsterRotationList = new List<float>();
    public List<float> MonsterRotationList {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_MonsterRotationList;
        }
        set {
            m_MonsterRotationList = value;
        }
    }
    private int m_RecommendPower;
    public int RecommendPower {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_RecommendPower;
        }
        set {
            m_RecommendPower = value;
        }
    }
    /// <summary>
    /// True when column 29 reads TRUE in any letter case, such as "true" or "True". Any other text,
    /// including "1", gives false.
    /// </summary>
    private bool m_IsUnlockRune;
    public bool IsUnlockRune {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_IsUnlockRune;
        }
        set {
            m_IsUnlockRune = value;
        }
    }
    private int m_ConditionType;
    public int ConditionType {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_ConditionType;
        }
        set {
            m_ConditionType = value;
        }
    }
    private int m_LevelLimit;
    public int LevelLimit {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_LevelLimit;
        }
        set {
            m_LevelLimit = value;
        }
    }
    private int m_YuanShenLevelLimit;
    public int YuanShenLevelLimit {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_YuanShenLevelLimit;
        }
        set {
            m_YuanShenLevelLimit = value;
        }
    }
    /// <summary>
    /// Kept as raw text from column 33, unlike the numeric limits in columns 30 to 32.
    /// </summary>
    private string m_TowerNumString;
    public string TowerNumString {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_TowerNumString;
        }
        set {
            m_TowerNumString = value;
        }
    }
    /// <summary>
    /// Three item IDs from columns 34 to 36. Entry i pairs by position with RewardItemCountList
    /// entry i, read from column 37 + i.
    /// </summary>
    private List<int> m_RewardItemIDList = new List<int>();
    public List<int> RewardItemIDList {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_RewardItemIDList;
        }
        set {
            m_RewardItemIDList = value;
        }
    }
    /// <summary>
    /// Three counts from columns 37 to 39, in the same order as the item IDs.
    /// </summary>
    private List<int> m_RewardItemCountList = new List<int>();
    public List<int> RewardItemCountList {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_RewardItemCountList;
        }
        set {
            m_RewardItemCountList = value;
        }
    }
    /// <summary>
    /// Four entries from columns 40 to 43, one more than the item and count lists.
    /// </summary>
    private List<int> m_RewardJobIDList = new List<int>();
    public List<int> RewardJobIDList {
        get {
            if (!mIsInit) {
                Init();
            }
            return m_RewardJobIDList;
        }
        set {
            m_RewardJobIDList = value;
        }
    }
    
    /// <summary>
    /// Expects at least 44 fields. Fewer throw IndexOutOfRangeException, and a non-numeric field
    /// throws FormatException. In the delayed path, both surface only when a property is first
    /// read.
    /// </summary>
    public void Load(string dataRow) {
        if(DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // Takes Id from the text before the first tab. A row without a tab makes IndexOf
            // return -1, and Substring then throws.
            m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t'))); 
            return;
        }
        string[] strs = dataRow.Split('\t');
        m_Id = int.Parse(strs[0]);
        m_TowerName = strs[1];
        m_Name = strs[2];
        m_RankTowerName = strs[3];
        m_DescStrDictID = int.Parse(strs[4]);
        m_StageClearDrop = int.Parse(strs[5]);
        m_StageClearRuneExp = int.Parse(strs[6]);
        m_MosterFakeObjId = int.Parse(strs[7]);
        // Monster slot 1 of 5. ID, X, Z and rotation are appended as a group so the four lists
        // stay index-aligned; reordering these groups would break that pairing.
        m_MonsterIDList.Add(int.Parse(strs[8]));
        m_MonsterPosXList.Add(int.Parse(strs[9]));
        m_MonsterPosZList.Add(int.Parse(strs[10]));
        // InvariantCulture makes "1.5" parse as 1.5 on any system locale. A culture that uses a
        // comma for decimals would not treat the dot as a decimal point.
        m_MonsterRotationList.Add(float.Parse(strs[11], CultureInfo.InvariantCulture));
        m_MonsterIDList.Add(int.Parse(strs[12]));
        m_MonsterPosXList.Add(int.Parse(strs[13]));
        m_MonsterPosZList.Add(int.Parse(strs[14]));
        m_MonsterRotationList.Add(float.Parse(strs[15], CultureInfo.InvariantCulture));
        m_MonsterIDList.Add(int.Parse(strs[16]));
        m_MonsterPosXList.Add(int.Parse(strs[17]));
        m_MonsterPosZList.Add(int.Parse(strs[18]));
        m_MonsterRotationList.Add(float.Parse(strs[19], CultureInfo.InvariantCulture));
        m_MonsterIDList.Add(int.Parse(strs[20]));
        m_MonsterPosXList.Add(int.Parse(strs[21]));
        m_MonsterPosZList.Add(int.Parse(strs[22]));
        // Float parse, like slots 1 to 3; see the note on MonsterRotationList.
        m_MonsterRotationList.Add(float.Parse(strs[23], CultureInfo.InvariantCulture));
        m_MonsterIDList.Add(int.Parse(strs[24]));
        m_MonsterPosXList.Add(int.Parse(strs[25]));
        m_MonsterPosZList.Add(int.Parse(strs[26]));
        m_MonsterRotationList.Add(float.Parse(strs[27], CultureInfo.InvariantCulture));
        m_RecommendPower = int.Parse(strs[28]);
        m_IsUnlockRune = strs[29].ToUpper().Equals("TRUE");
        m_ConditionType = int.Parse(strs[30]);
        m_LevelLimit = int.Parse(strs[31]);
        m_YuanShenLevelLimit = int.Parse(strs[32]);
        m_TowerNumString = strs[33];
        // Rewards are read by fixed column: three item IDs, then their three counts, then four job
        // IDs.
        m_RewardItemIDList.Add(int.Parse(strs[34]));
        m_RewardItemIDList.Add(int.Parse(strs[35]));
        m_RewardItemIDList.Add(int.Parse(strs[36]));
        m_RewardItemCountList.Add(int.Parse(strs[37]));
        m_RewardItemCountList.Add(int.Parse(strs[38]));
        m_RewardItemCountList.Add(int.Parse(strs[39]));
        m_RewardJobIDList.Add(int.Parse(strs[40]));
        m_RewardJobIDList.Add(int.Parse(strs[41]));
        m_RewardJobIDList.Add(int.Parse(strs[42]));
        m_RewardJobIDList.Add(int.Parse(strs[43]));
        // Marks the row as parsed so getters skip Init. Init would otherwise split the empty
        // dataRow and fail on strs[1].
        mIsInit = true;
    }

    /// <summary>
    /// Reads Id, which never triggers Init, so delayed rows can be identified without a full parse.
    /// </summary>
    public int GetId() {
        return Id;
    }
    private string dataRow = string.Empty;
    /// <summary>
    /// Completes a delayed Load with the same mapping as the immediate path, skipping column 0,
    /// which m_Id already holds. Both copies must change together when columns move.
    /// </summary>
    private void Init() {
        string[] strs = dataRow.Split('\t');
        m_TowerName = strs[1];
        m_Name = strs[2];
        m_RankTowerName = strs[3];
        m_DescStrDictID = int.Parse(strs[4]);
        m_StageClearDrop = int.Parse(strs[5]);
        m_StageClearRuneExp = int.Parse(strs[6]);
        m_MosterFakeObjId = int.Parse(strs[7]);
        // The lists start empty from their initialisers and are appended to, not cleared. After
        // one run they hold five monster entries, three item IDs, three counts and four job IDs.
        m_MonsterIDList.Add(int.Parse(strs[8]));
        m_MonsterPosXList.Add(int.Parse(strs[9]));
        m_MonsterPosZList.Add(int.Parse(strs[10]));
        m_MonsterRotationList.Add(float.Parse(strs[11], CultureInfo.InvariantCulture));
        m_MonsterIDList.Add(int.Parse(strs[12]));
        m_MonsterPosXList.Add(int.Parse(strs[13]));
        m_MonsterPosZList.Add(int.Parse(strs[14]));
        m_MonsterRotationList.Add(float.Parse(strs[15], CultureInfo.InvariantCulture));
        m_MonsterIDList.Add(int.Parse(strs[16]));
        m_MonsterPosXList.Add(int.Parse(strs[17]));
        m_MonsterPosZList.Add(int.Parse(strs[18]));
        m_MonsterRotationList.Add(float.Parse(strs[19], CultureInfo.InvariantCulture));
        m_MonsterIDList.Add(int.Parse(strs[20]));
        m_MonsterPosXList.Add(int.Parse(strs[21]));
        m_MonsterPosZList.Add(int.Parse(strs[22]));
        m_MonsterRotationList.Add(float.Parse(strs[23], CultureInfo.InvariantCulture));
        m_MonsterIDList.Add(int.Parse(strs[24]));
        m_MonsterPosXList.Add(int.Parse(strs[25]));
        m_MonsterPosZList.Add(int.Parse(strs[26]));
        m_MonsterRotationList.Add(float.Parse(strs[27], CultureInfo.InvariantCulture));
        m_RecommendPower = int.Parse(strs[28]);
        m_IsUnlockRune = strs[29].ToUpper().Equals("TRUE");
        m_ConditionType = int.Parse(strs[30]);
        m_LevelLimit = int.Parse(strs[31]);
        m_YuanShenLevelLimit = int.Parse(strs[32]);
        m_TowerNumString = strs[33];
        m_RewardItemIDList.Add(int.Parse(strs[34]));
        m_RewardItemIDList.Add(int.Parse(strs[35]));
        m_RewardItemIDList.Add(int.Parse(strs[36]));
        m_RewardItemCountList.Add(int.Parse(strs[37]));
        m_RewardItemCountList.Add(int.Parse(strs[38]));
        m_RewardItemCountList.Add(int.Parse(strs[39]));
        m_RewardJobIDList.Add(int.Parse(strs[40]));
        m_RewardJobIDList.Add(int.Parse(strs[41]));
        m_RewardJobIDList.Add(int.Parse(strs[42]));
        m_RewardJobIDList.Add(int.Parse(strs[43]));
        mIsInit = true;
        // Drops the raw text after parsing. mIsInit keeps Init from running on the empty string.
        dataRow = string.Empty;
    }
}
}
