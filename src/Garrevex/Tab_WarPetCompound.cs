/*
 * Parses one ten-column tab-separated row: an id, a name, and eight integers covering quality,
 * item count, two drop box ids and four StrId fields. Unless DataProvider.IsDelayLoad is set, Load
 * parses all columns at once. Otherwise it stores the row and parses the id, and the first read of
 * any other property runs Init to parse columns 1 to 9.
 */
using UnityEngine;
using System;
namespace Garrevex
{
public class Tab_WarPetCompound : IDataUnit
{
	private int m_Id;
	
	public int Id
	{ 
		get { return m_Id; }
		set { m_Id = value; }
	}

	private string m_Name;

	public string Name
	{
		get { if( !mIsInit ) { Init(); } return m_Name; }
		set { m_Name = value; }
	}

	private int m_Quality;

	public int Quality
	{
		get { if( !mIsInit ) { Init(); } return m_Quality; }
		set { m_Quality = value; }
	}

	private int m_ItemCount;

	public int ItemCount
	{
		get { if( !mIsInit ) { Init(); } return m_ItemCount; }
		set { m_ItemCount = value; }
	}

	private int m_DroBoxId;

	public int DroBoxId
	{
		get { if( !mIsInit ) { Init(); } return m_DroBoxId; }
		set { m_DroBoxId = value; }
	}

	private int m_DroBoxIdSecond;

	public int DroBoxIdSecond
	{
		get { if( !mIsInit ) { Init(); } return m_DroBoxIdSecond; }
		set { m_DroBoxIdSecond = value; }
	}

	private int m_SkillTabTipStrId;

	public int SkillTabTipStrId
	{
		get { if( !mIsInit ) { Init(); } return m_SkillTabTipStrId; }
		set { m_SkillTabTipStrId = value; }
	}

	private int m_TianFuTabTipStrId;

	public int TianFuTabTipStrId
	{
		get { if( !mIsInit ) { Init(); } return m_TianFuTabTipStrId; }
		set { m_TianFuTabTipStrId = value; }
	}

	private int m_SkillSubTabStrId;

	public int SkillSubTabStrId
	{
		get { if( !mIsInit ) { Init(); } return m_SkillSubTabStrId; }
		set { m_SkillSubTabStrId = value; }
	}

	private int m_TianFuSubTabStrId;

	public int TianFuSubTabStrId
	{
		get { if( !mIsInit ) { Init(); } return m_TianFuSubTabStrId; }
		set { m_TianFuSubTabStrId = value; }
	}


    private string dataRow = string.Empty;
    private bool mIsInit = false;
	public void Load(string dataRow)
	{
		if (DataProvider.IsDelayLoad)
        { 
			this.dataRow = dataRow; 
			// If the row's first cell is not a valid integer, int.Parse throws here even in
			// deferred mode, so a bad id fails at load rather than on first access.
			m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t'))); 
			return; 
		}
		string[] array = dataRow.Split('\t');
		
		m_Id = int.Parse(array[0]);

		m_Name = array[1];

		m_Quality = int.Parse(array[2]);

		m_ItemCount = int.Parse(array[3]);

		m_DroBoxId = int.Parse(array[4]);

		m_DroBoxIdSecond = int.Parse(array[5]);

		m_SkillTabTipStrId = int.Parse(array[6]);

		m_TianFuTabTipStrId = int.Parse(array[7]);

		m_SkillSubTabStrId = int.Parse(array[8]);

		m_TianFuSubTabStrId = int.Parse(array[9]);

		mIsInit = true;
	}

    public int GetId()
    {
        return Id;
    }

    /// <summary>
    /// Init repeats Load's column mapping from column 1 onward; a change to the column order must
    /// be made in both methods, or deferred and eager loading will disagree.
    /// </summary>
    private void Init()
    {
        string[] array = dataRow.Split('\t');
		m_Name = array[1];

		m_Quality = int.Parse(array[2]);

		m_ItemCount = int.Parse(array[3]);

		m_DroBoxId = int.Parse(array[4]);

		m_DroBoxIdSecond = int.Parse(array[5]);

		m_SkillTabTipStrId = int.Parse(array[6]);

		m_TianFuTabTipStrId = int.Parse(array[7]);

		m_SkillSubTabStrId = int.Parse(array[8]);

		m_TianFuSubTabStrId = int.Parse(array[9]);

        mIsInit = true;
        // Once Init completes, mIsInit alone keeps it from running again, and the emptied dataRow
        // could not be parsed anyway.
        dataRow = string.Empty;
    }
}
}
