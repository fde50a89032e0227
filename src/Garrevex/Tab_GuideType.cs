/*
 * Turns one six-column tab-separated row of integers into an Id and five int properties. With
 * DataProvider.IsDelayLoad set, Load parses only Id and keeps the row, and the first read of any
 * other property runs Init to parse columns 1 to 5 and drop the row. Otherwise Load parses every
 * column and marks the object ready through mIsInit.
 */
using System;

/// <summary>
/// @class Tab_GuideType
/// @brief

/// GuideID(编号:1 类型:int 描述:引导ID)		GuideType(编号:2 类型:int 描述:引导触发类型)		Param(编号:3 类型:int 描述:相关参数)		OpenDepUI(编号:4 类型:int 描述:操作是否打开相关UI:打开填入打开的UI Index，否则填0)		FuncId(编号:5 类型:int 描述:功能Id)		
/// </summary>

namespace Garrevex {
public class Tab_GuideType : IDataUnit
{
    private int    m_Id                         ;    

    private int    m_GuideID                    ;                        
    private int    m_GuideType                      ;                        
    private int    m_Param                          ;                        
    private int    m_OpenDepUI                      ;                        
    private int    m_FuncId                         ;                        
	/// <summary>
	/// False after a delayed Load and true after either full parse.
	/// </summary>
	private bool mIsInit=false;
	private string dataRow=string.Empty;


    #region Getter&Setter

    public int Id
    {
        set { m_Id = value; }
        // Never deferred, because Load sets m_Id on both paths.
        get { return m_Id; }
    }

    public int GuideID
    {
        set { m_GuideID = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_GuideID;
			}
    }
    public int GuideType
    {
        set { m_GuideType = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_GuideType;
			}
    }
    public int Param
    {
        set { m_Param = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_Param;
			}
    }
    public int OpenDepUI
    {
        set { m_OpenDepUI = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_OpenDepUI;
			}
    }
    public int FuncId
    {
        set { m_FuncId = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_FuncId;
			}
    }

	#endregion

    #region IDataUnit Methods
    public void Load(string dataRow)
    {
		if(DataProvider.IsDelayLoad){
			this.dataRow=dataRow;
			// Id is the text before the first tab. A row with no tab makes IndexOf return -1, and
			// Substring then throws.
			m_Id= int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
			return;
		}
        // The full path needs at least 6 columns, or indexing throws IndexOutOfRangeException.
        string[] dataArray = dataRow.Split(new char[]{'\t'});
        m_Id = int.Parse(dataArray[0]);
        
        // int.Parse throws FormatException on an empty or non-numeric cell instead of defaulting
        // to 0.
        m_GuideID = int.Parse(dataArray[1]);
        m_GuideType = int.Parse(dataArray[2]);
        m_Param = int.Parse(dataArray[3]);
        m_OpenDepUI = int.Parse(dataArray[4]);
        m_FuncId = int.Parse(dataArray[5]);

		mIsInit=true;
    }

    public int GetId()
    {
        return Id;
    }
	private void Init(){
		// If Load never ran, the empty stored row splits into one element and dataArray[1] throws.
		string[] dataArray = dataRow.Split(new char[]{'\t'});
 
        
        m_GuideID = int.Parse(dataArray[1]);
        m_GuideType = int.Parse(dataArray[2]);
        m_Param = int.Parse(dataArray[3]);
        m_OpenDepUI = int.Parse(dataArray[4]);
        m_FuncId = int.Parse(dataArray[5]);
mIsInit=true;
// Runs only after all five columns parse, so a failure leaves the row in place for a retry on the
// next read.
dataRow=string.Empty;
	}
    #endregion
}
}
