/*
 * Holds one row with an Id key, a Path string, a MenPaiId and an IsNewborn flag. Load parses
 * everything at once or, under DataProvider.IsDelayLoad, only the Id. Init then parses the rest on
 * the first read of another property.
 */
using System;

namespace Garrevex
{
  public class Tab_Preload : IDataUnit
  {
    private int m_Id;
    private string m_Path;
    private int m_MenPaiId;
    private bool m_IsNewborn;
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
    
    public string Path
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_Path;
      }
      set
      {
        this.m_Path = value;
      }
    }
    
    public int MenPaiId
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_MenPaiId;
      }
      set
      {
        this.m_MenPaiId = value;
      }
    }
    
    public bool IsNewborn
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_IsNewborn;
      }
      set
      {
        this.m_IsNewborn = value;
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
      this.m_Path = strArray[1];
      this.m_MenPaiId = int.Parse(strArray[2]);
      // The flag is true only when the column upper-cases to TRUE, so true and True both count,
      // while 1, an empty cell or any other text gives false.
      this.m_IsNewborn = (strArray[3].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
      this.mIsInit = true;
    }

    public int GetId() => this.Id;

    private void Init()
    {
      string[] strArray = this.dataRow.Split('\t');
      // Path is taken as the raw column text, with no trimming or parsing.
      this.m_Path = strArray[1];
      this.m_MenPaiId = int.Parse(strArray[2]);
      this.m_IsNewborn = (strArray[3].ToUpper().Equals("TRUE") ? 1 : 0) != 0;
      this.mIsInit = true;
      this.dataRow = string.Empty;
    }
  }
}
