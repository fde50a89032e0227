/*
 * Holds one row with an Id key, six text columns and six integer columns. The text columns are
 * Surnname, MaleName, FemaleName, PreSymbol, MidSymbol and PostSymbol in columns 1 to 6, and the
 * integer columns in 7 to 12 follow the same order. Load parses the whole row unless
 * DataProvider.IsDelayLoad is set. In that case it parses only the Id and keeps the row, and Init
 * parses the other twelve fields on the first read of any of them, then discards the row.
 */
using System;

namespace Garrevex
{
  public class Tab_RoleName : IDataUnit
  {
    private int m_Id;
    private string m_Surnname;
    private string m_MaleName;
    private string m_FemaleName;
    private string m_PreSymbol;
    private string m_MidSymbol;
    private string m_PostSymbol;
    /// <summary>
    /// Each Num field comes from the column six places after its matching string, e.g. SurnnameNum
    /// is column 7 for Surnname at column 1, and PostSymbolNum is column 12 for PostSymbol at
    /// column 6.
    /// </summary>
    private int m_SurnnameNum;
    private int m_MaleNameNum;
    private int m_FemaleNameNum;
    private int m_PreSymbolNum;
    private int m_MidSymbolNum;
    private int m_PostSymbolNum;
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
    
    public string Surnname
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_Surnname;
      }
      set
      {
        this.m_Surnname = value;
      }
    }
    
    public string MaleName
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_MaleName;
      }
      set
      {
        this.m_MaleName = value;
      }
    }
    
    public string FemaleName
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_FemaleName;
      }
      set
      {
        this.m_FemaleName = value;
      }
    }
    
    public string PreSymbol
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_PreSymbol;
      }
      set
      {
        this.m_PreSymbol = value;
      }
    }
    
    public string MidSymbol
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_MidSymbol;
      }
      set
      {
        this.m_MidSymbol = value;
      }
    }
    
    public string PostSymbol
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_PostSymbol;
      }
      set
      {
        this.m_PostSymbol = value;
      }
    }
    
    public int SurnnameNum
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_SurnnameNum;
      }
      set
      {
        this.m_SurnnameNum = value;
      }
    }
    
    public int MaleNameNum
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_MaleNameNum;
      }
      set
      {
        this.m_MaleNameNum = value;
      }
    }
    
    public int FemaleNameNum
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_FemaleNameNum;
      }
      set
      {
        this.m_FemaleNameNum = value;
      }
    }
    
    public int PreSymbolNum
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_PreSymbolNum;
      }
      set
      {
        this.m_PreSymbolNum = value;
      }
    }
    
    public int MidSymbolNum
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_MidSymbolNum;
      }
      set
      {
        this.m_MidSymbolNum = value;
      }
    }
    
    public int PostSymbolNum
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_PostSymbolNum;
      }
      set
      {
        this.m_PostSymbolNum = value;
      }
    }

    public void Load(string dataRow)
    {
      if (DataProvider.IsDelayLoad)
      {
        this.dataRow = dataRow;
        // Only column 0 is read here; the other twelve columns wait in dataRow until Init.
        this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
        return;
      }
      string[] strArray = dataRow.Split('\t');
      this.m_Id = int.Parse(strArray[0]);
      // String columns are stored as they are, so an empty cell gives an empty string, not null.
      this.m_Surnname = strArray[1];
      this.m_MaleName = strArray[2];
      this.m_FemaleName = strArray[3];
      this.m_PreSymbol = strArray[4];
      this.m_MidSymbol = strArray[5];
      this.m_PostSymbol = strArray[6];
      // The integer columns throw FormatException on an empty or non-numeric cell, after the six
      // strings above have already been assigned.
      this.m_SurnnameNum = int.Parse(strArray[7]);
      this.m_MaleNameNum = int.Parse(strArray[8]);
      this.m_FemaleNameNum = int.Parse(strArray[9]);
      this.m_PreSymbolNum = int.Parse(strArray[10]);
      this.m_MidSymbolNum = int.Parse(strArray[11]);
      this.m_PostSymbolNum = int.Parse(strArray[12]);
      this.mIsInit = true;
    }

    /// <summary>
    /// Id is the row key and is available right after either Load path.
    /// </summary>
    public int GetId() => this.Id;

    private void Init()
    {
      // Indices must match the eager branch of Load, since either path may fill the fields
      // depending on DataProvider.IsDelayLoad.
      string[] strArray = this.dataRow.Split('\t');
      this.m_Surnname = strArray[1];
      this.m_MaleName = strArray[2];
      this.m_FemaleName = strArray[3];
      this.m_PreSymbol = strArray[4];
      this.m_MidSymbol = strArray[5];
      this.m_PostSymbol = strArray[6];
      this.m_SurnnameNum = int.Parse(strArray[7]);
      this.m_MaleNameNum = int.Parse(strArray[8]);
      this.m_FemaleNameNum = int.Parse(strArray[9]);
      this.m_PreSymbolNum = int.Parse(strArray[10]);
      this.m_MidSymbolNum = int.Parse(strArray[11]);
      this.m_PostSymbolNum = int.Parse(strArray[12]);
      this.mIsInit = true;
      // After this the object holds no copy of the raw row, only the parsed fields.
      this.dataRow = string.Empty;
    }
  }
}
