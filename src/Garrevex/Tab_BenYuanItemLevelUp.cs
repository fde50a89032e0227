/*
 * Holds one row of a 10-column tab-separated table: a key, an experience value, one item id and
 * count, and three attribute id/value pairs. Load parses the row at once, or under
 * DataProvider.IsDelayLoad parses only Id and leaves the rest to Init. Every non-key getter calls
 * Init until the row has been parsed. The Provider class adds nothing to DataInstance.
 */
namespace Garrevex
{
public class Tab_BenYuanItemLevelUp : IDataUnit 
{
    private int m_Id = default(int);
    public int Id
    {
        get { return m_Id; }
        set { m_Id = value; }
    }

    private int m_Exp;
    public int Exp
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_Exp;
        }
        set { m_Exp = value; }
    }

    /// <summary>
    /// Property order differs from column order. Exp, ItemId and ItemCount take columns 1, 2 and 3;
    /// attribute ids then sit in columns 4, 6 and 8, and values in 5, 7 and 9.
    /// </summary>
    private System.Collections.Generic.List<int> m_AttrIdList = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> AttrIdList
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_AttrIdList;
        }
        set { m_AttrIdList = value; }
    }

    private System.Collections.Generic.List<int> m_AttrValueList = new System.Collections.Generic.List<int>();
    public System.Collections.Generic.List<int> AttrValueList
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_AttrValueList;
        }
        set { m_AttrValueList = value; }
    }

    private int m_ItemId;
    public int ItemId
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_ItemId;
        }
        set { m_ItemId = value; }
    }

    private int m_ItemCount;
    public int ItemCount
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_ItemCount;
        }
        set { m_ItemCount = value; }
    }

    private bool mIsInit = false;
    private string dataRow = string.Empty;

    public void Load(string dataRow)
    {
        if (DataProvider.IsDelayLoad)
       {
           this.dataRow = dataRow;
           m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
           return;
       }
        // Example: a row "4\t100\t..." yields Id 4 and Exp 100. A row with fewer than ten fields
        // throws IndexOutOfRangeException before mIsInit is set.
        string [] arr = dataRow.Split('\t');
        m_Id = int.Parse(arr[0]);
        m_Exp = int.Parse(arr[1]);
        m_ItemId = int.Parse(arr[2]);
        m_ItemCount = int.Parse(arr[3]);
        m_AttrIdList.Add(int.Parse(arr[4]));
        m_AttrValueList.Add(int.Parse(arr[5]));
        m_AttrIdList.Add(int.Parse(arr[6]));
        m_AttrValueList.Add(int.Parse(arr[7]));
        m_AttrIdList.Add(int.Parse(arr[8]));
        m_AttrValueList.Add(int.Parse(arr[9]));
        mIsInit = true;
    }

    public int GetId()
    {
        return Id;
    }

    /// <summary>
    /// Called from a getter only while mIsInit is false. The Id parsed earlier by Load is kept, so
    /// column 0 is not read again.
    /// </summary>
    private void Init()
    {
        string[] arr = dataRow.Split('\t');
        m_Exp = int.Parse(arr[1]);
        m_ItemId = int.Parse(arr[2]);
        m_ItemCount = int.Parse(arr[3]);
        m_AttrIdList.Add(int.Parse(arr[4]));
        m_AttrValueList.Add(int.Parse(arr[5]));
        m_AttrIdList.Add(int.Parse(arr[6]));
        m_AttrValueList.Add(int.Parse(arr[7]));
        m_AttrIdList.Add(int.Parse(arr[8]));
        m_AttrValueList.Add(int.Parse(arr[9]));
        mIsInit = true;
        dataRow = string.Empty;
    }
    }

}


namespace Garrevex
{
    public class Tab_BenYuanItemLevelUpProvider : DataInstance<Tab_BenYuanItemLevelUp>
    {
    }
}
