/*
 * Parses a six-column tab-separated row into an Id, three ints and two strings. With
 * DataProvider.IsDelayLoad set, Load parses only Id and stores the row, and the first read of any
 * other property runs Init to parse columns 1 to 5 and drop the row. Otherwise Load parses
 * everything at once.
 */
using System;

/// <summary>
/// @class Tab_HuanJingObjParams
/// @brief

/// Id(编号:0 类型:int 描述:Id)		Type(编号:1 类型:int 描述:环境对象类型)		FreeOrFixed(编号:2 类型:int 描述:0跟随自由 1跟随一定  2专属一定)		DefaultFOV(编号:3 类型:int 描述:摄影机默认Fov)		ResPath(编号:4 类型:string 描述:策划走动模型资源)		ModelPath(编号:5 类型:string 描述:配表模型资源)		
/// </summary>

namespace Garrevex {
public class Tab_HuanJingObjParams : IDataUnit
{
    private int    m_Id                         ;    

    private int    m_Type                           ;                        
    /// <summary>
    /// Read as a plain int; no code here limits it to the values listed in the header.
    /// </summary>
    private int    m_FreeOrFixed                    ;                        
    private int    m_DefaultFOV                     ;                        
    /// <summary>
    /// ResPath and ModelPath keep the raw cell text, untrimmed.
    /// </summary>
    private string m_ResPath                     	;                        
    private string m_ModelPath                     ;                        
	/// <summary>
	/// False after a delayed Load and true after either full parse.
	/// </summary>
	private bool mIsInit=false;
	private string dataRow=string.Empty;


    #region Getter&Setter

    public int Id
    {
        set { m_Id = value; }
        get { return m_Id; }
    }

    public int Type
    {
        set { m_Type = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_Type;
			}
    }
    public int FreeOrFixed
    {
        set { m_FreeOrFixed = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_FreeOrFixed;
			}
    }
    public int DefaultFOV
    {
        set { m_DefaultFOV = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_DefaultFOV;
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
    public string ModelPath
    {
        set { m_ModelPath = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_ModelPath;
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
        // The full path needs at least 6 columns, or indexing throws IndexOutOfRangeException.
        string[] dataArray = dataRow.Split(new char[]{'\t'});
        m_Id = int.Parse(dataArray[0]);
        
        m_Type = int.Parse(dataArray[1]);
        m_FreeOrFixed = int.Parse(dataArray[2]);
        m_DefaultFOV = int.Parse(dataArray[3]);
        m_ResPath = dataArray[4];
        m_ModelPath = dataArray[5];

		mIsInit=true;
    }

    public int GetId()
    {
        return Id;
    }
	private void Init(){
		// Column 0 is skipped because the delayed Load already set m_Id. If Load never ran, the
		// empty stored row has no column 1 and the indexing throws.
		string[] dataArray = dataRow.Split(new char[]{'\t'});
 
        
        m_Type = int.Parse(dataArray[1]);
        m_FreeOrFixed = int.Parse(dataArray[2]);
        m_DefaultFOV = int.Parse(dataArray[3]);
        m_ResPath = dataArray[4];
        m_ModelPath = dataArray[5];
mIsInit=true;
// Frees the raw row once all five values are in fields.
dataRow=string.Empty;
	}
    #endregion
}
}
