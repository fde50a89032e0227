/*
 * Holds one row of the growth gift pack table, parsed from a tab-separated line into a type, a day
 * count, a purchase cost, three item id and count pairs, and a buff. Load either parses all eleven
 * columns at once or, under DataProvider.IsDelayLoad, saves the line and parses only ID. In the
 * delayed case, the first read of any other property runs Init to fill the remaining fields and
 * then releases the line.
 */
using System.Collections.Generic;

namespace Garrevex
{
/// <summary>
/// 成长礼包
/// </summary>
public class Tab_GrowUpBag : IDataUnit
{
    /// <summary>
    /// Never calls Init, since Load sets m_ID in both modes.
    /// </summary>
    public int ID
    {
        set
        {
            m_ID = value;
        }

        get
        {
            return m_ID;
        }
    }
    public int Type
    {
        set
        {
            m_Type = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_Type;
        }
    }
    public int Days
    {
        set
        {
            m_Days = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_Days;
        }
    }
    public int ConsumeMoney
    {
        set
        {
            m_ConsumeMoney = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_ConsumeMoney;
        }
    }
    /// <summary>
    /// Item ids come from columns 4, 6 and 8, and ItemNumList holds the matching counts from
    /// columns 5, 7 and 9, so ItemIDList[i] pairs with ItemNumList[i].
    /// </summary>
    public List<int> ItemIDList
    {
        set
        {
            m_ItemIDList = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_ItemIDList;
        }
    }
    public List<int> ItemNumList
    {
        set
        {
            m_ItemNumList = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_ItemNumList;
        }
    }
    public int AddBuff
    {
        set
        {
            m_AddBuff = value;
        }

        get
        {
            if (!mIsInit)
            {
                Init();
            }
            return m_AddBuff;
        }
    }

    /// <summary>
    /// Requires at least eleven tab-separated fields in immediate mode; in delayed mode only a
    /// leading Id and a tab are checked here.
    /// </summary>
    public void Load(string dataRow)
    {
        if(DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            // The text before the first tab is the ID: a line starting 15 and a tab gives IndexOf
            // 2, Substring(0, 2) and ID 15.
            m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }

        string[] strs = dataRow.Split('\t');
        
        m_ID = int.Parse(strs[0]);
        m_Type = int.Parse(strs[1]);//成长礼包类型
        m_Days = int.Parse(strs[2]);//成长礼包领取天数
        m_ConsumeMoney = int.Parse(strs[3]);//购买消耗数量
        // Id and count columns alternate, and each is appended to its own list in turn, keeping
        // the two lists the same length with aligned indices.
        m_ItemIDList.Add(int.Parse(strs[4]));//道具ID1
        m_ItemNumList.Add(int.Parse(strs[5]));//道具数量1
        m_ItemIDList.Add(int.Parse(strs[6]));//道具ID2
        m_ItemNumList.Add(int.Parse(strs[7]));//道具数量2
        m_ItemIDList.Add(int.Parse(strs[8]));//道具ID3
        m_ItemNumList.Add(int.Parse(strs[9]));//道具数量3
        m_AddBuff = int.Parse(strs[10]);//领取礼包增加的buff
        mIsInit = true;
    }

    public int GetId()
    {
        return ID;
    }
    
    /// <summary>
    /// Delayed counterpart of Load, parsing columns 1 to 10 in the same order. A short or malformed
    /// line therefore throws on the first property read rather than during Load.
    /// </summary>
    private void Init()
    {
        string[] strs = dataRow.Split('\t');
        
        m_Type = int.Parse(strs[1]);//成长礼包类型
        m_Days = int.Parse(strs[2]);//成长礼包领取天数
        m_ConsumeMoney = int.Parse(strs[3]);//购买消耗数量
        m_ItemIDList.Add(int.Parse(strs[4]));//道具ID1
        m_ItemNumList.Add(int.Parse(strs[5]));//道具数量1
        m_ItemIDList.Add(int.Parse(strs[6]));//道具ID2
        m_ItemNumList.Add(int.Parse(strs[7]));//道具数量2
        m_ItemIDList.Add(int.Parse(strs[8]));//道具ID3
        m_ItemNumList.Add(int.Parse(strs[9]));//道具数量3
        m_AddBuff = int.Parse(strs[10]);//领取礼包增加的buff
        mIsInit = true;
        // Releases the saved line once every field is parsed.
        dataRow = string.Empty;
    }
    
    private int m_ID;
    private int m_Type;
    private int m_Days;
    private int m_ConsumeMoney;
    private List<int>  m_ItemIDList = new List<int> ();
    private List<int>  m_ItemNumList = new List<int> ();
    private int m_AddBuff;

    
    private string dataRow = string.Empty;
    private bool mIsInit;
} 

/// <summary>
/// 成长礼包数据提供者
/// </summary>
public class Tab_GrowUpBagProvider : DataInstance<Tab_GrowUpBag>
{

}
}
