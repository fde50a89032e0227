/*
 * Turns one tab-separated row into an id, a name and a one-entry passive skill list. In deferred
 * mode only the id is parsed at load, and the first read of Name or PassiveSkillList runs Init for
 * the rest.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
namespace Garrevex
{
public class Tab_WarPetArrayEffect : IDataUnit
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

	private List<int> m_PassiveSkillList = new List<int>();
	public List<int> PassiveSkillList
	{
		get { if( !mIsInit ) { Init(); } return m_PassiveSkillList; }
		set { m_PassiveSkillList = value; }
	}


    private string dataRow = string.Empty;
    private bool mIsInit = false;
	public void Load(string dataRow)
	{
		if (DataProvider.IsDelayLoad)
        { 
			this.dataRow = dataRow; 
			// For the row "7\tFoo\t301", IndexOf gives 1 and Substring(0, 1) yields "7". A row
			// without a tab makes Substring throw.
			m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t'))); 
			return; 
		}
		string[] array = dataRow.Split('\t');
		
		m_Id = int.Parse(array[0]);

		m_Name = array[1];

		m_PassiveSkillList.Add(int.Parse(array[2]));

		mIsInit = true;
	}

    public int GetId()
    {
        return Id;
    }

    private void Init()
    {
        string[] array = dataRow.Split('\t');
        m_Name = array[1];

		m_PassiveSkillList.Add(int.Parse(array[2]));

        mIsInit = true;
        dataRow = string.Empty;
    }
}
}
