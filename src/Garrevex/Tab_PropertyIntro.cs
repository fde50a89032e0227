/*
 * Holds one row with an ID key, an integer Type and an Intro string. Load parses them eagerly or,
 * under DataProvider.IsDelayLoad, leaves Type and Intro to Init, which runs on the first read of
 * either.
 */
using System;

namespace Garrevex
{
  public class Tab_PropertyIntro : IDataUnit
  {
    private int m_ID;
    private int m_Type;
    private string m_Intro;
    private bool mIsInit;
    private string dataRow = string.Empty;
    
    public int ID
    { 
      get
      {
        return this.m_ID;
      }
      set
      {
        this.m_ID = value;
      }
    }
    
    public int Type
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_Type;
      }
      set
      {
        this.m_Type = value;
      }
    }
    
    public string Intro
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_Intro;
      }
      set
      {
        this.m_Intro = value;
      }
    }

    public void Load(string dataRow)
    {
      if (DataProvider.IsDelayLoad)
      {
        this.dataRow = dataRow;
        this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
        return;
      }
      string[] strArray = dataRow.Split('\t');
      this.m_ID = int.Parse(strArray[0]);
      this.m_Type = int.Parse(strArray[1]);
      // Since Split breaks on every tab, Intro holds only the text of column 2 up to the next tab
      // in the row.
      this.m_Intro = strArray[2];
      this.mIsInit = true;
    }

    public int GetId() => this.ID;

    private void Init()
    {
      string[] strArray = this.dataRow.Split('\t');
      this.m_Type = int.Parse(strArray[1]);
      this.m_Intro = strArray[2];
      this.mIsInit = true;
      // Drops the reference to the raw row; mIsInit now keeps the getters from calling Init again.
      this.dataRow = string.Empty;
    }
  }
}
