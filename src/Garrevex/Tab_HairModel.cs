/*
 * Parses an 11-column tab-separated row into an Id, two strings, a float, an int and a list of six
 * ints. When the global DataProvider.IsDelayLoad flag is set, Load keeps the raw row and parses
 * only Id, and the first read of any other property calls Init to parse the rest and discard the
 * row. Otherwise Load parses everything and sets mIsInit. Both paths parse the same columns in the
 * same way, so they must be edited together.
 */
using System.Collections.Generic;
using System;
using System.Globalization;

/// <summary>
/// @class Tab_HairModel
/// @brief

/// Id(编号:0 类型:int 描述:Id)		Name(编号:1 类型:string 描述:发型名字)		ResPath(编号:2 类型:string 描述:模型资源)		Scale(编号:3 类型:float 描述:模型放大率)		ModelType(编号:4 类型:int 描述:模型类型)		DeyColorList(编号:5 类型:int 描述:DeyColor0)		
/// </summary>

namespace Garrevex {
public class Tab_HairModel : IDataUnit
{
    private int    m_Id                         ;    

    private string m_Name                  		;                        
    private string m_ResPath                     	;                        
    /// <summary>
    /// Parsed with the invariant culture, so a cell such as 1.25 gives 1.25 on any device locale.
    /// </summary>
    private float  m_Scale                          ;                        
    private int    m_ModelType                      ;                        

    /// <summary>
    /// Columns 5 to 10 are appended in order, so list index i holds column i+5; a full parse always
    /// adds six entries.
    /// </summary>
    private List<int> m_DeyColorList = new List<int>();
	private bool mIsInit=false;
	private string dataRow=string.Empty;


    #region Getter&Setter

    public int Id
    {
        set { m_Id = value; }
        get { return m_Id; }
    }

    public string Name
    {
        set { m_Name = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_Name;
			}
    }
    public string ResPath
    {
        set { m_ResPath = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_ResPath;
			}
    }
    public float Scale
    {
        set { m_Scale = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_Scale;
			}
    }
    public int ModelType
    {
        set { m_ModelType = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_ModelType;
			}
    }
    public List<int> DeyColorList
    {
        set { m_DeyColorList = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_DeyColorList;
			}
    }

	#endregion

    #region IDataUnit Methods
    public void Load(string dataRow)
    {
		if(DataProvider.IsDelayLoad){
			this.dataRow=dataRow;
			// Id is the text before the first tab. A row with no tab makes Substring throw,
			// because IndexOf returns -1.
			m_Id= int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
			return;
		}
        // The full path needs at least 11 columns (indices 0 to 10). A shorter row throws partway
        // through, after earlier fields have already been set.
        string[] dataArray = dataRow.Split(new char[]{'\t'});
        m_Id = int.Parse(dataArray[0]);
        
        m_Name = dataArray[1];
        m_ResPath = dataArray[2];
        // The same invariant-culture parse appears in Init, so both paths read the scale
        // identically.
        m_Scale = float.Parse(dataArray[3], CultureInfo.InvariantCulture);
        m_ModelType = int.Parse(dataArray[4]);
        // int.Parse throws FormatException on an empty or non-numeric cell, so each of these six
        // columns must hold a number.
        m_DeyColorList.Add(int.Parse(dataArray[5]));
        m_DeyColorList.Add(int.Parse(dataArray[6]));
        m_DeyColorList.Add(int.Parse(dataArray[7]));
        m_DeyColorList.Add(int.Parse(dataArray[8]));
        m_DeyColorList.Add(int.Parse(dataArray[9]));
        m_DeyColorList.Add(int.Parse(dataArray[10]));

		mIsInit=true;
    }

    public int GetId()
    {
        return Id;
    }
	private void Init(){
		// If Load never ran, the empty stored row splits into one element and dataArray[1] throws.
		string[] dataArray = dataRow.Split(new char[]{'\t'});
 
        
        m_Name = dataArray[1];
        m_ResPath = dataArray[2];
        m_Scale = float.Parse(dataArray[3], CultureInfo.InvariantCulture);
        m_ModelType = int.Parse(dataArray[4]);
        m_DeyColorList.Add(int.Parse(dataArray[5]));
        m_DeyColorList.Add(int.Parse(dataArray[6]));
        m_DeyColorList.Add(int.Parse(dataArray[7]));
        m_DeyColorList.Add(int.Parse(dataArray[8]));
        m_DeyColorList.Add(int.Parse(dataArray[9]));
        m_DeyColorList.Add(int.Parse(dataArray[10]));
// Set only after every column has parsed, so an exception leaves the row stored and mIsInit false.
mIsInit=true;
// Frees the raw row once its values are held in fields.
dataRow=string.Empty;
	}
    #endregion
}
}
