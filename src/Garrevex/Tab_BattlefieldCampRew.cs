/*
 * Holds one row of a 12-column tab-separated table: an integer key, five item ids, five matching
 * item counts and a drop box id. Load parses everything immediately unless
 * DataProvider.IsDelayLoad is set. In that case only the key is parsed, and the row text is kept
 * until the first read of another property runs Init. The Provider class is an empty DataInstance
 * subclass.
 */
namespace Garrevex
{
public class Tab_BattlefieldCampRew : IDataUnit 
{
    private int m_ID = default(int);
    public int ID
    {
        get { return m_ID; }
        set { m_ID = value; }
    }

    /// <summary>
    /// Entry i here pairs by position with entry i of ItemNumList. Columns 1–5 fill this list and
    /// columns 6–10 fill the counts, five each per row.
    /// </summary>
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

    /// <summary>
    /// In immediate mode each call appends to the lists, so loading the same instance twice leaves
    /// ten entries in each list.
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
    }

    public int GetId()
    {
        return ID;
    }

    /// <summary>
    /// Runs at most once per instance because it sets mIsInit. Clearing dataRow afterwards releases
    /// the kept text. Column 0 is not read, since Load already took the key from it.
    /// </summary>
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
    public class Tab_BattlefieldCampRewProvider : DataInstance<Tab_BattlefieldCampRew>
    {
    }
}
