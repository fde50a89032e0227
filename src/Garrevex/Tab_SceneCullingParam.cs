/*
 * Holds one row of culling settings for four tiers, Lowest, Low, Mid and High. Each tier has a
 * float LOD value, three range integers and two fog integers. The row has 25 columns: the ID key
 * in column 0, then six columns per tier, with tier k starting at column 1+6k. Load parses
 * everything at once or, under DataProvider.IsDelayLoad, parses only the ID and keeps the row.
 * Init then fills all twelve tier fields the first time any of their getters runs.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
  public class Tab_SceneCullingParam : IDataUnit
  {
    private int m_ID;
    private float m_LowestLOD;
    /// <summary>
    /// Each range list receives three values and each fog list two, appended in column order by
    /// Load or Init.
    /// </summary>
    private List<int> m_LowestRangeList = new List<int>();
    private List<int> m_LowestFogList = new List<int>();
    private float m_LowLOD;
    private List<int> m_LowRangeList = new List<int>();
    private List<int> m_LowFogList = new List<int>();
    private float m_MidLOD;
    private List<int> m_MidRangeList = new List<int>();
    private List<int> m_MidFogList = new List<int>();
    private float m_HighLOD;
    private List<int> m_HighRangeList = new List<int>();
    private List<int> m_HighFogList = new List<int>();
    /// <summary>
    /// Shared by all twelve tier getters; the first of them to run while it is false triggers Init
    /// for every tier at once.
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
    
    /// <summary>
    /// Reading any tier property, LOD value or list, first runs Init if the row is still unparsed.
    /// </summary>
    public float LowestLOD
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_LowestLOD;
      }
      set
      {
        this.m_LowestLOD = value;
      }
    }
    
    public List<int> LowestRangeList
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_LowestRangeList;
      }
      set
      {
        this.m_LowestRangeList = value;
      }
    }
    
    public List<int> LowestFogList
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_LowestFogList;
      }
      set
      {
        this.m_LowestFogList = value;
      }
    }
    
    public float LowLOD
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_LowLOD;
      }
      set
      {
        this.m_LowLOD = value;
      }
    }
    
    public List<int> LowRangeList
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_LowRangeList;
      }
      set
      {
        this.m_LowRangeList = value;
      }
    }
    
    public List<int> LowFogList
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_LowFogList;
      }
      set
      {
        this.m_LowFogList = value;
      }
    }
    
    public float MidLOD
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_MidLOD;
      }
      set
      {
        this.m_MidLOD = value;
      }
    }
    
    public List<int> MidRangeList
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_MidRangeList;
      }
      set
      {
        this.m_MidRangeList = value;
      }
    }
    
    public List<int> MidFogList
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_MidFogList;
      }
      set
      {
        this.m_MidFogList = value;
      }
    }
    
    public float HighLOD
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_HighLOD;
      }
      set
      {
        this.m_HighLOD = value;
      }
    }
    
    public List<int> HighRangeList
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_HighRangeList;
      }
      set
      {
        this.m_HighRangeList = value;
      }
    }
    
    public List<int> HighFogList
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_HighFogList;
      }
      set
      {
        this.m_HighFogList = value;
      }
    }

    public void Load(string dataRow)
    {
      if (DataProvider.IsDelayLoad)
      {
        this.dataRow = dataRow;
        // A delayed row is split only later, in Init; here just the text before the first tab is
        // parsed as the ID.
        this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
        return;
      }
      string[] strArray = dataRow.Split('\t');
      this.m_ID = int.Parse(strArray[0]);
      // Tier layout for Lowest (k=0): LOD at column 1, ranges at columns 2 to 4, fog at columns 5
      // and 6; the next tier starts at column 7.
      this.m_LowestLOD = float.Parse(strArray[1], CultureInfo.InvariantCulture);
      this.m_LowestRangeList.Add(int.Parse(strArray[2]));
      this.m_LowestRangeList.Add(int.Parse(strArray[3]));
      this.m_LowestRangeList.Add(int.Parse(strArray[4]));
      this.m_LowestFogList.Add(int.Parse(strArray[5]));
      this.m_LowestFogList.Add(int.Parse(strArray[6]));
      // Low tier (k=1): LOD at column 7, ranges at 8 to 10, fog at 11 and 12.
      this.m_LowLOD = float.Parse(strArray[7], CultureInfo.InvariantCulture);
      this.m_LowRangeList.Add(int.Parse(strArray[8]));
      this.m_LowRangeList.Add(int.Parse(strArray[9]));
      this.m_LowRangeList.Add(int.Parse(strArray[10]));
      this.m_LowFogList.Add(int.Parse(strArray[11]));
      this.m_LowFogList.Add(int.Parse(strArray[12]));
      // Mid tier (k=2): LOD at column 13, ranges at 14 to 16, fog at 17 and 18.
      this.m_MidLOD = float.Parse(strArray[13], CultureInfo.InvariantCulture);
      this.m_MidRangeList.Add(int.Parse(strArray[14]));
      this.m_MidRangeList.Add(int.Parse(strArray[15]));
      this.m_MidRangeList.Add(int.Parse(strArray[16]));
      this.m_MidFogList.Add(int.Parse(strArray[17]));
      this.m_MidFogList.Add(int.Parse(strArray[18]));
      // High tier (k=3): LOD at column 19, ranges at 20 to 22, fog at 23 and 24, the last column
      // read, so a row needs at least 25 columns.
      this.m_HighLOD = float.Parse(strArray[19], CultureInfo.InvariantCulture);
      this.m_HighRangeList.Add(int.Parse(strArray[20]));
      this.m_HighRangeList.Add(int.Parse(strArray[21]));
      this.m_HighRangeList.Add(int.Parse(strArray[22]));
      this.m_HighFogList.Add(int.Parse(strArray[23]));
      this.m_HighFogList.Add(int.Parse(strArray[24]));
      this.mIsInit = true;
    }

    /// <summary>
    /// Returns the ID from column 0, which both Load paths set.
    /// </summary>
    public int GetId() => this.ID;

    private void Init()
    {
      // Init splits the stored row again and must use the same column layout as Load's eager
      // branch.
      string[] strArray = this.dataRow.Split('\t');
      // LOD values use the invariant culture, so a cell such as 0.5 parses the same on every
      // machine.
      this.m_LowestLOD = float.Parse(strArray[1], CultureInfo.InvariantCulture);
      this.m_LowestRangeList.Add(int.Parse(strArray[2]));
      this.m_LowestRangeList.Add(int.Parse(strArray[3]));
      this.m_LowestRangeList.Add(int.Parse(strArray[4]));
      this.m_LowestFogList.Add(int.Parse(strArray[5]));
      this.m_LowestFogList.Add(int.Parse(strArray[6]));
      this.m_LowLOD = float.Parse(strArray[7], CultureInfo.InvariantCulture);
      this.m_LowRangeList.Add(int.Parse(strArray[8]));
      this.m_LowRangeList.Add(int.Parse(strArray[9]));
      this.m_LowRangeList.Add(int.Parse(strArray[10]));
      this.m_LowFogList.Add(int.Parse(strArray[11]));
      this.m_LowFogList.Add(int.Parse(strArray[12]));
      this.m_MidLOD = float.Parse(strArray[13], CultureInfo.InvariantCulture);
      this.m_MidRangeList.Add(int.Parse(strArray[14]));
      this.m_MidRangeList.Add(int.Parse(strArray[15]));
      this.m_MidRangeList.Add(int.Parse(strArray[16]));
      this.m_MidFogList.Add(int.Parse(strArray[17]));
      this.m_MidFogList.Add(int.Parse(strArray[18]));
      this.m_HighLOD = float.Parse(strArray[19], CultureInfo.InvariantCulture);
      this.m_HighRangeList.Add(int.Parse(strArray[20]));
      this.m_HighRangeList.Add(int.Parse(strArray[21]));
      this.m_HighRangeList.Add(int.Parse(strArray[22]));
      this.m_HighFogList.Add(int.Parse(strArray[23]));
      this.m_HighFogList.Add(int.Parse(strArray[24]));
      // Set only after every column parses; an exception earlier leaves mIsInit false and dataRow
      // intact.
      this.mIsInit = true;
      this.dataRow = string.Empty;
    }
  }
}
