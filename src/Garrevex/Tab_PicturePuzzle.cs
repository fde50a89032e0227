/*
 * Holds one tab-separated row for a picture puzzle level: a Level key, three limit values, and
 * three pictures. Each picture has a name, width and height, kept at the same index in three
 * parallel lists. Load either parses the whole row at once or, when DataProvider.IsDelayLoad is
 * set, parses only the key and keeps the raw row. In the delayed case, the first read of any
 * property other than Level calls Init. Init parses the rest, sets mIsInit and drops the stored
 * row, so later reads return the parsed fields.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
  public class Tab_PicturePuzzle : IDataUnit
  {
    private int m_Level;
    private int m_TimeLinit;
    private int m_ViewLimit;
    private int m_ViewLimitRate;
    private List<string> m_PictureList = new List<string>();
    private List<int> m_PictureWidthList = new List<int>();
    private List<int> m_PictureHeightList = new List<int>();
    /// <summary>
    /// False between a delayed Load and the first getter call; every getter except Level checks it
    /// before returning its field.
    /// </summary>
    private bool mIsInit;
    /// <summary>
    /// Raw row kept only in delayed mode; Init empties it once the row is parsed.
    /// </summary>
    private string dataRow = string.Empty;
    
    public int Level
    { 
      get
      {
        return this.m_Level;
      }
      set
      {
        this.m_Level = value;
      }
    }
    
    public int TimeLinit
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_TimeLinit;
      }
      set
      {
        this.m_TimeLinit = value;
      }
    }
    
    public int ViewLimit
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_ViewLimit;
      }
      set
      {
        this.m_ViewLimit = value;
      }
    }
    
    public int ViewLimitRate
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_ViewLimitRate;
      }
      set
      {
        this.m_ViewLimitRate = value;
      }
    }
    
    public List<string> PictureList
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_PictureList;
      }
      set
      {
        this.m_PictureList = value;
      }
    }
    
    public List<int> PictureWidthList
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_PictureWidthList;
      }
      set
      {
        this.m_PictureWidthList = value;
      }
    }
    
    public List<int> PictureHeightList
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_PictureHeightList;
      }
      set
      {
        this.m_PictureHeightList = value;
      }
    }

    public void Load(string dataRow)
    {
      if (DataProvider.IsDelayLoad)
      {
        this.dataRow = dataRow;
        // Only the text before the first tab is parsed, e.g. a row starting with 7 and a tab gives
        // Level 7; a row with no tab makes IndexOf return -1 and Substring throw.
        this.m_Level = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
        return;
      }
      string[] strArray = dataRow.Split('\t');
      this.m_Level = int.Parse(strArray[0]);
      this.m_TimeLinit = int.Parse(strArray[1]);
      this.m_ViewLimit = int.Parse(strArray[2]);
      this.m_ViewLimitRate = int.Parse(strArray[3]);
      // Each picture takes three columns (name, width, height) starting at column 4, so picture i
      // sits at columns 4+3i to 6+3i and at index i in all three lists, e.g. picture 2 uses
      // columns 10, 11 and 12.
      this.m_PictureList.Add(strArray[4]);
      this.m_PictureWidthList.Add(int.Parse(strArray[5]));
      this.m_PictureHeightList.Add(int.Parse(strArray[6]));
      this.m_PictureList.Add(strArray[7]);
      this.m_PictureWidthList.Add(int.Parse(strArray[8]));
      this.m_PictureHeightList.Add(int.Parse(strArray[9]));
      this.m_PictureList.Add(strArray[10]);
      this.m_PictureWidthList.Add(int.Parse(strArray[11]));
      this.m_PictureHeightList.Add(int.Parse(strArray[12]));
      this.mIsInit = true;
    }

    /// <summary>
    /// Level serves as the row key, and reading it never triggers Init.
    /// </summary>
    public int GetId() => this.Level;

    private void Init()
    {
      string[] strArray = this.dataRow.Split('\t');
      this.m_TimeLinit = int.Parse(strArray[1]);
      this.m_ViewLimit = int.Parse(strArray[2]);
      this.m_ViewLimitRate = int.Parse(strArray[3]);
      this.m_PictureList.Add(strArray[4]);
      this.m_PictureWidthList.Add(int.Parse(strArray[5]));
      this.m_PictureHeightList.Add(int.Parse(strArray[6]));
      this.m_PictureList.Add(strArray[7]);
      this.m_PictureWidthList.Add(int.Parse(strArray[8]));
      this.m_PictureHeightList.Add(int.Parse(strArray[9]));
      this.m_PictureList.Add(strArray[10]);
      this.m_PictureWidthList.Add(int.Parse(strArray[11]));
      this.m_PictureHeightList.Add(int.Parse(strArray[12]));
      this.mIsInit = true;
      this.dataRow = string.Empty;
    }
  }
}
