/*
 * Holds one row of a 20-column tab-separated table describing an item: text fields, integer stats
 * and three attribute id/value pairs. The static Instance property lets callers reach the shared
 * DataInstance<Tab_BenYuanItemBase> directly. Load either parses all columns at once or, with
 * DataProvider.IsDelayLoad set, stores the row and parses only Id. In the delayed case, the first
 * read of any other property runs Init, which parses columns 1–19 and clears the stored text. Id
 * and GetId never trigger that parsing.
 */
namespace Garrevex
{
public class Tab_BenYuanItemBase : IDataUnit 
{
    /// <summary>
    /// Forwards to the static DataInstance&lt;Tab_BenYuanItemBase&gt;.Instance. Among the table
    /// classes shown, this is the only one with such a shortcut.
    /// </summary>
    public static DataInstance<Tab_BenYuanItemBase> Instance
    {
        get { return DataInstance<Tab_BenYuanItemBase>.Instance; }
    }

    private int m_Id = default(int);
    public int Id
    {
        get { return m_Id; }
        set { m_Id = value; }
    }

    /// <summary>
    /// String columns are stored as they appear in the row: an empty field gives an empty string,
    /// because Split keeps empty entries. Before parsing, the field is still null.
    /// </summary>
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

    private string m_Icon;
    public string Icon
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_Icon;
        }
        set { m_Icon = value; }
    }

    private int m_Quality;
    public int Quality
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_Quality;
        }
        set { m_Quality = value; }
    }

    private int m_Component;
    public int Component
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_Component;
        }
        set { m_Component = value; }
    }

    private int m_Step;
    public int Step
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_Step;
        }
        set { m_Step = value; }
    }

    private int m_StarCount;
    public int StarCount
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_StarCount;
        }
        set { m_StarCount = value; }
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

    private int m_MaxLevel;
    public int MaxLevel
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_MaxLevel;
        }
        set { m_MaxLevel = value; }
    }

    /// <summary>
    /// Attribute ids come from columns 9, 11 and 13, and values from columns 10, 12 and 14. They
    /// are read alternately, so index i in each list belongs to the same pair, and each list gains
    /// three entries per load.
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

    private int m_DoubleCost;
    public int DoubleCost
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_DoubleCost;
        }
        set { m_DoubleCost = value; }
    }

    private int m_GetPathID;
    public int GetPathID
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_GetPathID;
        }
        set { m_GetPathID = value; }
    }

    private string m_ItemDesc;
    public string ItemDesc
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_ItemDesc;
        }
        set { m_ItemDesc = value; }
    }

    private string m_DropModle;
    public string DropModle
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_DropModle;
        }
        set { m_DropModle = value; }
    }

    private int m_SellPrice;
    public int SellPrice
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_SellPrice;
        }
        set { m_SellPrice = value; }
    }

    private bool mIsInit = false;
    private string dataRow = string.Empty;

    /// <summary>
    /// Column layout: 0 Id, 1 Name, 2 Icon, 3 Quality, 4 Component, 5 Step, 6 StarCount, 7 Exp, 8
    /// MaxLevel, 9–14 attribute pairs, 15 DoubleCost, 16 GetPathID, 17 ItemDesc, 18 DropModle, 19
    /// SellPrice. An empty or non-numeric integer column makes int.Parse throw.
    /// </summary>
    public void Load(string dataRow)
    {
        if (DataProvider.IsDelayLoad)
       {
           this.dataRow = dataRow;
           // Only the key is parsed now. A row without a tab makes IndexOf return -1, and
           // Substring then throws ArgumentOutOfRangeException.
           m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
           return;
       }
        string [] arr = dataRow.Split('\t');
        m_Id = int.Parse(arr[0]);
        m_Name = arr[1];
        m_Icon = arr[2];
        m_Quality = int.Parse(arr[3]);
        m_Component = int.Parse(arr[4]);
        m_Step = int.Parse(arr[5]);
        m_StarCount = int.Parse(arr[6]);
        m_Exp = int.Parse(arr[7]);
        m_MaxLevel = int.Parse(arr[8]);
        m_AttrIdList.Add(int.Parse(arr[9]));
        m_AttrValueList.Add(int.Parse(arr[10]));
        m_AttrIdList.Add(int.Parse(arr[11]));
        m_AttrValueList.Add(int.Parse(arr[12]));
        m_AttrIdList.Add(int.Parse(arr[13]));
        m_AttrValueList.Add(int.Parse(arr[14]));
        m_DoubleCost = int.Parse(arr[15]);
        m_GetPathID = int.Parse(arr[16]);
        m_ItemDesc = arr[17];
        m_DropModle = arr[18];
        m_SellPrice = int.Parse(arr[19]);
        mIsInit = true;
    }

    public int GetId()
    {
        return Id;
    }

    /// <summary>
    /// Must match Load's non-delay branch column for column. If only one of them is changed, the
    /// two loading modes read different values from the same row.
    /// </summary>
    private void Init()
    {
        string[] arr = dataRow.Split('\t');
        m_Name = arr[1];
        m_Icon = arr[2];
        m_Quality = int.Parse(arr[3]);
        m_Component = int.Parse(arr[4]);
        m_Step = int.Parse(arr[5]);
        m_StarCount = int.Parse(arr[6]);
        m_Exp = int.Parse(arr[7]);
        m_MaxLevel = int.Parse(arr[8]);
        m_AttrIdList.Add(int.Parse(arr[9]));
        m_AttrValueList.Add(int.Parse(arr[10]));
        m_AttrIdList.Add(int.Parse(arr[11]));
        m_AttrValueList.Add(int.Parse(arr[12]));
        m_AttrIdList.Add(int.Parse(arr[13]));
        m_AttrValueList.Add(int.Parse(arr[14]));
        m_DoubleCost = int.Parse(arr[15]);
        m_GetPathID = int.Parse(arr[16]);
        m_ItemDesc = arr[17];
        m_DropModle = arr[18];
        m_SellPrice = int.Parse(arr[19]);
        mIsInit = true;
        // After this line, a second Init call would split an empty string and fail at arr[1]. The
        // mIsInit check in every getter prevents such a call.
        dataRow = string.Empty;
    }
    }

}


namespace Garrevex
{
    public class Tab_BenYuanItemBaseProvider : DataInstance<Tab_BenYuanItemBase>
    {
    }
}
