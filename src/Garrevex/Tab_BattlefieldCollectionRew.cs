/*
 * Holds one row of a 9-column tab-separated table: a key, three item ids, three item counts, an
 * added build number and a drop box id. With DataProvider.IsDelayLoad set, Load stores the text
 * and parses just the key, taken from before the first tab. The other getters then call Init on
 * first use, which parses columns 1–8 and drops the text. Otherwise Load parses every column at
 * once.
 */
namespace Garrevex
{
public class Tab_BattlefieldCollectionRew : IDataUnit 
{
    private int m_ID = default(int);
    public int ID
    {
        get { return m_ID; }
        set { m_ID = value; }
    }

    /// <summary>
    /// Three entries per row from columns 1–3, aligned by index with ItemNumList, which is filled
    /// from columns 4–6.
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

    private int m_AddBuildNum;
    public int AddBuildNum
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_AddBuildNum;
        }
        set { m_AddBuildNum = value; }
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
    /// int.Parse throws FormatException for an empty or non-numeric field and OverflowException for
    /// a value outside the Int32 range. Nothing here catches either.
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
        m_ItemNumList.Add(int.Parse(arr[4]));
        m_ItemNumList.Add(int.Parse(arr[5]));
        m_ItemNumList.Add(int.Parse(arr[6]));
        m_AddBuildNum = int.Parse(arr[7]);
        m_DropBoxId = int.Parse(arr[8]);
        mIsInit = true;
    }

    public int GetId()
    {
        return ID;
    }

    /// <summary>
    /// Setters leave mIsInit false. A scalar assigned before the first lazy read is therefore
    /// overwritten when this runs, and a list assigned through its setter gets the row's values
    /// appended to it.
    /// </summary>
    private void Init()
    {
        string[] arr = dataRow.Split('\t');
        m_ItemIdList.Add(int.Parse(arr[1]));
        m_ItemIdList.Add(int.Parse(arr[2]));
        m_ItemIdList.Add(int.Parse(arr[3]));
        m_ItemNumList.Add(int.Parse(arr[4]));
        m_ItemNumList.Add(int.Parse(arr[5]));
        m_ItemNumList.Add(int.Parse(arr[6]));
        m_AddBuildNum = int.Parse(arr[7]);
        m_DropBoxId = int.Parse(arr[8]);
        mIsInit = true;
        dataRow = string.Empty;
    }
    }

}


namespace Garrevex
{
    public class Tab_BattlefieldCollectionRewProvider : DataInstance<Tab_BattlefieldCollectionRew>
    {
    }
}
