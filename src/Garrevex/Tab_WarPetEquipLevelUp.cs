/*
 * Parses one twelve-column tab-separated level-up row into an id, three experience integers, four
 * attribute ids and four attribute values. Load parses eagerly unless DataProvider.IsDelayLoad is
 * set. In that case only the id is read, and the first access to any other property calls Init,
 * which parses columns 1 to 11 and empties the stored row.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
namespace Garrevex
{
public class Tab_WarPetEquipLevelUp : IDataUnit
{
	private int m_ID;
	
	public int ID
	{ 
		get { return m_ID; }
		set { m_ID = value; }
	}

	private int m_CostExp;

	public int CostExp
	{
		get { if( !mIsInit ) { Init(); } return m_CostExp; }
		set { m_CostExp = value; }
	}

	private int m_AddExp;

	public int AddExp
	{
		get { if( !mIsInit ) { Init(); } return m_AddExp; }
		set { m_AddExp = value; }
	}

	private int m_LevelUpExp;

	public int LevelUpExp
	{
		get { if( !mIsInit ) { Init(); } return m_LevelUpExp; }
		set { m_LevelUpExp = value; }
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

		m_CostExp = int.Parse(array[1]);

		m_AddExp = int.Parse(array[2]);

		m_LevelUpExp = int.Parse(array[3]);

		// The four ids occupy columns 4 to 7 and the values columns 8 to 11, so AttrIdList[k] and
		// AttrValList[k] come from columns 4 + k and 8 + k; for k = 3 that is columns 7 and 11.
		m_AttrIdList.Add(int.Parse(array[4]));

		m_AttrIdList.Add(int.Parse(array[5]));

		m_AttrIdList.Add(int.Parse(array[6]));

		m_AttrIdList.Add(int.Parse(array[7]));

		m_AttrValList.Add(int.Parse(array[8]));

		m_AttrValList.Add(int.Parse(array[9]));

		m_AttrValList.Add(int.Parse(array[10]));

		m_AttrValList.Add(int.Parse(array[11]));

		mIsInit = true;
	}

    /// <summary>
    /// GetId reads ID, which never calls Init, so it needs no parsing in deferred mode.
    /// </summary>
    public int GetId()
    {
        return ID;
    }

    private void Init()
    {
        string[] array = dataRow.Split('\t');
		m_CostExp = int.Parse(array[1]);

		m_AddExp = int.Parse(array[2]);

		m_LevelUpExp = int.Parse(array[3]);

		m_AttrIdList.Add(int.Parse(array[4]));

		m_AttrIdList.Add(int.Parse(array[5]));

		m_AttrIdList.Add(int.Parse(array[6]));

		m_AttrIdList.Add(int.Parse(array[7]));

		m_AttrValList.Add(int.Parse(array[8]));

		m_AttrValList.Add(int.Parse(array[9]));

		m_AttrValList.Add(int.Parse(array[10]));

		m_AttrValList.Add(int.Parse(array[11]));

        mIsInit = true;
        dataRow = string.Empty;
    }
}
}
