/*
 * Holds one row with an ID key and three integers from columns 1 to 3: MenPai, sex and
 * charModelID. They are parsed fully by Load or, under DataProvider.IsDelayLoad, by Init on the
 * first read of any of the three.
 */
using System;

namespace Garrevex
{
  public class Tab_RobotAppearance : IDataUnit
  {
    private int m_ID;
    private int m_MenPai;
    private int m_sex;
    private int m_charModelID;
    /// <summary>
    /// Stays false after a delayed Load until a getter calls Init; the eager branch sets it at
    /// once.
    /// </summary>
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
    
    public int MenPai
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_MenPai;
      }
      // In delayed mode, a value set here before any getter runs is replaced when the first getter
      // calls Init and reparses the row.
      set
      {
        this.m_MenPai = value;
      }
    }
    
    public int sex
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_sex;
      }
      set
      {
        this.m_sex = value;
      }
    }
    
    public int charModelID
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_charModelID;
      }
      set
      {
        this.m_charModelID = value;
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
      this.m_MenPai = int.Parse(strArray[1]);
      this.m_sex = int.Parse(strArray[2]);
      this.m_charModelID = int.Parse(strArray[3]);
      this.mIsInit = true;
    }

    public int GetId() => this.ID;

    private void Init()
    {
      string[] strArray = this.dataRow.Split('\t');
      this.m_MenPai = int.Parse(strArray[1]);
      this.m_sex = int.Parse(strArray[2]);
      this.m_charModelID = int.Parse(strArray[3]);
      this.mIsInit = true;
      this.dataRow = string.Empty;
    }
  }
}
