/*
 * Holds one row of a 14-column tab-separated table: an integer key, a build number, and three
 * lists of four entries each. Load either parses every column at once or, when
 * DataProvider.IsDelayLoad is set, keeps the raw row and parses only the key. In the delayed case,
 * the first read of any other property calls Init, which parses the remaining columns and discards
 * the row text. ID never triggers parsing, so it can be read right after Load in both modes.
 * Tab_BattlefieldCampLevelBuffProvider adds no members to DataInstance.
 */
namespace Garrevex
{
public class Tab_BattlefieldCampLevelBuff : IDataUnit 
{
    private int m_ID = default(int);
    public int ID
    {
        get { return m_ID; }
        set { m_ID = value; }
    }

    private int m_BuildNum;
    public int BuildNum
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_BuildNum;
        }
        set { m_BuildNum = value; }
    }

    private System.Collections.Generic.List<int> m_IncPercentBufList = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> IncPercentBufList
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_IncPercentBufList;
        }
        set { m_IncPercentBufList = value; }
    }

    private System.Collections.Generic.List<int> m_DelBufList = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> DelBufList
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_DelBufList;
        }
        set { m_DelBufList = value; }
    }

    private System.Collections.Generic.List<string> m_BuffAddList = new System.Collections.Generic.List<string>();
    public System.Collections.Generic.List<string> BuffAddList
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_BuffAddList;
        }
        set { m_BuffAddList = value; }
    }

    /// <summary>
    /// Stays false before Load runs, and in delay mode until the first lazy read. A getter called
    /// before Load at all makes Init split an empty row, which throws at arr[1].
    /// </summary>
    private bool mIsInit = false;
    private string dataRow = string.Empty;

    /// <summary>
    /// Column layout: 0 is the key, 1 is BuildNum, 2–5 fill IncPercentBufList, 6–9 fill DelBufList,
    /// and 10–13 fill BuffAddList as raw strings. A row with fewer than 14 fields throws
    /// IndexOutOfRangeException here, or later in Init when delay-loading.
    /// </summary>
    public void Load(string dataRow)
    {
        if (DataProvider.IsDelayLoad)
       {
           this.dataRow = dataRow;
           // Example: for a row starting "12\t..." IndexOf finds the tab at 2, so Substring(0, 2)
           // yields "12". A row with no tab makes IndexOf return -1, and Substring then throws.
           m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
           return;
       }
        string [] arr = dataRow.Split('\t');
        m_ID = int.Parse(arr[0]);
        m_BuildNum = int.Parse(arr[1]);
        m_IncPercentBufList.Add(int.Parse(arr[2]));
        m_IncPercentBufList.Add(int.Parse(arr[3]));
        m_IncPercentBufList.Add(int.Parse(arr[4]));
        m_IncPercentBufList.Add(int.Parse(arr[5]));
        m_DelBufList.Add(int.Parse(arr[6]));
        m_DelBufList.Add(int.Parse(arr[7]));
        m_DelBufList.Add(int.Parse(arr[8]));
        m_DelBufList.Add(int.Parse(arr[9]));
        m_BuffAddList.Add(arr[10]);
        m_BuffAddList.Add(arr[11]);
        m_BuffAddList.Add(arr[12]);
        m_BuffAddList.Add(arr[13]);
        mIsInit = true;
    }

    public int GetId()
    {
        return ID;
    }

    /// <summary>
    /// Column 0 is skipped because Load already parsed the key from the same text.
    /// </summary>
    private void Init()
    {
        string[] arr = dataRow.Split('\t');
        m_BuildNum = int.Parse(arr[1]);
        m_IncPercentBufList.Add(int.Parse(arr[2]));
        m_IncPercentBufList.Add(int.Parse(arr[3]));
        m_IncPercentBufList.Add(int.Parse(arr[4]));
        m_IncPercentBufList.Add(int.Parse(arr[5]));
        m_DelBufList.Add(int.Parse(arr[6]));
        m_DelBufList.Add(int.Parse(arr[7]));
        m_DelBufList.Add(int.Parse(arr[8]));
        m_DelBufList.Add(int.Parse(arr[9]));
        m_BuffAddList.Add(arr[10]);
        m_BuffAddList.Add(arr[11]);
        m_BuffAddList.Add(arr[12]);
        m_BuffAddList.Add(arr[13]);
        mIsInit = true;
        dataRow = string.Empty;
    }
    }

}


namespace Garrevex
{
    public class Tab_BattlefieldCampLevelBuffProvider : DataInstance<Tab_BattlefieldCampLevelBuff>
    {
    }
}
