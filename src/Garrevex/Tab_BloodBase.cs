/*
 * Holds one row of a 5-column tab-separated table: a key followed by the Exp, Attack, Defence and
 * HP integers. Load parses all of them at once, or under DataProvider.IsDelayLoad parses only ID
 * and leaves the four stats to Init on the first getter call.
 */
namespace Garrevex
{
public class Tab_BloodBase : IDataUnit 
{
    private int m_ID = default(int);
    public int ID
    {
        get { return m_ID; }
        set { m_ID = value; }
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

    private int m_Attack;
    public int Attack
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_Attack;
        }
        set { m_Attack = value; }
    }

    private int m_Defence;
    public int Defence
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_Defence;
        }
        set { m_Defence = value; }
    }

    private int m_HP;
    public int HP
    {
        get
        {
            if (!mIsInit) { Init(); }
            return m_HP;
        }
        set { m_HP = value; }
    }

    private bool mIsInit = false;
    private string dataRow = string.Empty;

    public void Load(string dataRow)
    {
        if (DataProvider.IsDelayLoad)
       {
           this.dataRow = dataRow;
           m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
           return;
       }
        // Columns map in order: 0 ID, 1 Exp, 2 Attack, 3 Defence, 4 HP. A missing column throws
        // IndexOutOfRangeException, and a non-integer one throws from int.Parse.
        string [] arr = dataRow.Split('\t');
        m_ID = int.Parse(arr[0]);
        m_Exp = int.Parse(arr[1]);
        m_Attack = int.Parse(arr[2]);
        m_Defence = int.Parse(arr[3]);
        m_HP = int.Parse(arr[4]);
        mIsInit = true;
    }

    public int GetId()
    {
        return ID;
    }

    private void Init()
    {
        string[] arr = dataRow.Split('\t');
        m_Exp = int.Parse(arr[1]);
        m_Attack = int.Parse(arr[2]);
        m_Defence = int.Parse(arr[3]);
        m_HP = int.Parse(arr[4]);
        mIsInit = true;
        dataRow = string.Empty;
    }
    }

}


namespace Garrevex
{
    /// <summary>
    /// Adds no members of its own; everything it offers is inherited from
    /// DataInstance&lt;Tab_BloodBase&gt;.
    /// </summary>
    public class Tab_BloodBaseProvider : DataInstance<Tab_BloodBase>
    {
    }
}
