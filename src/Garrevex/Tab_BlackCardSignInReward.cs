/*
 * Holds one row of a 9-column tab-separated table: a key, a type, a day count, two item id/count
 * pairs, and a single total item id and count. Load parses all columns unless
 * DataProvider.IsDelayLoad is set. In that case it keeps the row text and parses only ID, and the
 * first read of another property runs Init to parse the rest.
 */
namespace Garrevex
{
public class Tab_BlackCardSignInReward : IDataUnit 
{
    private int m_ID = default(int);
    public int ID
    {
        get { return m_ID; }
        set { m_ID = value; }
    }

    private int m_Type;
    public int Type
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_Type;
        }
        set { m_Type = value; }
    }

    private int m_Days;
    public int Days
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_Days;
        }
        set { m_Days = value; }
    }

    /// <summary>
    /// Filled from columns 3 and 5, while ItemNumList takes columns 4 and 6. Each list holds two
    /// entries, and index i of both describes one item.
    /// </summary>
    private System.Collections.Generic.List<int> m_ItemIDList = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> ItemIDList
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_ItemIDList;
        }
        set { m_ItemIDList = value; }
    }

    private System.Collections.Generic.List<int> m_ItemNumList = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> ItemNumList
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_ItemNumList;
        }
        set { m_ItemNumList = value; }
    }

    /// <summary>
    /// Not part of the two lists: column 7 gives this id and column 8 its count.
    /// </summary>
    private int m_TotalItemID;
    public int TotalItemID
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_TotalItemID;
        }
        set { m_TotalItemID = value; }
    }

    private int m_TotalItemNum;
    public int TotalItemNum
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_TotalItemNum;
        }
        set { m_TotalItemNum = value; }
    }

    private bool mIsInit = false;
    private string dataRow = string.Empty;

    /// <summary>
    /// Both branches end with the same field values. The only difference is that delay mode keeps
    /// the row text in dataRow until Init runs.
    /// </summary>
    public void Load(string dataRow)
    {
        if (DataProvider.IsDelayLoad)
       {
           this.dataRow = dataRow;
           m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
           return;
       }
        string [] arr = dataRow.Split('\t');
        m_ID = int.Parse(arr[0]);
        m_Type = int.Parse(arr[1]);
        m_Days = int.Parse(arr[2]);
        m_ItemIDList.Add(int.Parse(arr[3]));
        m_ItemNumList.Add(int.Parse(arr[4]));
        m_ItemIDList.Add(int.Parse(arr[5]));
        m_ItemNumList.Add(int.Parse(arr[6]));
        m_TotalItemID = int.Parse(arr[7]);
        m_TotalItemNum = int.Parse(arr[8]);
        mIsInit = true;
    }

    /// <summary>
    /// Reads ID, which skips the init check, so calling this never parses the remaining columns.
    /// </summary>
    public int GetId()
    {
        return ID;
    }

    private void Init()
    {
        string[] arr = dataRow.Split('\t');
        m_Type = int.Parse(arr[1]);
        m_Days = int.Parse(arr[2]);
        m_ItemIDList.Add(int.Parse(arr[3]));
        m_ItemNumList.Add(int.Parse(arr[4]));
        m_ItemIDList.Add(int.Parse(arr[5]));
        m_ItemNumList.Add(int.Parse(arr[6]));
        m_TotalItemID = int.Parse(arr[7]);
        m_TotalItemNum = int.Parse(arr[8]);
        mIsInit = true;
        dataRow = string.Empty;
    }
    }

}


namespace Garrevex
{
    public class Tab_BlackCardSignInRewardProvider : DataInstance<Tab_BlackCardSignInReward>
    {
    }
}
