/*
 * Holds one row with an ID key, a Name, and twelve integer rank ids read from columns 2 to 13 into
 * RankIDList in column order. Load fills everything at once unless DataProvider.IsDelayLoad is
 * set. In that case it keeps the row and parses only the ID, and Init later parses Name and the
 * list on the first read of either.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
  public class Tab_RankType : IDataUnit
  {
    private int m_ID;
    private string m_Name;
    /// <summary>
    /// Starts empty and is only appended to by Load or Init, so element k comes from column k+2,
    /// e.g. RankIDList[0] is column 2 and RankIDList[11] is column 13.
    /// </summary>
    private List<int> m_RankIDList = new List<int>();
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
    
    public string Name
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_Name;
      }
      set
      {
        this.m_Name = value;
      }
    }
    
    public List<int> RankIDList
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_RankIDList;
      }
      set
      {
        this.m_RankIDList = value;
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
      this.m_Name = strArray[1];
      // A row with fewer than 14 columns throws IndexOutOfRangeException partway through, after
      // some ids have already been added.
      this.m_RankIDList.Add(int.Parse(strArray[2]));
      this.m_RankIDList.Add(int.Parse(strArray[3]));
      this.m_RankIDList.Add(int.Parse(strArray[4]));
      this.m_RankIDList.Add(int.Parse(strArray[5]));
      this.m_RankIDList.Add(int.Parse(strArray[6]));
      this.m_RankIDList.Add(int.Parse(strArray[7]));
      this.m_RankIDList.Add(int.Parse(strArray[8]));
      this.m_RankIDList.Add(int.Parse(strArray[9]));
      this.m_RankIDList.Add(int.Parse(strArray[10]));
      this.m_RankIDList.Add(int.Parse(strArray[11]));
      this.m_RankIDList.Add(int.Parse(strArray[12]));
      this.m_RankIDList.Add(int.Parse(strArray[13]));
      this.mIsInit = true;
    }

    public int GetId() => this.ID;

    private void Init()
    {
      string[] strArray = this.dataRow.Split('\t');
      this.m_Name = strArray[1];
      this.m_RankIDList.Add(int.Parse(strArray[2]));
      this.m_RankIDList.Add(int.Parse(strArray[3]));
      this.m_RankIDList.Add(int.Parse(strArray[4]));
      this.m_RankIDList.Add(int.Parse(strArray[5]));
      this.m_RankIDList.Add(int.Parse(strArray[6]));
      this.m_RankIDList.Add(int.Parse(strArray[7]));
      this.m_RankIDList.Add(int.Parse(strArray[8]));
      this.m_RankIDList.Add(int.Parse(strArray[9]));
      this.m_RankIDList.Add(int.Parse(strArray[10]));
      this.m_RankIDList.Add(int.Parse(strArray[11]));
      this.m_RankIDList.Add(int.Parse(strArray[12]));
      this.m_RankIDList.Add(int.Parse(strArray[13]));
      // Set after all twelve appends, so the getters never run Init and fill the list a second
      // time.
      this.mIsInit = true;
      this.dataRow = string.Empty;
    }
  }
}
