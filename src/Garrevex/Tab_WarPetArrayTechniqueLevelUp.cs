/*
 * Parses one thirteen-column tab-separated level-up row: id, pet experience, four attribute ids,
 * four attribute values and three unlock item fields. Load parses everything at once unless
 * DataProvider.IsDelayLoad is set; in that case it keeps the raw row and reads just the id. Any
 * later getter other than ID then triggers Init, which parses columns 1 to 12 and releases the
 * stored text.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
namespace Garrevex
{
public class Tab_WarPetArrayTechniqueLevelUp : IDataUnit
{
	private int m_ID;
	
	/// <summary>
	/// ID never calls Init because both load paths fill it eagerly, so it is the only value
	/// readable without parsing the whole row.
	/// </summary>
	public int ID
	{ 
		get { return m_ID; }
		set { m_ID = value; }
	}

	private int m_PetExp;

	public int PetExp
	{
		get { if( !mIsInit ) { Init(); } return m_PetExp; }
		set { m_PetExp = value; }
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


	private int m_UnLockItem;

	public int UnLockItem
	{
		get { if( !mIsInit ) { Init(); } return m_UnLockItem; }
		set { m_UnLockItem = value; }
	}

	private int m_UnLockItemNum;

	public int UnLockItemNum
	{
		get { if( !mIsInit ) { Init(); } return m_UnLockItemNum; }
		set { m_UnLockItemNum = value; }
	}

	private int m_UnLockItemIndex;

	public int UnLockItemIndex
	{
		get { if( !mIsInit ) { Init(); } return m_UnLockItemIndex; }
		set { m_UnLockItemIndex = value; }
	}


    private string dataRow = string.Empty;
    private bool mIsInit = false;
	/// <summary>
	/// Lists are appended to rather than cleared, so calling Load twice on one instance in eager
	/// mode leaves eight attribute ids instead of four.
	/// </summary>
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

		m_PetExp = int.Parse(array[1]);

		// AttrIdList[k] comes from column 2 + k and AttrValList[k] from column 6 + k, so index 1
		// pairs columns 3 and 7.
		m_AttrIdList.Add(int.Parse(array[2]));

		m_AttrIdList.Add(int.Parse(array[3]));

		m_AttrIdList.Add(int.Parse(array[4]));

		m_AttrIdList.Add(int.Parse(array[5]));

		m_AttrValList.Add(int.Parse(array[6]));

		m_AttrValList.Add(int.Parse(array[7]));

		m_AttrValList.Add(int.Parse(array[8]));

		m_AttrValList.Add(int.Parse(array[9]));

		m_UnLockItem = int.Parse(array[10]);

		m_UnLockItemNum = int.Parse(array[11]);

		m_UnLockItemIndex = int.Parse(array[12]);

		mIsInit = true;
	}

    public int GetId()
    {
        return ID;
    }

    private void Init()
    {
        string[] array = dataRow.Split('\t');
		m_PetExp = int.Parse(array[1]);

		m_AttrIdList.Add(int.Parse(array[2]));

		m_AttrIdList.Add(int.Parse(array[3]));

		m_AttrIdList.Add(int.Parse(array[4]));

		m_AttrIdList.Add(int.Parse(array[5]));

		m_AttrValList.Add(int.Parse(array[6]));

		m_AttrValList.Add(int.Parse(array[7]));

		m_AttrValList.Add(int.Parse(array[8]));

		m_AttrValList.Add(int.Parse(array[9]));

		m_UnLockItem = int.Parse(array[10]);

		m_UnLockItemNum = int.Parse(array[11]);

		m_UnLockItemIndex = int.Parse(array[12]);

        mIsInit = true;
        dataRow = string.Empty;
    }
}
}
