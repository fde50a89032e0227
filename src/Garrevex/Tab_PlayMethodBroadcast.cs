/*
 * Holds one tab-separated row of four integers: the ID key in column 0, then StrDic, MinLvl and
 * MaxLvl in columns 1 to 3. With DataProvider.IsDelayLoad set, Load parses only the ID and keeps
 * the row. The first getter call on another property then runs Init, which parses columns 1 to 3,
 * sets mIsInit and clears the stored row.
 */
using System;

namespace Garrevex
{
  public class Tab_PlayMethodBroadcast : IDataUnit
  {
    private int m_ID;
    private int m_StrDic;
    private int m_MinLvl;
    private int m_MaxLvl;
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
    
    public int StrDic
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_StrDic;
      }
      set
      {
        this.m_StrDic = value;
      }
    }
    
    public int MinLvl
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_MinLvl;
      }
      set
      {
        this.m_MinLvl = value;
      }
    }
    
    public int MaxLvl
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_MaxLvl;
      }
      set
      {
        this.m_MaxLvl = value;
      }
    }

    public void Load(string dataRow)
    {
      if (DataProvider.IsDelayLoad)
      {
        this.dataRow = dataRow;
        // Parses only the text before the first tab; a row with no tab makes Substring throw.
        this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
        return;
      }
      string[] strArray = dataRow.Split('\t');
      this.m_ID = int.Parse(strArray[0]);
      this.m_StrDic = int.Parse(strArray[1]);
      this.m_MinLvl = int.Parse(strArray[2]);
      this.m_MaxLvl = int.Parse(strArray[3]);
      this.mIsInit = true;
    }

    public int GetId() => this.ID;

    private void Init()
    {
      string[] strArray = this.dataRow.Split('\t');
      // Column indices here must stay in step with the eager branch of Load, since either path may
      // fill these fields.
      this.m_StrDic = int.Parse(strArray[1]);
      this.m_MinLvl = int.Parse(strArray[2]);
      this.m_MaxLvl = int.Parse(strArray[3]);
      this.mIsInit = true;
      this.dataRow = string.Empty;
    }
  }
}
