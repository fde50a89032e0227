/*
 * Holds one row of two tab-separated integers, the Id key and Height. Load parses both at once or,
 * under DataProvider.IsDelayLoad, leaves Height to Init, which runs on the first read of Height
 * and then clears the stored row.
 */
using System;

namespace Garrevex
{
  public class Tab_PlayerHeadInfoCfg : IDataUnit
  {
    private int m_Id;
    private int m_Height;
    private bool mIsInit;
    private string dataRow = string.Empty;
    
    public int Id
    { 
      get
      {
        // Id is set by both Load branches, so reading it never needs Init.
        return this.m_Id;
      }
      set
      {
        this.m_Id = value;
      }
    }
    
    public int Height
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_Height;
      }
      set
      {
        this.m_Height = value;
      }
    }

    public void Load(string dataRow)
    {
      if (DataProvider.IsDelayLoad)
      {
        this.dataRow = dataRow;
        this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
        return;
      }
      string[] strArray = dataRow.Split('\t');
      this.m_Id = int.Parse(strArray[0]);
      this.m_Height = int.Parse(strArray[1]);
      this.mIsInit = true;
    }

    public int GetId() => this.Id;

    private void Init()
    {
      string[] strArray = this.dataRow.Split('\t');
      this.m_Height = int.Parse(strArray[1]);
      this.mIsInit = true;
      this.dataRow = string.Empty;
    }
  }
}
