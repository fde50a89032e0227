/*
 * Parses a five-column tab-separated row into an Id, two strings and two ints. When
 * DataProvider.IsDelayLoad is set at Load time, everything except Id is deferred to Init, which
 * runs on the first property read and then discards the stored row. Otherwise Load parses every
 * column at once.
 */
using System;

/// <summary>
/// @class Tab_GuildFormationType
/// @brief

/// Id(编号:0 类型:int 描述:Id)		Name(编号:1 类型:string 描述:阵型名称)		Icon(编号:2 类型:string 描述:阵型纹理)		FormationDesc(编号:3 类型:int 描述:阵型介绍)		AttrDesc(编号:4 类型:int 描述:阵型属性描述)		
/// </summary>

namespace Garrevex {
public class Tab_GuildFormationType : IDataUnit
{
    private int    m_Id                         ;    

    /// <summary>
    /// Name and Icon hold the raw cell text, untrimmed.
    /// </summary>
    private string m_Name                  		;                        
    private string m_Icon                  		;                        
    private int    m_FormationDesc                  ;                        
    private int    m_AttrDesc                       ;                        
	/// <summary>
	/// Guards every getter except Id; it becomes true only after a full parse.
	/// </summary>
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
    public string Icon
    {
        set { m_Icon = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_Icon;
			}
    }
    public int FormationDesc
    {
        set { m_FormationDesc = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_FormationDesc;
			}
    }
    public int AttrDesc
    {
        set { m_AttrDesc = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_AttrDesc;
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
        // The full path needs at least 5 columns, or indexing throws IndexOutOfRangeException.
        string[] dataArray = dataRow.Split(new char[]{'\t'});
        m_Id = int.Parse(dataArray[0]);
        
        m_Name = dataArray[1];
        m_Icon = dataArray[2];
        m_FormationDesc = int.Parse(dataArray[3]);
        m_AttrDesc = int.Parse(dataArray[4]);

		mIsInit=true;
    }

    public int GetId()
    {
        return Id;
    }
	private void Init(){
		// Load must have run first, because an empty stored row has no column 1 to index.
		string[] dataArray = dataRow.Split(new char[]{'\t'});
 
        
        m_Name = dataArray[1];
        m_Icon = dataArray[2];
        m_FormationDesc = int.Parse(dataArray[3]);
        m_AttrDesc = int.Parse(dataArray[4]);
mIsInit=true;
// Frees the raw row once all four values are held in fields.
dataRow=string.Empty;
	}
    #endregion
}
}
