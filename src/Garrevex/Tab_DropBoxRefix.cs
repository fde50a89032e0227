/*
 * Holds one drop-box refix row of three tab-separated integer columns: Id, MaxCount and
 * RefixDropBoxId. Load parses all three, or in delay mode only the Id, leaving the other two to
 * Init on first read.
 */
namespace Garrevex
{
public class Tab_DropBoxRefix : IDataUnit
{
    private int m_Id;
    private int m_MaxCount;
    private int m_RefixDropBoxId;
    private bool mIsInit;

    public int Id
    {
        get { return m_Id; }
        set { m_Id = value; }
    }

    public int MaxCount
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_MaxCount;
        }
        set { m_MaxCount = value; }
    }

    public int RefixDropBoxId
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_RefixDropBoxId;
        }
        set { m_RefixDropBoxId = value; }
    }

    private string dataRow = string.Empty;

    public void Load(string dataRow)
    {
        if (DataProvider.IsDelayLoad)
        {
            this.dataRow = dataRow;
            this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
            return;
        }
        string[] values = dataRow.Split('\t');
        m_Id = int.Parse(values[0]);
        m_MaxCount = int.Parse(values[1]);
        m_RefixDropBoxId = int.Parse(values[2]);
        mIsInit = true;
    }

    public int GetId()
    {
        return Id;
    }
    /// <summary>
    /// Parses columns 1 and 2 of the stored line. A non-numeric value throws from int.Parse and
    /// leaves mIsInit false and dataRow intact, so the next getter call runs Init again.
    /// </summary>
    private void Init()
    {
        string[] values = dataRow.Split('\t');
        m_MaxCount = int.Parse(values[1]);
        m_RefixDropBoxId = int.Parse(values[2]);
        mIsInit = true;
        this.dataRow = string.Empty;
    }

}
}
