/*
 * Holds one shadow settings row: an Id key, a float Size, integer RenderTextureSize and
 * AntiAliasing values, a ShadowColor string and a float Alpha. Load parses the whole row or, under
 * DataProvider.IsDelayLoad, keeps it and parses only the Id. Init then fills the other fields the
 * first time any of their getters runs.
 */
using System;
using System.Globalization;

namespace Garrevex
{
  public class Tab_RealTimeShadowConfig : IDataUnit
  {
    private int m_Id;
    private float m_Size;
    private int m_RenderTextureSize;
    private int m_AntiAliasing;
    private string m_ShadowColor;
    private float m_Alpha;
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
    
    public float Size
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_Size;
      }
      set
      {
        this.m_Size = value;
      }
    }
    
    public int RenderTextureSize
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_RenderTextureSize;
      }
      set
      {
        this.m_RenderTextureSize = value;
      }
    }
    
    public int AntiAliasing
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_AntiAliasing;
      }
      set
      {
        this.m_AntiAliasing = value;
      }
    }
    
    public string ShadowColor
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_ShadowColor;
      }
      set
      {
        this.m_ShadowColor = value;
      }
    }
    
    public float Alpha
    { 
      get
      {
        if (!this.mIsInit)
          this.Init();
        return this.m_Alpha;
      }
      set
      {
        this.m_Alpha = value;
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
      // Floats are parsed with the invariant culture, so a cell such as 0.75 reads as 0.75 even
      // where the current culture uses a comma as decimal separator.
      this.m_Size = float.Parse(strArray[1], CultureInfo.InvariantCulture);
      // Integer columns use int.Parse with the current culture, so a cell with a fractional part
      // such as 512.0 throws FormatException.
      this.m_RenderTextureSize = int.Parse(strArray[2]);
      this.m_AntiAliasing = int.Parse(strArray[3]);
      // The colour is kept as raw text; nothing here checks or converts its format.
      this.m_ShadowColor = strArray[4];
      this.m_Alpha = float.Parse(strArray[5], CultureInfo.InvariantCulture);
      this.mIsInit = true;
    }

    public int GetId() => this.Id;

    /// <summary>
    /// The column order must match Load. Float parsing here follows the same invariant-culture rule.
    /// </summary>
    private void Init()
    {
      string[] strArray = this.dataRow.Split('\t');
      this.m_Size = float.Parse(strArray[1], CultureInfo.InvariantCulture);
      this.m_RenderTextureSize = int.Parse(strArray[2]);
      this.m_AntiAliasing = int.Parse(strArray[3]);
      this.m_ShadowColor = strArray[4];
      this.m_Alpha = float.Parse(strArray[5], CultureInfo.InvariantCulture);
      this.mIsInit = true;
      // Drops the raw row once all five non-key fields are set.
      this.dataRow = string.Empty;
    }
  }
}
