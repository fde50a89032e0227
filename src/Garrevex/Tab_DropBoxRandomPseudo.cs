/*
 * Holds one pseudo-random drop row of six tab-separated columns: Id, a text column, the three
 * integers MdId, TimeCycle and ResetType, and Probability, which is kept as raw text. Load parses
 * everything unless DataProvider.IsDelayLoad is set. In that case it keeps the line and reads only
 * the Id, and the first getter call other than Id runs Init for the remaining columns.
 */
namespace Garrevex
{
public class Tab_DropBoxRandomPseudo : IDataUnit
{
    private int m_Id;
    private string m_rubbish2info;
    private int m_MdId;
    private int m_TimeCycle;
    private int m_ResetType;
    private string m_Probability;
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

    public int MdId
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_MdId;
        }
        set { m_MdId = value; }
    }

    public int TimeCycle
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_TimeCycle;
        }
        set { m_TimeCycle = value; }
    }

    public int ResetType
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_ResetType;
        }
        set { m_ResetType = value; }
    }

    public string Probability
    {
        get {
           if (!mIsInit) {
               Init();
           }
            return m_Probability;
        }
        set { m_Probability = value; }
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
        m_rubbish2info = values[1];
        // int.Parse throws on empty or non-numeric text in columns 2 to 4, while columns 1 and 5
        // accept any text.
        m_MdId = int.Parse(values[2]);
        m_TimeCycle = int.Parse(values[3]);
        m_ResetType = int.Parse(values[4]);
        m_Probability = values[5];
        mIsInit = true;
    }

    public int GetId()
    {
        return Id;
    }
    /// <summary>
    /// Runs once per instance: it sets mIsInit and empties dataRow, so later getters return the
    /// cached fields. In delay mode, values set through setters before this point are overwritten.
    /// </summary>
    private void Init()
    {
        string[] values = dataRow.Split('\t');
        m_rubbish2info = values[1];
        m_MdId = int.Parse(values[2]);
        m_TimeCycle = int.Parse(values[3]);
        m_ResetType = int.Parse(values[4]);
        m_Probability = values[5];
        mIsInit = true;
        this.dataRow = string.Empty;
    }

}
}
