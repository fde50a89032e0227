/*
 * Holds one row of a 12-column tab-separated table: a key in column 0, item ids in 1–5, item
 * counts in 6–10 and a drop box id in 11. Load parses the whole row at once. Under
 * DataProvider.IsDelayLoad it instead keeps the row and parses only the key, leaving the rest to
 * Init on the first read of any non-key property. The Provider class only names a DataInstance
 * over this type.
 */
namespace Garrevex
{
public class Tab_BattlefieldRankRew : IDataUnit 
{
    /// <summary>
    /// Set directly by Load in both modes and read without the init check, so GetId never forces
    /// the row to be parsed.
    /// </summary>
    private int m_ID = default(int);
    public int ID
    {
        get { return m_ID; }
        set { m_ID = value; }
    }

    private System.Collections.Generic.List<int> m_ItemIdList = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> ItemIdList
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_ItemIdList;
        }
        set { m_ItemIdList = value; }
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

    private int m_DropBoxId;
    public int DropBoxId
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_DropBoxId;
        }
        set { m_DropBoxId = value; }
    }

    private bool mIsInit = false;
    private string dataRow = string.Empty;

    public void Load(string dataRow)
    {
        if (DataProvider.IsDelayLoad)
       {
           this.dataRow = dataRow;
           // The key is the text before the first tab: for "305\t..." IndexOf returns 3, and
           // Substring(0, 3) gives "305".
           m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
           return;
       }
        string [] arr = dataRow.Split('\t');
        m_ID = int.Parse(arr[0]);
        m_ItemIdList.Add(int.Parse(arr[1]));
        m_ItemIdList.Add(int.Parse(arr[2]));
        m_ItemIdList.Add(int.Parse(arr[3]));
        m_ItemIdList.Add(int.Parse(arr[4]));
        m_ItemIdList.Add(int.Parse(arr[5]));
        m_ItemNumList.Add(int.Parse(arr[6]));
        m_ItemNumList.Add(int.Parse(arr[7]));
        m_ItemNumList.Add(int.Parse(arr[8]));
        m_ItemNumList.Add(int.Parse(arr[9]));
        m_ItemNumList.Add(int.Parse(arr[10]));
        m_DropBoxId = int.Parse(arr[11]);
        // Marks the instance complete so later getter calls skip Init and the row is not parsed a
        // second time.
        mIsInit = true;
    }

    public int GetId()
    {
        return ID;
    }

    private void Init()
    {
        string[] arr = dataRow.Split('\t');
        m_ItemIdList.Add(int.Parse(arr[1]));
        m_ItemIdList.Add(int.Parse(arr[2]));
        m_ItemIdList.Add(int.Parse(arr[3]));
        m_ItemIdList.Add(int.Parse(arr[4]));
        m_ItemIdList.Add(int.Parse(arr[5]));
        m_ItemNumList.Add(int.Parse(arr[6]));
        m_ItemNumList.Add(int.Parse(arr[7]));
        m_ItemNumList.Add(int.Parse(arr[8]));
        m_ItemNumList.Add(int.Parse(arr[9]));
        m_ItemNumList.Add(int.Parse(arr[10]));
        m_DropBoxId = int.Parse(arr[11]);
        mIsInit = true;
        dataRow = string.Empty;
    }
    }

}


namespace Garrevex
{
    public class Tab_BattlefieldRankRewProvider : DataInstance<Tab_BattlefieldRankRew>
    {
    }
}
