/*
 * Parses one thirteen-column tab-separated star level-up row: an id, two cost item id/count pairs,
 * four attribute ids and four attribute values. Load parses eagerly, or in
 * DataProvider.IsDelayLoad mode keeps the row and parses only the id. Init then fills every list
 * on the first read of any list property.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
namespace Garrevex
{
public class Tab_WarPetEquipStarLevelUp : IDataUnit
{
	private int m_ID;
	
	public int ID
	{ 
		get { return m_ID; }
		set { m_ID = value; }
	}


	private List<int> m_CostItemIdList = new List<int>();
	public List<int> CostItemIdList
	{
		get { if( !mIsInit ) { Init(); } return m_CostItemIdList; }
		set { m_CostItemIdList = value; }
	}

	private List<int> m_CostItemNumList = new List<int>();
	public List<int> CostItemNumList
	{
		get { if( !mIsInit ) { Init(); } return m_CostItemNumList; }
		set { m_CostItemNumList = value; }
	}

	private List<int> m_AttrIdList = new List<int>();
	public List<int> AttrIdList
	{
		get { if( !mIsInit ) { Init(); } return m_AttrIdList; }
		set { m_AttrIdList = value; }
	}

	private List<int> m_AttrValList = new List<int>();
	public List<int> AttrValList
	{
		get { if( !mIsInit ) { Init(); } return m_AttrValList; }
		set { m_AttrValList = value; }
	}


    private string dataRow = string.Empty;
    private bool mIsInit = false;
	public void Load(string dataRow)
	{
		if (DataProvider.IsDelayLoad)
        { 
			this.dataRow = dataRow; 
			m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t'))); 
			return; 
		}
		string[] array = dataRow.Split('\t');
		
		m_ID = int.Parse(array[0]);

		// Cost cells alternate item id then count, so CostItemIdList gets columns 1 and 3 and
		// CostItemNumList gets columns 2 and 4, each ending with two entries.
		m_CostItemIdList.Add(int.Parse(array[1]));

		m_CostItemNumList.Add(int.Parse(array[2]));

		m_CostItemIdList.Add(int.Parse(array[3]));

		m_CostItemNumList.Add(int.Parse(array[4]));

		// Unlike the cost pairs, attributes are grouped: ids in columns 5 to 8 and values in 9 to
		// 12, so AttrIdList[0] pairs with AttrValList[0] from columns 5 and 9.
		m_AttrIdList.Add(int.Parse(array[5]));

		m_AttrIdList.Add(int.Parse(array[6]));

		m_AttrIdList.Add(int.Parse(array[7]));

		m_AttrIdList.Add(int.Parse(array[8]));

		m_AttrValList.Add(int.Parse(array[9]));

		m_AttrValList.Add(int.Parse(array[10]));

		m_AttrValList.Add(int.Parse(array[11]));

		m_AttrValList.Add(int.Parse(array[12]));

		mIsInit = true;
	}

    public int GetId()
    {
        return ID;
    }

    private void Init()
    {
        // Init starts at column 1 because ID was already read by the deferred Load.
        string[] array = dataRow.Split('\t');
		m_CostItemIdList.Add(int.Parse(array[1]));

		m_CostItemNumList.Add(int.Parse(array[2]));

		m_CostItemIdList.Add(int.Parse(array[3]));

		m_CostItemNumList.Add(int.Parse(array[4]));

		m_AttrIdList.Add(int.Parse(array[5]));

		m_AttrIdList.Add(int.Parse(array[6]));

		m_AttrIdList.Add(int.Parse(array[7]));

		m_AttrIdList.Add(int.Parse(array[8]));

		m_AttrValList.Add(int.Parse(array[9]));

		m_AttrValList.Add(int.Parse(array[10]));

		m_AttrValList.Add(int.Parse(array[11]));

		m_AttrValList.Add(int.Parse(array[12]));

        mIsInit = true;
        dataRow = string.Empty;
    }
}
}
