/*
 * Holds one row of a 16-column tab-separated table: a key, a name, a class id, a logic type, a
 * goal, three parameters and four bonus id/count pairs. Load parses every column immediately or,
 * under DataProvider.IsDelayLoad, stores the row and parses only the key. Every other getter
 * checks mIsInit and calls Init on first use, which parses columns 1–15 and discards the stored
 * text. ID is the one property readable without triggering that parse.
 */
namespace Garrevex
{
public class Tab_BlackCardTick : IDataUnit 
{
    private int m_ID = default(int);
    public int ID
    {
        get { return m_ID; }
        set { m_ID = value; }
    }

    private string m_Name;
    public string Name
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_Name;
        }
        set { m_Name = value; }
    }

    private int m_ClassID;
    public int ClassID
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_ClassID;
        }
        set { m_ClassID = value; }
    }

    private int m_LogicType;
    public int LogicType
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_LogicType;
        }
        set { m_LogicType = value; }
    }

    private int m_Goal;
    public int Goal
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_Goal;
        }
        set { m_Goal = value; }
    }

    /// <summary>
    /// Gains three entries per load, from columns 5, 6 and 7 in that order.
    /// </summary>
    private System.Collections.Generic.List<int> m_ParamList = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> ParamList
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_ParamList;
        }
        set { m_ParamList = value; }
    }

    /// <summary>
    /// Ids come from even columns 8, 10, 12 and 14, and counts from odd columns 9, 11, 13 and 15.
    /// Adding them alternately keeps BonusIDList[i] and BonusNumList[i] as one pair, giving four
    /// pairs per row.
    /// </summary>
    private System.Collections.Generic.List<int> m_BonusIDList = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> BonusIDList
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_BonusIDList;
        }
        set { m_BonusIDList = value; }
    }

    private System.Collections.Generic.List<int> m_BonusNumList = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> BonusNumList
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_BonusNumList;
        }
        set { m_BonusNumList = value; }
    }

    private bool mIsInit = false;
    private string dataRow = string.Empty;

    /// <summary>
    /// A row needs at least 16 fields. Extra fields are ignored, because only indices 0–15 are
    /// read.
    /// </summary>
    public void Load(string dataRow)
    {
        if (DataProvider.IsDelayLoad)
       {
           this.dataRow = dataRow;
           // Example: for "21\tName\t..." the first tab is at index 2, so the parsed key is 21.
           // Nothing else is parsed until a getter runs.
           m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
           return;
       }
        string [] arr = dataRow.Split('\t');
        m_ID = int.Parse(arr[0]);
        m_Name = arr[1];
        m_ClassID = int.Parse(arr[2]);
        m_LogicType = int.Parse(arr[3]);
        m_Goal = int.Parse(arr[4]);
        m_ParamList.Add(int.Parse(arr[5]));
        m_ParamList.Add(int.Parse(arr[6]));
        m_ParamList.Add(int.Parse(arr[7]));
        m_BonusIDList.Add(int.Parse(arr[8]));
        m_BonusNumList.Add(int.Parse(arr[9]));
        m_BonusIDList.Add(int.Parse(arr[10]));
        m_BonusNumList.Add(int.Parse(arr[11]));
        m_BonusIDList.Add(int.Parse(arr[12]));
        m_BonusNumList.Add(int.Parse(arr[13]));
        m_BonusIDList.Add(int.Parse(arr[14]));
        m_BonusNumList.Add(int.Parse(arr[15]));
        mIsInit = true;
    }

    public int GetId()
    {
        return ID;
    }

    /// <summary>
    /// Reassigning a list through its setter before the first read does not stop this method; it
    /// still appends the row's values to the new list.
    /// </summary>
    private void Init()
    {
        string[] arr = dataRow.Split('\t');
        m_Name = arr[1];
        m_ClassID = int.Parse(arr[2]);
        m_LogicType = int.Parse(arr[3]);
        m_Goal = int.Parse(arr[4]);
        m_ParamList.Add(int.Parse(arr[5]));
        m_ParamList.Add(int.Parse(arr[6]));
        m_ParamList.Add(int.Parse(arr[7]));
        m_BonusIDList.Add(int.Parse(arr[8]));
        m_BonusNumList.Add(int.Parse(arr[9]));
        m_BonusIDList.Add(int.Parse(arr[10]));
        m_BonusNumList.Add(int.Parse(arr[11]));
        m_BonusIDList.Add(int.Parse(arr[12]));
        m_BonusNumList.Add(int.Parse(arr[13]));
        m_BonusIDList.Add(int.Parse(arr[14]));
        m_BonusNumList.Add(int.Parse(arr[15]));
        mIsInit = true;
        dataRow = string.Empty;
    }
    }

}


namespace Garrevex
{
    public class Tab_BlackCardTickProvider : DataInstance<Tab_BlackCardTick>
    {
    }
}
