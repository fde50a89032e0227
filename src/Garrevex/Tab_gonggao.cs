/*
 * Parses a seven-column tab-separated row into an integer key, five strings and a bool. The key
 * property is named ID, and GetId returns it. When DataProvider.IsDelayLoad is set, Load keeps the
 * raw row and parses only ID, and the first read of any other property runs Init to parse columns
 * 1 to 6 and drop the row. Otherwise Load parses everything and sets mIsInit.
 */
using System;

/// <summary>
/// @class Tab_gonggao
/// @brief

/// ID(编号:0 类型:int 描述:ID
/// )		Name(编号:1 类型:string 描述:Name
/// )		RightTitle(编号:2 类型:string 描述:RightTitle
/// )		Content(编号:3 类型:string 描述:内容
/// )		SignatureName(编号:4 类型:string 描述:署名
/// )		SignatureDate(编号:5 类型:string 描述:时间
/// )		SignatureVisible(编号:6 类型:bool 描述:;署名和日期控制开关
/// )		
/// </summary>

namespace Garrevex {
public class Tab_gonggao : IDataUnit
{
    private int    m_ID                         ;    

    private string m_Name                  		;                        
    private string m_RightTitle                  	;                        
    private string m_Content                     	;                        
    private string m_SignatureName                 ;                        
    private string m_SignatureDate                 ;                        
    /// <summary>
    /// Either parse path overwrites this initial false. Column 6 gives true only for text that
    /// upper-cases to TRUE, such as "True"; "1" gives false.
    /// </summary>
    private bool   m_SignatureVisible=false         ;

	
	/// <summary>
	/// Guards every getter except ID; it becomes true only after a full parse.
	/// </summary>
	private bool mIsInit=false;
	private string dataRow=string.Empty;


    #region Getter&Setter

    public int ID
    {
        set { m_ID = value; }
        // Never deferred, because Load sets m_ID on both paths.
        get { return m_ID; }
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
    public string RightTitle
    {
        set { m_RightTitle = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_RightTitle;
			}
    }
    public string Content
    {
        set { m_Content = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_Content;
			}
    }
    public string SignatureName
    {
        set { m_SignatureName = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_SignatureName;
			}
    }
    public string SignatureDate
    {
        set { m_SignatureDate = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_SignatureDate;
			}
    }
    public bool SignatureVisible
    {
        set { m_SignatureVisible = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_SignatureVisible;
			}
    }

	#endregion

    #region IDataUnit Methods
    public void Load(string dataRow)
    {
		if(DataProvider.IsDelayLoad){
			this.dataRow=dataRow;
			// ID is the text before the first tab. A row with no tab makes Substring throw,
			// because IndexOf returns -1.
			m_ID= int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
			return;
		}
        // The full path needs at least 7 columns, or indexing throws IndexOutOfRangeException.
        string[] dataArray = dataRow.Split(new char[]{'\t'});
        m_ID = int.Parse(dataArray[0]);
        
        m_Name = dataArray[1];
        m_RightTitle = dataArray[2];
        // Because the row is split on tabs, no string column, Content included, can hold a tab. A
        // tab inside a cell would shift every later column by one.
        m_Content = dataArray[3];
        m_SignatureName = dataArray[4];
        m_SignatureDate = dataArray[5];
        m_SignatureVisible = dataArray[6].ToUpper().Equals("TRUE") ? true : false;

		mIsInit=true;
    }

    public int GetId()
    {
        return ID;
    }
	private void Init(){
		// If Load never ran, the empty stored row splits into one element and dataArray[1] throws.
		string[] dataArray = dataRow.Split(new char[]{'\t'});
 
        
        m_Name = dataArray[1];
        m_RightTitle = dataArray[2];
        m_Content = dataArray[3];
        m_SignatureName = dataArray[4];
        m_SignatureDate = dataArray[5];
        m_SignatureVisible = dataArray[6].ToUpper().Equals("TRUE") ? true : false;
mIsInit=true;
// Frees the raw row once all six values are held in fields.
dataRow=string.Empty;
	}
    #endregion
}
}
