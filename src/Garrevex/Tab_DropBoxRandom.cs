/*
 * Holds one random drop-box row of six tab-separated columns: an integer Id followed by five text
 * fields. The text fields are never parsed into numbers, so ItemID, ItemNum and ItemProbability
 * return the column text unchanged. With DataProvider.IsDelayLoad set, Load stores the line and
 * reads only the Id, and the first read of another property runs Init to fill the rest.
 */
namespace Garrevex
{
public class Tab_DropBoxRandom : IDataUnit
{
    private int m_Id;
    private string m_rubbish2info;
    private string m_Class;
    private string m_ItemID;
    private string m_ItemNum;
    private string m_ItemProbability;
    private bool mIsInit;

    public int Id
    {
        get { return m_Id; }
        set { m_Id = value; }
    }

    public string rubbish2info
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_rubbish2info;
        }
        set { m_rubbish2info = value; }
    }

    public string Class
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_Class;
        }
        set { m_Class = value; }
    }

    public string ItemID
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_ItemID;
        }
        set { m_ItemID = value; }
    }

    public string ItemNum
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_ItemNum;
        }
        set { m_ItemNum = value; }
    }

    public string ItemProbability
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_ItemProbability;
        }
        set { m_ItemProbability = value; }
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
        // A row shorter than six columns throws here; extra columns are ignored.
        string[] values = dataRow.Split('\t');
        m_Id = int.Parse(values[0]);
        m_rubbish2info = values[1];
        m_Class = values[2];
        m_ItemID = values[3];
        m_ItemNum = values[4];
        m_ItemProbability = values[5];
        mIsInit = true;
    }

    public int GetId()
    {
        return Id;
    }
    /// <summary>
    /// Fills columns 1 to 5 from the stored line, marks the row parsed and clears the line. Load
    /// must have run first, because an empty line has no values[1].
    /// </summary>
    private void Init()
    {
        string[] values = dataRow.Split('\t');
        m_rubbish2info = values[1];
        m_Class = values[2];
        m_ItemID = values[3];
        m_ItemNum = values[4];
        m_ItemProbability = values[5];
        mIsInit = true;
        this.dataRow = string.Empty;
    }

}
}
