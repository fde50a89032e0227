/*
 * Holds one drop-box row read from a tab-separated line of 113 columns and exposes its fields as
 * properties. Load either parses the whole row at once or, when DataProvider.IsDelayLoad is set,
 * keeps the raw line and reads only the leading Id. In that mode the first read of any other
 * property calls Init, which does the full parse, sets mIsInit and drops the stored line. Columns
 * 8 to 11 fill one entry in each luck list, columns 12 to 107 fill four parallel drop lists in 24
 * groups of four, and columns 108 to 112 hold the coin values.
 */
using System.Collections.Generic;

namespace Garrevex
{
public class Tab_DropBox : IDataUnit
{
    private int m_Id;
    /// <summary>
    /// The three Remar strings are copied from columns 1 to 3 as they are, with no parsing or
    /// trimming.
    /// </summary>
    private string m_Remar1k;
    private string m_Remar2k;
    private string m_Remar3k;
    private int m_Type;
    private int m_NotifyId;
    private bool m_SeeByAll;
    private bool m_IsBind;
    /// <summary>
    /// Each Luck list gets exactly one value per parse, taken from columns 8, 9, 10 and 11 in that
    /// order, so after loading a fresh instance each list holds a single entry at index 0.
    /// </summary>
    private List<int> m_LuckDropType_List = new List<int>();
    private List<int> m_LuckItemID_List = new List<int>();
    private List<int> m_LuckItemDropRate_List = new List<int>();
    private List<int> m_LuckCount_List = new List<int>();
    /// <summary>
    /// DropType_List, ItemID_List, ItemDropRate_List and Count_List are parallel: every parse
    /// appends to all four in lockstep, so they stay the same length and index i of each comes from
    /// the same four-column group.
    /// </summary>
    private List<int> m_DropType_List = new List<int>();
    private List<int> m_ItemID_List = new List<int>();
    private List<int> m_ItemDropRate_List = new List<int>();
    private List<int> m_Count_List = new List<int>();
    /// <summary>
    /// The five coin fields come from the last columns, 108 through 112, after all drop groups.
    /// </summary>
    private int m_CoinRate;
    private int m_CoinLow;
    private int m_CoinHigh;
    private int m_CoinShare;
    private int m_CoinType;
    /// <summary>
    /// True once the full row has been parsed, either by Load outside delay mode or by Init; every
    /// getter except Id checks it before returning a field.
    /// </summary>
    private bool mIsInit;

    /// <summary>
    /// Id is filled by Load in both modes, so its getter never triggers Init.
    /// </summary>
    public int Id
    {
        get { return m_Id; }
        set { m_Id = value; }
    }

    /// <summary>
    /// Lazy getter: in delay mode the first call parses the stored row. The setter does not mark
    /// the row parsed, so in delay mode a value set before any getter has run is overwritten when
    /// Init later fills every field.
    /// </summary>
    public string Remar1k
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_Remar1k;
        }
        set { m_Remar1k = value; }
    }

    public string Remar2k
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_Remar2k;
        }
        set { m_Remar2k = value; }
    }

    public string Remar3k
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_Remar3k;
        }
        set { m_Remar3k = value; }
    }

    /// <summary>
    /// Type and NotifyId come from columns 4 and 5, and parsing throws if either holds non-integer
    /// text.
    /// </summary>
    public int Type
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_Type;
        }
        set { m_Type = value; }
    }

    public int NotifyId
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_NotifyId;
        }
        set { m_NotifyId = value; }
    }

    public bool SeeByAll
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_SeeByAll;
        }
        set { m_SeeByAll = value; }
    }

    public bool IsBind
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_IsBind;
        }
        set { m_IsBind = value; }
    }

    /// <summary>
    /// The getter hands back the live list, so callers that add or remove items change this row. If
    /// the setter replaces the list before the first getter in delay mode, Init appends the parsed
    /// value into the new list instead.
    /// </summary>
    public List<int> LuckDropType_List
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_LuckDropType_List;
        }
        set { m_LuckDropType_List = value; }
    }

    /// <summary>
    /// Holds a single entry after a parse; index 0 pairs with index 0 of LuckDropType_List,
    /// LuckItemDropRate_List and LuckCount_List.
    /// </summary>
    public List<int> LuckItemID_List
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_LuckItemID_List;
        }
        set { m_LuckItemID_List = value; }
    }

    public List<int> LuckItemDropRate_List
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_LuckItemDropRate_List;
        }
        set { m_LuckItemDropRate_List = value; }
    }

    public List<int> LuckCount_List
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_LuckCount_List;
        }
        set { m_LuckCount_List = value; }
    }

    /// <summary>
    /// Holds 24 entries after a parse, one per drop group, in the same order as the other three
    /// drop lists.
    /// </summary>
    public List<int> DropType_List
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_DropType_List;
        }
        set { m_DropType_List = value; }
    }

    public List<int> ItemID_List
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_ItemID_List;
        }
        set { m_ItemID_List = value; }
    }

    public List<int> ItemDropRate_List
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_ItemDropRate_List;
        }
        set { m_ItemDropRate_List = value; }
    }

    public List<int> Count_List
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_Count_List;
        }
        set { m_Count_List = value; }
    }

    public int CoinRate
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_CoinRate;
        }
        set { m_CoinRate = value; }
    }

    public int CoinLow
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_CoinLow;
        }
        set { m_CoinLow = value; }
    }

    public int CoinHigh
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_CoinHigh;
        }
        set { m_CoinHigh = value; }
    }

    public int CoinShare
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_CoinShare;
        }
        set { m_CoinShare = value; }
    }

    public int CoinType
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_CoinType;
        }
        set { m_CoinType = value; }
    }

    /// <summary>
    /// Raw tab-separated line, kept only in delay mode between Load and the first lazy read; Init
    /// resets it to empty once parsed.
    /// </summary>
    private string dataRow = string.Empty;

    /// <summary>
    /// Loads one row. Outside delay mode it parses all 113 columns here. The lists are never
    /// cleared first, so calling Load twice on the same instance appends a second set of entries to
    /// each list.
    /// </summary>
    public void Load(string dataRow)
    {
        if (DataProvider.IsDelayLoad)
        {
            // Only the line reference is stored; no field other than Id is parsed until a lazy
            // getter runs Init.
            this.dataRow = dataRow;
            // Id is the text before the first tab, so a line starting with "1001" followed by a
            // tab gives 1001. A line with no tab makes IndexOf return -1 and Substring throw, and
            // a non-numeric first column makes int.Parse throw.
            this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }
        // Split keeps empty columns, so a row needs at least 113 tab-separated fields. Fewer
        // fields throw IndexOutOfRangeException, and an empty numeric field throws FormatException
        // from int.Parse.
        string[] values = dataRow.Split('\t');
        m_Id = int.Parse(values[0]);
        m_Remar1k = values[1];
        m_Remar2k = values[2];
        m_Remar3k = values[3];
        m_Type = int.Parse(values[4]);
        m_NotifyId = int.Parse(values[5]);
        // Any casing of "true" gives true; every other text, including "1" or an empty field,
        // gives false without throwing.
        m_SeeByAll = values[6].ToUpper().Equals("TRUE");
        m_IsBind = values[7].ToUpper().Equals("TRUE");
        m_LuckDropType_List.Add(int.Parse(values[8]));
        m_LuckItemID_List.Add(int.Parse(values[9]));
        m_LuckItemDropRate_List.Add(int.Parse(values[10]));
        m_LuckCount_List.Add(int.Parse(values[11]));
        // Drop group i occupies columns 12+4i to 15+4i as type, item ID, drop rate and count. For
        // i = 2 that is columns 20, 21, 22 and 23, which become index 2 of each list; the last
        // group, i = 23, ends at column 107.
        m_DropType_List.Add(int.Parse(values[12]));
        m_ItemID_List.Add(int.Parse(values[13]));
        m_ItemDropRate_List.Add(int.Parse(values[14]));
        m_Count_List.Add(int.Parse(values[15]));
        m_DropType_List.Add(int.Parse(values[16]));
        m_ItemID_List.Add(int.Parse(values[17]));
        m_ItemDropRate_List.Add(int.Parse(values[18]));
        m_Count_List.Add(int.Parse(values[19]));
        m_DropType_List.Add(int.Parse(values[20]));
        m_ItemID_List.Add(int.Parse(values[21]));
        m_ItemDropRate_List.Add(int.Parse(values[22]));
        m_Count_List.Add(int.Parse(values[23]));
        m_DropType_List.Add(int.Parse(values[24]));
        m_ItemID_List.Add(int.Parse(values[25]));
        m_ItemDropRate_List.Add(int.Parse(values[26]));
        m_Count_List.Add(int.Parse(values[27]));
        m_DropType_List.Add(int.Parse(values[28]));
        m_ItemID_List.Add(int.Parse(values[29]));
        m_ItemDropRate_List.Add(int.Parse(values[30]));
        m_Count_List.Add(int.Parse(values[31]));
        m_DropType_List.Add(int.Parse(values[32]));
        m_ItemID_List.Add(int.Parse(values[33]));
        m_ItemDropRate_List.Add(int.Parse(values[34]));
        m_Count_List.Add(int.Parse(values[35]));
        m_DropType_List.Add(int.Parse(values[36]));
        m_ItemID_List.Add(int.Parse(values[37]));
        m_ItemDropRate_List.Add(int.Parse(values[38]));
        m_Count_List.Add(int.Parse(values[39]));
        m_DropType_List.Add(int.Parse(values[40]));
        m_ItemID_List.Add(int.Parse(values[41]));
        m_ItemDropRate_List.Add(int.Parse(values[42]));
        m_Count_List.Add(int.Parse(values[43]));
        m_DropType_List.Add(int.Parse(values[44]));
        m_ItemID_List.Add(int.Parse(values[45]));
        m_ItemDropRate_List.Add(int.Parse(values[46]));
        m_Count_List.Add(int.Parse(values[47]));
        m_DropType_List.Add(int.Parse(values[48]));
        m_ItemID_List.Add(int.Parse(values[49]));
        m_ItemDropRate_List.Add(int.Parse(values[50]));
        m_Count_List.Add(int.Parse(values[51]));
        m_DropType_List.Add(int.Parse(values[52]));
        m_ItemID_List.Add(int.Parse(values[53]));
        m_ItemDropRate_List.Add(int.Parse(values[54]));
        m_Count_List.Add(int.Parse(values[55]));
        m_DropType_List.Add(int.Parse(values[56]));
        m_ItemID_List.Add(int.Parse(values[57]));
        m_ItemDropRate_List.Add(int.Parse(values[58]));
        m_Count_List.Add(int.Parse(values[59]));
        m_DropType_List.Add(int.Parse(values[60]));
        m_ItemID_List.Add(int.Parse(values[61]));
        m_ItemDropRate_List.Add(int.Parse(values[62]));
        m_Count_List.Add(int.Parse(values[63]));
        m_DropType_List.Add(int.Parse(values[64]));
        m_ItemID_List.Add(int.Parse(values[65]));
        m_ItemDropRate_List.Add(int.Parse(values[66]));
        m_Count_List.Add(int.Parse(values[67]));
        m_DropType_List.Add(int.Parse(values[68]));
        m_ItemID_List.Add(int.Parse(values[69]));
        m_ItemDropRate_List.Add(int.Parse(values[70]));
        m_Count_List.Add(int.Parse(values[71]));
        m_DropType_List.Add(int.Parse(values[72]));
        m_ItemID_List.Add(int.Parse(values[73]));
        m_ItemDropRate_List.Add(int.Parse(values[74]));
        m_Count_List.Add(int.Parse(values[75]));
        m_DropType_List.Add(int.Parse(values[76]));
        m_ItemID_List.Add(int.Parse(values[77]));
        m_ItemDropRate_List.Add(int.Parse(values[78]));
        m_Count_List.Add(int.Parse(values[79]));
        m_DropType_List.Add(int.Parse(values[80]));
        m_ItemID_List.Add(int.Parse(values[81]));
        m_ItemDropRate_List.Add(int.Parse(values[82]));
        m_Count_List.Add(int.Parse(values[83]));
        m_DropType_List.Add(int.Parse(values[84]));
        m_ItemID_List.Add(int.Parse(values[85]));
        m_ItemDropRate_List.Add(int.Parse(values[86]));
        m_Count_List.Add(int.Parse(values[87]));
        m_DropType_List.Add(int.Parse(values[88]));
        m_ItemID_List.Add(int.Parse(values[89]));
        m_ItemDropRate_List.Add(int.Parse(values[90]));
        m_Count_List.Add(int.Parse(values[91]));
        m_DropType_List.Add(int.Parse(values[92]));
        m_ItemID_List.Add(int.Parse(values[93]));
        m_ItemDropRate_List.Add(int.Parse(values[94]));
        m_Count_List.Add(int.Parse(values[95]));
        m_DropType_List.Add(int.Parse(values[96]));
        m_ItemID_List.Add(int.Parse(values[97]));
        m_ItemDropRate_List.Add(int.Parse(values[98]));
        m_Count_List.Add(int.Parse(values[99]));
        m_DropType_List.Add(int.Parse(values[100]));
        m_ItemID_List.Add(int.Parse(values[101]));
        m_ItemDropRate_List.Add(int.Parse(values[102]));
        m_Count_List.Add(int.Parse(values[103]));
        m_DropType_List.Add(int.Parse(values[104]));
        m_ItemID_List.Add(int.Parse(values[105]));
        m_ItemDropRate_List.Add(int.Parse(values[106]));
        m_Count_List.Add(int.Parse(values[107]));
        // The coin columns follow the 24th drop group directly. A row that ends before column 112
        // throws here after all list appends have already happened, leaving the lists partly
        // filled.
        m_CoinRate = int.Parse(values[108]);
        m_CoinLow = int.Parse(values[109]);
        m_CoinHigh = int.Parse(values[110]);
        m_CoinShare = int.Parse(values[111]);
        m_CoinType = int.Parse(values[112]);
        // Marked parsed so the getters skip Init, which would otherwise split the empty dataRow
        // and fail.
        mIsInit = true;
    }

    /// <summary>
    /// Reads through the Id property, which never triggers the lazy parse.
    /// </summary>
    public int GetId()
    {
        return Id;
    }
    /// <summary>
    /// Completes a delayed Load by parsing columns 1 to 112 of the stored line; column 0 was
    /// already read into m_Id. It runs at most once per instance because it sets mIsInit. It must
    /// follow Load, because while dataRow is still empty the split yields one element and reading
    /// values[1] throws.
    /// </summary>
    private void Init()
    {
        string[] values = dataRow.Split('\t');
        m_Remar1k = values[1];
        m_Remar2k = values[2];
        m_Remar3k = values[3];
        m_Type = int.Parse(values[4]);
        m_NotifyId = int.Parse(values[5]);
        m_SeeByAll = values[6].ToUpper().Equals("TRUE");
        m_IsBind = values[7].ToUpper().Equals("TRUE");
        // Uses the same column mapping as Load, so any change to the layout must be made in both
        // methods.
        m_LuckDropType_List.Add(int.Parse(values[8]));
        m_LuckItemID_List.Add(int.Parse(values[9]));
        m_LuckItemDropRate_List.Add(int.Parse(values[10]));
        m_LuckCount_List.Add(int.Parse(values[11]));
        m_DropType_List.Add(int.Parse(values[12]));
        m_ItemID_List.Add(int.Parse(values[13]));
        m_ItemDropRate_List.Add(int.Parse(values[14]));
        m_Count_List.Add(int.Parse(values[15]));
        m_DropType_List.Add(int.Parse(values[16]));
        m_ItemID_List.Add(int.Parse(values[17]));
        m_ItemDropRate_List.Add(int.Parse(values[18]));
        m_Count_List.Add(int.Parse(values[19]));
        m_DropType_List.Add(int.Parse(values[20]));
        m_ItemID_List.Add(int.Parse(values[21]));
        m_ItemDropRate_List.Add(int.Parse(values[22]));
        m_Count_List.Add(int.Parse(values[23]));
        m_DropType_List.Add(int.Parse(values[24]));
        m_ItemID_List.Add(int.Parse(values[25]));
        m_ItemDropRate_List.Add(int.Parse(values[26]));
        m_Count_List.Add(int.Parse(values[27]));
        m_DropType_List.Add(int.Parse(values[28]));
        m_ItemID_List.Add(int.Parse(values[29]));
        m_ItemDropRate_List.Add(int.Parse(values[30]));
        m_Count_List.Add(int.Parse(values[31]));
        m_DropType_List.Add(int.Parse(values[32]));
        m_ItemID_List.Add(int.Parse(values[33]));
        m_ItemDropRate_List.Add(int.Parse(values[34]));
        m_Count_List.Add(int.Parse(values[35]));
        m_DropType_List.Add(int.Parse(values[36]));
        m_ItemID_List.Add(int.Parse(values[37]));
        m_ItemDropRate_List.Add(int.Parse(values[38]));
        m_Count_List.Add(int.Parse(values[39]));
        m_DropType_List.Add(int.Parse(values[40]));
        m_ItemID_List.Add(int.Parse(values[41]));
        m_ItemDropRate_List.Add(int.Parse(values[42]));
        m_Count_List.Add(int.Parse(values[43]));
        m_DropType_List.Add(int.Parse(values[44]));
        m_ItemID_List.Add(int.Parse(values[45]));
        m_ItemDropRate_List.Add(int.Parse(values[46]));
        m_Count_List.Add(int.Parse(values[47]));
        m_DropType_List.Add(int.Parse(values[48]));
        m_ItemID_List.Add(int.Parse(values[49]));
        m_ItemDropRate_List.Add(int.Parse(values[50]));
        m_Count_List.Add(int.Parse(values[51]));
        m_DropType_List.Add(int.Parse(values[52]));
        m_ItemID_List.Add(int.Parse(values[53]));
        m_ItemDropRate_List.Add(int.Parse(values[54]));
        m_Count_List.Add(int.Parse(values[55]));
        m_DropType_List.Add(int.Parse(values[56]));
        m_ItemID_List.Add(int.Parse(values[57]));
        m_ItemDropRate_List.Add(int.Parse(values[58]));
        m_Count_List.Add(int.Parse(values[59]));
        m_DropType_List.Add(int.Parse(values[60]));
        m_ItemID_List.Add(int.Parse(values[61]));
        m_ItemDropRate_List.Add(int.Parse(values[62]));
        m_Count_List.Add(int.Parse(values[63]));
        m_DropType_List.Add(int.Parse(values[64]));
        m_ItemID_List.Add(int.Parse(values[65]));
        m_ItemDropRate_List.Add(int.Parse(values[66]));
        m_Count_List.Add(int.Parse(values[67]));
        m_DropType_List.Add(int.Parse(values[68]));
        m_ItemID_List.Add(int.Parse(values[69]));
        m_ItemDropRate_List.Add(int.Parse(values[70]));
        m_Count_List.Add(int.Parse(values[71]));
        m_DropType_List.Add(int.Parse(values[72]));
        m_ItemID_List.Add(int.Parse(values[73]));
        m_ItemDropRate_List.Add(int.Parse(values[74]));
        m_Count_List.Add(int.Parse(values[75]));
        m_DropType_List.Add(int.Parse(values[76]));
        m_ItemID_List.Add(int.Parse(values[77]));
        m_ItemDropRate_List.Add(int.Parse(values[78]));
        m_Count_List.Add(int.Parse(values[79]));
        m_DropType_List.Add(int.Parse(values[80]));
        m_ItemID_List.Add(int.Parse(values[81]));
        m_ItemDropRate_List.Add(int.Parse(values[82]));
        m_Count_List.Add(int.Parse(values[83]));
        m_DropType_List.Add(int.Parse(values[84]));
        m_ItemID_List.Add(int.Parse(values[85]));
        m_ItemDropRate_List.Add(int.Parse(values[86]));
        m_Count_List.Add(int.Parse(values[87]));
        m_DropType_List.Add(int.Parse(values[88]));
        m_ItemID_List.Add(int.Parse(values[89]));
        m_ItemDropRate_List.Add(int.Parse(values[90]));
        m_Count_List.Add(int.Parse(values[91]));
        m_DropType_List.Add(int.Parse(values[92]));
        m_ItemID_List.Add(int.Parse(values[93]));
        m_ItemDropRate_List.Add(int.Parse(values[94]));
        m_Count_List.Add(int.Parse(values[95]));
        m_DropType_List.Add(int.Parse(values[96]));
        m_ItemID_List.Add(int.Parse(values[97]));
        m_ItemDropRate_List.Add(int.Parse(values[98]));
        m_Count_List.Add(int.Parse(values[99]));
        m_DropType_List.Add(int.Parse(values[100]));
        m_ItemID_List.Add(int.Parse(values[101]));
        m_ItemDropRate_List.Add(int.Parse(values[102]));
        m_Count_List.Add(int.Parse(values[103]));
        m_DropType_List.Add(int.Parse(values[104]));
        m_ItemID_List.Add(int.Parse(values[105]));
        m_ItemDropRate_List.Add(int.Parse(values[106]));
        m_Count_List.Add(int.Parse(values[107]));
        m_CoinRate = int.Parse(values[108]);
        m_CoinLow = int.Parse(values[109]);
        m_CoinHigh = int.Parse(values[110]);
        m_CoinShare = int.Parse(values[111]);
        m_CoinType = int.Parse(values[112]);
        // Set before dataRow is cleared so later reads return the parsed fields and never split
        // the emptied line.
        mIsInit = true;
        // Releases the stored line now that every field holds its parsed value.
        this.dataRow = string.Empty;
    }

}
}
