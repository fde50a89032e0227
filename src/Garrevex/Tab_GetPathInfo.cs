/*
 * Turns one tab-separated table row into an Id, a list of ten integers and a trailing integer,
 * either at once or on first use. Load reads the global DataProvider.IsDelayLoad flag. When the
 * flag is set, Load parses only the leading Id and keeps the raw row, and the first read of
 * another property runs Init to parse the rest and drop the row. Otherwise Load parses every
 * column itself. The mIsInit flag records which of these has happened, so every getter except Id
 * checks it before returning.
 */
using System.Collections.Generic;
using System;

/// <summary>
/// @class Tab_GetPathInfo
/// @brief

/// NoPathID(编号:11 类型:int 描述:无路径原因
/// )
/// </summary>

namespace Garrevex {
public class Tab_GetPathInfo : IDataUnit
{
    /// <summary>
    /// Set by Load on both paths, so the Id getter and GetId never trigger Init.
    /// </summary>
    private int    m_Id                         ;    
    

    /// <summary>
    /// Columns 1 to 10 are appended in order, so list index i holds column i+1; Add never clears
    /// entries already present.
    /// </summary>
    private List<int> m_GetPathInfoIDList = new List<int>();
	private int    m_NoPathID                   ;	
	/// <summary>
	/// Stays false after a delayed Load and becomes true once a full parse finishes in Load or
	/// Init.
	/// </summary>
	private bool mIsInit=false;
	/// <summary>
	/// Holds the raw row only between a delayed Load and the first Init, which resets it to empty.
	/// </summary>
	private string dataRow=string.Empty;


    #region Getter&Setter

    public int Id
    {
        set { m_Id = value; }
        get { return m_Id; }
    }


    public List<int> GetPathInfoIDList
    {
        set { m_GetPathInfoIDList = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_GetPathInfoIDList;
			}
    }
    public int NoPathID
    {
        set { m_NoPathID = value; }
        get {
			if(!mIsInit){
				Init();

			}
			return m_NoPathID;
			}
    }

	#endregion

    #region IDataUnit Methods
    public void Load(string dataRow)
    {
		if(DataProvider.IsDelayLoad){
			this.dataRow=dataRow;
			// Id is the text before the first tab. A row with no tab makes IndexOf return -1, and
			// Substring then throws. Leaving mIsInit false here is what makes later getters call
			// Init.
			m_Id= int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
			return;
		}
        // The full path needs at least 12 columns (indices 0 to 11). A shorter row throws
        // IndexOutOfRangeException partway through, after earlier fields have already been
        // assigned.
        string[] dataArray = dataRow.Split(new char[]{'\t'});
        m_Id = int.Parse(dataArray[0]);
        
        m_GetPathInfoIDList.Add(int.Parse(dataArray[1]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[2]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[3]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[4]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[5]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[6]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[7]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[8]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[9]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[10]));

        m_NoPathID = int.Parse(dataArray[11]);

		mIsInit=true;
    }

    public int GetId()
    {
        return Id;
    }
	private void Init(){
		// Column 0 is skipped because the delayed Load already set m_Id. If Load was never called,
		// the stored row is empty, Split yields one element and dataArray[1] throws, so Load must
		// come before any getter.
		string[] dataArray = dataRow.Split(new char[]{'\t'});
 
        
        m_GetPathInfoIDList.Add(int.Parse(dataArray[1]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[2]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[3]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[4]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[5]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[6]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[7]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[8]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[9]));
        m_GetPathInfoIDList.Add(int.Parse(dataArray[10]));

        m_NoPathID = int.Parse(dataArray[11]);
mIsInit=true;
// Clearing the row frees its text once the values live in fields; a second Init never runs because
// mIsInit is now true.
dataRow=string.Empty;
	}
    #endregion
}
}
