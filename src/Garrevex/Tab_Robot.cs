/*
 * Holds one row with an Id key and three integers from columns 1 to 3: FaceId, HairModelId and
 * DefultCharModel. Load parses them at once or, under DataProvider.IsDelayLoad, stores the row and
 * leaves them to Init. Init runs on the first read of any of the three and then clears the row.
 */
using System;

namespace Garrevex
{
  public class Tab_Robot : IDataUnit
  {
    private int m_Id;
    private int m_FaceId;
    private int m_HairModelId;
    private int m_DefultCharModel;
    private bool mIsInit;
    private string dataRow = string.Empty;
    
    public int Id
    { 
      get
      {
        return this.m_Id;
      }
      set
      {
        this.m_Id = value;
      }
    }
    
    public int FaceId
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_FaceId;
      }
      set
      {
        this.m_FaceId = value;
      }
    }
    
    public int HairModelId
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_HairModelId;
      }
      set
      {
        this.m_HairModelId = value;
      }
    }
    
    public int DefultCharModel
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_DefultCharModel;
      }
      set
      {
        this.m_DefultCharModel = value;
      }
    }

    public void Load(string dataRow)
    {
      if (DataProvider.IsDelayLoad)
      {
        this.dataRow = dataRow;
        // Parsing only up to the first tab keeps the delayed Load to one integer parse per row.
        this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
        return;
      }
      string[] strArray = dataRow.Split('\t');
      this.m_Id = int.Parse(strArray[0]);
      this.m_FaceId = int.Parse(strArray[1]);
      this.m_HairModelId = int.Parse(strArray[2]);
      this.m_DefultCharModel = int.Parse(strArray[3]);
      this.mIsInit = true;
    }

    /// <summary>
    /// Returns the Id parsed by Load, without touching the delayed columns.
    /// </summary>
    public int GetId() => this.Id;

    private void Init()
    {
      string[] strArray = this.dataRow.Split('\t');
      this.m_FaceId = int.Parse(strArray[1]);
      this.m_HairModelId = int.Parse(strArray[2]);
      this.m_DefultCharModel = int.Parse(strArray[3]);
      this.mIsInit = true;
      this.dataRow = string.Empty;
    }
  }
}
