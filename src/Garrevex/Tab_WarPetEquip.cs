/*
 * Parses one 23-column tab-separated equipment row: name and icon strings, experience, quality,
 * component and star integers, five attribute id/value pairs, a tips string, a sell price, two
 * more integers and a DropModle string. Load parses everything at once or, in
 * DataProvider.IsDelayLoad mode, keeps the raw row and parses just the id. Init then parses the
 * rest on the first read of any property other than ID.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
namespace Garrevex
{
public class Tab_WarPetEquip : IDataUnit
{
	private int m_ID;
	
	public int ID
	{ 
		get { return m_ID; }
		set { m_ID = value; }
	}

	private string m_Name;

	public string Name
	{
		get { if( !mIsInit ) { Init(); } return m_Name; }
		set { m_Name = value; }
	}

	private string m_Icon;

	public string Icon
	{
		get { if( !mIsInit ) { Init(); } return m_Icon; }
		set { m_Icon = value; }
	}

	private int m_Exp;

	public int Exp
	{
		get { if( !mIsInit ) { Init(); } return m_Exp; }
		set { m_Exp = value; }
	}

	private int m_Quality;

	public int Quality
	{
		get { if( !mIsInit ) { Init(); } return m_Quality; }
		set { m_Quality = value; }
	}

	private int m_Component;

	public int Component
	{
		get { if( !mIsInit ) { Init(); } return m_Component; }
		set { m_Component = value; }
	}

	private int m_Star;

	public int Star
	{
		get { if( !mIsInit ) { Init(); } return m_Star; }
		set { m_Star = value; }
	}

	private int m_MaxStar;

	public int MaxStar
	{
		get { if( !mIsInit ) { Init(); } return m_MaxStar; }
		set { m_MaxStar = value; }
	}

	private List<int> m_AttrIdList = new List<int>();
	public List<int> AttrIdList
	{
		get { if( !mIsInit ) { Init(); } return m_AttrIdList; }
		set { m_AttrIdList = value; }
	}

	private List<int> m_AttrValueList = new List<int>();
	public List<int> AttrValueList
	{
		get { if( !mIsInit ) { Init(); } return m_AttrValueList; }
		set { m_AttrValueList = value; }
	}


	private string m_Tips;

	public string Tips
	{
		get { if( !mIsInit ) { Init(); } return m_Tips; }
		set { m_Tips = value; }
	}

	private int m_SellPrice;

	public int SellPrice
	{
		get { if( !mIsInit ) { Init(); } return m_SellPrice; }
		set { m_SellPrice = value; }
	}

	private int m_GetPathID;

	public int GetPathID
	{
		get { if( !mIsInit ) { Init(); } return m_GetPathID; }
		set { m_GetPathID = value; }
	}

	private int m_SystemRemind;

	public int SystemRemind
	{
		get { if( !mIsInit ) { Init(); } return m_SystemRemind; }
		set { m_SystemRemind = value; }
	}

	private string m_DropModle;

	public string DropModle
	{
		get { if( !mIsInit ) { Init(); } return m_DropModle; }
		set { m_DropModle = value; }
	}


    private string dataRow = string.Empty;
    private bool mIsInit = false;
	public void Load(string dataRow)
	{
		if (DataProvider.IsDelayLoad)
        { 
			this.dataRow = dataRow; 
			// Parsing the id here lets GetId return it without running Init.
			m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t'))); 
			return; 
		}
		string[] array = dataRow.Split('\t');
		
		m_ID = int.Parse(array[0]);

		m_Name = array[1];

		m_Icon = array[2];

		m_Exp = int.Parse(array[3]);

		m_Quality = int.Parse(array[4]);

		m_Component = int.Parse(array[5]);

		m_Star = int.Parse(array[6]);

		m_MaxStar = int.Parse(array[7]);

		// Attribute cells alternate id then value: AttrIdList[k] comes from column 8 + 2k and
		// AttrValueList[k] from column 9 + 2k, so k = 2 reads columns 12 and 13. Both lists end
		// with five entries that share indices.
		m_AttrIdList.Add(int.Parse(array[8]));

		m_AttrValueList.Add(int.Parse(array[9]));

		m_AttrIdList.Add(int.Parse(array[10]));

		m_AttrValueList.Add(int.Parse(array[11]));

		m_AttrIdList.Add(int.Parse(array[12]));

		m_AttrValueList.Add(int.Parse(array[13]));

		m_AttrIdList.Add(int.Parse(array[14]));

		m_AttrValueList.Add(int.Parse(array[15]));

		m_AttrIdList.Add(int.Parse(array[16]));

		m_AttrValueList.Add(int.Parse(array[17]));

		// String columns such as Tips and DropModle are stored as-is, so an empty cell gives an
		// empty string rather than an error, unlike the int.Parse columns.
		m_Tips = array[18];

		m_SellPrice = int.Parse(array[19]);

		m_GetPathID = int.Parse(array[20]);

		m_SystemRemind = int.Parse(array[21]);

		m_DropModle = array[22];

		mIsInit = true;
	}

    public int GetId()
    {
        return ID;
    }

    private void Init()
    {
        // If any int.Parse here throws, mIsInit stays false and the lists keep the entries already
        // added, so a retried getter runs Init again and appends those entries a second time.
        string[] array = dataRow.Split('\t');
		m_Name = array[1];

		m_Icon = array[2];

		m_Exp = int.Parse(array[3]);

		m_Quality = int.Parse(array[4]);

		m_Component = int.Parse(array[5]);

		m_Star = int.Parse(array[6]);

		m_MaxStar = int.Parse(array[7]);

		m_AttrIdList.Add(int.Parse(array[8]));

		m_AttrValueList.Add(int.Parse(array[9]));

		m_AttrIdList.Add(int.Parse(array[10]));

		m_AttrValueList.Add(int.Parse(array[11]));

		m_AttrIdList.Add(int.Parse(array[12]));

		m_AttrValueList.Add(int.Parse(array[13]));

		m_AttrIdList.Add(int.Parse(array[14]));

		m_AttrValueList.Add(int.Parse(array[15]));

		m_AttrIdList.Add(int.Parse(array[16]));

		m_AttrValueList.Add(int.Parse(array[17]));

		m_Tips = array[18];

		m_SellPrice = int.Parse(array[19]);

		m_GetPathID = int.Parse(array[20]);

		m_SystemRemind = int.Parse(array[21]);

		m_DropModle = array[22];

        mIsInit = true;
        dataRow = string.Empty;
    }
}
}
