/*
 * Holds one row of a tab-separated table as typed fields, parsed either at once or on first read.
 * Load picks the path from DataProvider.IsDelayLoad: in eager mode it splits the row and fills
 * every field, and in delay-load mode it stores the raw row and parses only the leading id. Every
 * getter except Id checks mIsInit and calls Init, which parses the stored row once, sets mIsInit
 * and drops the row text. GetId answers from the id alone, so identifying an item never forces a
 * parse, and Tab_FuLiDaTingProvider adds nothing to its DataInstance base.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex {
 
/// <summary>
/// Tab_FuLiDaTing数据项。
/// </summary>
public class Tab_FuLiDaTing : IDataUnit
{
    #region 成员变量（Property Fields）
    /// <summary>
    /// m_Id is filled by both branches of Load, so it is the one field that is readable without
    /// running Init.
    /// </summary>
    private int m_Id;
    private string m_Name;
    private Boolean m_IsAcitve;
    private int m_ActivityId;
    private int m_UnlockType;
    private int m_UnlockParam;
    private int m_ExpIndex;
    private Boolean m_CanUseAddExpRate;
    private int m_MoneyType;
    private int m_MoneyCost;
    private float m_YBAddExpRate;
    /// <summary>
    /// List fields start empty and are filled by Add in column order. YB item ids and counts are
    /// parallel lists, so index i of one pairs with index i of the other: columns 11 and 12 become
    /// YBItemIdList[0] and YBItemCountList[0], and columns 15 and 16 become entry 2.
    /// </summary>
    private List<int> m_YBItemIdList = new List<int>();
    private List<int> m_YBItemCountList = new List<int>();
    private int m_YBMoneyType;
    /// <summary>
    /// The YB and Normal money costs are long and are read with Int64.Parse, unlike MoneyCost,
    /// which is an int; a cost above 2147483647 fits only in these two fields.
    /// </summary>
    private long m_YBMoneyCost;
    private int m_YBMoneyShow;
    private List<int> m_NormalItemIdList = new List<int>();
    private List<int> m_NormalItemCountList = new List<int>();
    private int m_NormalMoneyType;
    private long m_NormalMoneyCost;
    private int m_NormalMoneyShow;
    private int m_MdId;
    private int m_Count;
    private int m_MFId;
    private List<int> m_AchievementTypeList = new List<int>();
    private List<int> m_AchievementPointList = new List<int>();
    /// <summary>
    /// Raw row text, kept only in delay-load mode. Init empties it after parsing, so it holds text
    /// only between Load and the first read of a non-id property.
    /// </summary>
    private string dataRow = string.Empty;
    /// <summary>
    /// Becomes true once every column has been parsed, either by the eager branch of Load or by
    /// Init. Getters test it so that the row is split at most once.
    /// </summary>
    private Boolean mIsInit = false;
    #endregion

    #region  Public Getter和Setter方法
    /// <summary>
    /// Reads m_Id directly with no Init check, because Load has already parsed the id in both
    /// modes.
    /// </summary>
    public int Id
    {
        get {
            return m_Id;
        }
        set {
            m_Id = value;
        }
    }

    /// <summary>
    /// In delay-load mode, reading this or any later property triggers the full parse of the stored
    /// row on first access.
    /// </summary>
    public string Name
    {
        get {
            if (!mIsInit)
                Init();
            return m_Name;
        }
        // Setters write the field without touching mIsInit. In delay-load mode, a value set before
        // the first read is therefore replaced when a getter then runs Init.
        set {
            m_Name = value;
        }
    }

    public Boolean IsAcitve
    {
        get {
            if (!mIsInit)
                Init();
            return m_IsAcitve;
        }
        set {
            m_IsAcitve = value;
        }
    }

    public int ActivityId
    {
        get {
            if (!mIsInit)
                Init();
            return m_ActivityId;
        }
        set {
            m_ActivityId = value;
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

    public int ExpIndex
    {
        get {
            if (!mIsInit)
                Init();
            return m_ExpIndex;
        }
        set {
            m_ExpIndex = value;
        }
    }

    public Boolean CanUseAddExpRate
    {
        get {
            if (!mIsInit)
                Init();
            return m_CanUseAddExpRate;
        }
        set {
            m_CanUseAddExpRate = value;
        }
    }

    public int MoneyType
    {
        get {
            if (!mIsInit)
                Init();
            return m_MoneyType;
        }
        set {
            m_MoneyType = value;
        }
    }

    public int MoneyCost
    {
        get {
            if (!mIsInit)
                Init();
            return m_MoneyCost;
        }
        set {
            m_MoneyCost = value;
        }
    }

    public float YBAddExpRate
    {
        get {
            if (!mIsInit)
                Init();
            return m_YBAddExpRate;
        }
        set {
            m_YBAddExpRate = value;
        }
    }

    /// <summary>
    /// The getter hands out the live list, so a caller that modifies it changes this item's data.
    /// </summary>
    public List<int> YBItemIdList
    {
        get {
            if (!mIsInit)
                Init();
            return m_YBItemIdList;
        }
        set {
            m_YBItemIdList = value;
        }
    }

    public List<int> YBItemCountList
    {
        get {
            if (!mIsInit)
                Init();
            return m_YBItemCountList;
        }
        set {
            m_YBItemCountList = value;
        }
    }

    public int YBMoneyType
    {
        get {
            if (!mIsInit)
                Init();
            return m_YBMoneyType;
        }
        set {
            m_YBMoneyType = value;
        }
    }

    public long YBMoneyCost
    {
        get {
            if (!mIsInit)
                Init();
            return m_YBMoneyCost;
        }
        set {
            m_YBMoneyCost = value;
        }
    }

    public int YBMoneyShow
    {
        get {
            if (!mIsInit)
                Init();
            return m_YBMoneyShow;
        }
        set {
            m_YBMoneyShow = value;
        }
    }

    public List<int> NormalItemIdList
    {
        get {
            if (!mIsInit)
                Init();
            return m_NormalItemIdList;
        }
        set {
            m_NormalItemIdList = value;
        }
    }

    public List<int> NormalItemCountList
    {
        get {
            if (!mIsInit)
                Init();
            return m_NormalItemCountList;
        }
        set {
            m_NormalItemCountList = value;
        }
    }

    public int NormalMoneyType
    {
        get {
            if (!mIsInit)
                Init();
            return m_NormalMoneyType;
        }
        set {
            m_NormalMoneyType = value;
        }
    }

    public long NormalMoneyCost
    {
        get {
            if (!mIsInit)
                Init();
            return m_NormalMoneyCost;
        }
        set {
            m_NormalMoneyCost = value;
        }
    }

    public int NormalMoneyShow
    {
        get {
            if (!mIsInit)
                Init();
            return m_NormalMoneyShow;
        }
        set {
            m_NormalMoneyShow = value;
        }
    }

    public int MdId
    {
        get {
            if (!mIsInit)
                Init();
            return m_MdId;
        }
        set {
            m_MdId = value;
        }
    }

    public int Count
    {
        get {
            if (!mIsInit)
                Init();
            return m_Count;
        }
        set {
            m_Count = value;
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

    public List<int> AchievementTypeList
    {
        get {
            if (!mIsInit)
                Init();
            return m_AchievementTypeList;
        }
        set {
            m_AchievementTypeList = value;
        }
    }

    public List<int> AchievementPointList
    {
        get {
            if (!mIsInit)
                Init();
            return m_AchievementPointList;
        }
        set {
            m_AchievementPointList = value;
        }
    }

    #endregion
    
    /// <summary>
    /// Expects at least 38 tab-separated columns, indices 0 to 37. With fewer columns an index
    /// lookup throws IndexOutOfRangeException, and an empty or non-numeric numeric column makes
    /// Int32.Parse throw FormatException.
    /// </summary>
    public void Load(string dataRow) {
        // Delay-load branch: keeps the row and parses only the text before the first tab. For a
        // row starting "105\t", IndexOf returns 3, Substring(0, 3) gives "105" and m_Id becomes
        // 105. If the row has no tab, IndexOf returns -1 and Substring throws.
        if(DataProvider.IsDelayLoad) {
            // this. is required because the parameter has the same name as the field.
            this.dataRow = dataRow;
            m_Id = Int32.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return ;
        }
        string[] sArray = dataRow.Split('\t');
        m_Id = Int32.Parse(sArray[0]);
        m_Name = (sArray[1]);
        // Matches TRUE without regard to case, so "true" and "True" give true. Any other text,
        // including "1" or an empty cell, gives false.
        m_IsAcitve = ((sArray[2].ToUpper().Equals("TRUE")) ? true : false);
        m_ActivityId = Int32.Parse(sArray[3]);
        m_UnlockType = Int32.Parse(sArray[4]);
        m_UnlockParam = Int32.Parse(sArray[5]);
        m_ExpIndex = Int32.Parse(sArray[6]);
        m_CanUseAddExpRate = ((sArray[7].ToUpper().Equals("TRUE")) ? true : false);
        m_MoneyType = Int32.Parse(sArray[8]);
        m_MoneyCost = Int32.Parse(sArray[9]);
        // Parsed with the invariant culture, so "." is read as the decimal point whatever the
        // machine's regional settings are.
        m_YBAddExpRate = float.Parse(sArray[10], CultureInfo.InvariantCulture);
        // The lists are appended to, never cleared, so each parse adds three more pairs. Loading
        // the same item twice would leave six entries.
        m_YBItemIdList.Add(Int32.Parse(sArray[11]));
        m_YBItemCountList.Add(Int32.Parse(sArray[12]));
        m_YBItemIdList.Add(Int32.Parse(sArray[13]));
        m_YBItemCountList.Add(Int32.Parse(sArray[14]));
        m_YBItemIdList.Add(Int32.Parse(sArray[15]));
        m_YBItemCountList.Add(Int32.Parse(sArray[16]));
        m_YBMoneyType = Int32.Parse(sArray[17]);
        m_YBMoneyCost = Int64.Parse(sArray[18]);
        m_YBMoneyShow = Int32.Parse(sArray[19]);
        m_NormalItemIdList.Add(Int32.Parse(sArray[20]));
        m_NormalItemCountList.Add(Int32.Parse(sArray[21]));
        m_NormalItemIdList.Add(Int32.Parse(sArray[22]));
        m_NormalItemCountList.Add(Int32.Parse(sArray[23]));
        m_NormalItemIdList.Add(Int32.Parse(sArray[24]));
        m_NormalItemCountList.Add(Int32.Parse(sArray[25]));
        m_NormalMoneyType = Int32.Parse(sArray[26]);
        m_NormalMoneyCost = Int64.Parse(sArray[27]);
        m_NormalMoneyShow = Int32.Parse(sArray[28]);
        m_MdId = Int32.Parse(sArray[29]);
        m_Count = Int32.Parse(sArray[30]);
        m_MFId = Int32.Parse(sArray[31]);
        // Achievement types and points are parallel as well: columns 32/33, 34/35 and 36/37 form
        // pairs 0, 1 and 2.
        m_AchievementTypeList.Add(Int32.Parse(sArray[32]));
        m_AchievementPointList.Add(Int32.Parse(sArray[33]));
        m_AchievementTypeList.Add(Int32.Parse(sArray[34]));
        m_AchievementPointList.Add(Int32.Parse(sArray[35]));
        m_AchievementTypeList.Add(Int32.Parse(sArray[36]));
        m_AchievementPointList.Add(Int32.Parse(sArray[37]));
        // Marks the eager parse as complete so that getters skip Init; dataRow is never set in
        // this branch.
        mIsInit = true;
    }


    /// <summary>
    /// Goes through the Id property, which never calls Init, so this returns the key even in
    /// delay-load mode without splitting the row.
    /// </summary>
    public int GetId()
    {
        return Id;
    }/*GetId*/

    
    /// <summary>
    /// Repeats the eager branch of Load column for column, except index 0, because m_Id was already
    /// taken from the row prefix. Any change to the column layout must be made here and in Load
    /// alike. Only getters call this, and only while mIsInit is false.
    /// </summary>
    private void Init()
    {
        string[] sArray = dataRow.Split('\t');
        m_Name = (sArray[1]);
        m_IsAcitve = ((sArray[2].ToUpper().Equals("TRUE")) ? true : false);
        m_ActivityId = Int32.Parse(sArray[3]);
        m_UnlockType = Int32.Parse(sArray[4]);
        m_UnlockParam = Int32.Parse(sArray[5]);
        m_ExpIndex = Int32.Parse(sArray[6]);
        m_CanUseAddExpRate = ((sArray[7].ToUpper().Equals("TRUE")) ? true : false);
        m_MoneyType = Int32.Parse(sArray[8]);
        m_MoneyCost = Int32.Parse(sArray[9]);
        m_YBAddExpRate = float.Parse(sArray[10], CultureInfo.InvariantCulture);
        m_YBItemIdList.Add(Int32.Parse(sArray[11]));
        m_YBItemCountList.Add(Int32.Parse(sArray[12]));
        m_YBItemIdList.Add(Int32.Parse(sArray[13]));
        m_YBItemCountList.Add(Int32.Parse(sArray[14]));
        m_YBItemIdList.Add(Int32.Parse(sArray[15]));
        m_YBItemCountList.Add(Int32.Parse(sArray[16]));
        m_YBMoneyType = Int32.Parse(sArray[17]);
        m_YBMoneyCost = Int64.Parse(sArray[18]);
        m_YBMoneyShow = Int32.Parse(sArray[19]);
        m_NormalItemIdList.Add(Int32.Parse(sArray[20]));
        m_NormalItemCountList.Add(Int32.Parse(sArray[21]));
        m_NormalItemIdList.Add(Int32.Parse(sArray[22]));
        m_NormalItemCountList.Add(Int32.Parse(sArray[23]));
        m_NormalItemIdList.Add(Int32.Parse(sArray[24]));
        m_NormalItemCountList.Add(Int32.Parse(sArray[25]));
        m_NormalMoneyType = Int32.Parse(sArray[26]);
        m_NormalMoneyCost = Int64.Parse(sArray[27]);
        m_NormalMoneyShow = Int32.Parse(sArray[28]);
        m_MdId = Int32.Parse(sArray[29]);
        m_Count = Int32.Parse(sArray[30]);
        m_MFId = Int32.Parse(sArray[31]);
        m_AchievementTypeList.Add(Int32.Parse(sArray[32]));
        m_AchievementPointList.Add(Int32.Parse(sArray[33]));
        m_AchievementTypeList.Add(Int32.Parse(sArray[34]));
        m_AchievementPointList.Add(Int32.Parse(sArray[35]));
        m_AchievementTypeList.Add(Int32.Parse(sArray[36]));
        m_AchievementPointList.Add(Int32.Parse(sArray[37]));
        mIsInit = true;
        // Releases the row string once it has been parsed; after this the item cannot be parsed
        // again from its source text.
        dataRow = string.Empty;
    } 

} 
/// <summary>
/// Tab_FuLiDaTing数据提供者。
/// </summary>
public class Tab_FuLiDaTingProvider: DataInstance<Tab_FuLiDaTing>
{
}

}
