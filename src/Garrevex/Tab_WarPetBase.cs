/*
 * Parses one 32-column tab-separated row describing a war pet: name and icon strings, object,
 * quality, item, level, money and skill integers, an eight-entry random talent list, a four-entry
 * qualifications list, and trailing path and map ids. Load fills every field at once, or under
 * DataProvider.IsDelayLoad keeps the raw text and parses only the id. Every property except ID
 * then defers to Init on first read. Init parses columns 1 to 31 in the same order as Load and
 * clears the stored row, so both methods must stay column-for-column identical.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
namespace Garrevex
{
public class Tab_WarPetBase : IDataUnit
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

	private string m_NameIcon;

	public string NameIcon
	{
		get { if( !mIsInit ) { Init(); } return m_NameIcon; }
		set { m_NameIcon = value; }
	}

	private string m_ItemIcon;

	public string ItemIcon
	{
		get { if( !mIsInit ) { Init(); } return m_ItemIcon; }
		set { m_ItemIcon = value; }
	}

	private int m_FakeObjId;

	public int FakeObjId
	{
		get { if( !mIsInit ) { Init(); } return m_FakeObjId; }
		set { m_FakeObjId = value; }
	}

	private int m_RankFakeObjID;

	public int RankFakeObjID
	{
		get { if( !mIsInit ) { Init(); } return m_RankFakeObjID; }
		set { m_RankFakeObjID = value; }
	}

	private int m_CharSoulId;

	public int CharSoulId
	{
		get { if( !mIsInit ) { Init(); } return m_CharSoulId; }
		set { m_CharSoulId = value; }
	}

	private int m_Quality;

	public int Quality
	{
		get { if( !mIsInit ) { Init(); } return m_Quality; }
		set { m_Quality = value; }
	}

	private int m_Generation;

	public int Generation
	{
		get { if( !mIsInit ) { Init(); } return m_Generation; }
		set { m_Generation = value; }
	}

	private int m_ItemId;

	public int ItemId
	{
		get { if( !mIsInit ) { Init(); } return m_ItemId; }
		set { m_ItemId = value; }
	}

	private int m_ItemNum;

	public int ItemNum
	{
		get { if( !mIsInit ) { Init(); } return m_ItemNum; }
		set { m_ItemNum = value; }
	}

	private int m_MaxLevel;

	public int MaxLevel
	{
		get { if( !mIsInit ) { Init(); } return m_MaxLevel; }
		set { m_MaxLevel = value; }
	}

	private int m_InheritMoney;

	public int InheritMoney
	{
		get { if( !mIsInit ) { Init(); } return m_InheritMoney; }
		set { m_InheritMoney = value; }
	}

	private int m_ReleaseExp;

	public int ReleaseExp
	{
		get { if( !mIsInit ) { Init(); } return m_ReleaseExp; }
		set { m_ReleaseExp = value; }
	}

	private int m_PassiveSkilId;

	public int PassiveSkilId
	{
		get { if( !mIsInit ) { Init(); } return m_PassiveSkilId; }
		set { m_PassiveSkilId = value; }
	}

	private int m_FixedTalent;

	public int FixedTalent
	{
		get { if( !mIsInit ) { Init(); } return m_FixedTalent; }
		set { m_FixedTalent = value; }
	}

	private List<int> m_RandomTalentList = new List<int>();
	public List<int> RandomTalentList
	{
		get { if( !mIsInit ) { Init(); } return m_RandomTalentList; }
		set { m_RandomTalentList = value; }
	}

	private List<int> m_QualificationsList = new List<int>();
	public List<int> QualificationsList
	{
		get { if( !mIsInit ) { Init(); } return m_QualificationsList; }
		set { m_QualificationsList = value; }
	}

	private int m_MaxQualifications;

	public int MaxQualifications
	{
		get { if( !mIsInit ) { Init(); } return m_MaxQualifications; }
		set { m_MaxQualifications = value; }
	}

	private int m_GetPathBaseId;

	public int GetPathBaseId
	{
		get { if( !mIsInit ) { Init(); } return m_GetPathBaseId; }
		set { m_GetPathBaseId = value; }
	}

	private int m_EvolutionMap;

	public int EvolutionMap
	{
		get { if( !mIsInit ) { Init(); } return m_EvolutionMap; }
		set { m_EvolutionMap = value; }
	}

	private int m_GetPathStrId;

	public int GetPathStrId
	{
		get { if( !mIsInit ) { Init(); } return m_GetPathStrId; }
		set { m_GetPathStrId = value; }
	}


    /// <summary>
    /// dataRow holds the unparsed row only between a deferred Load and the end of Init; after that
    /// it is emptied, so the instance no longer keeps the text.
    /// </summary>
    private string dataRow = string.Empty;
    /// <summary>
    /// Load's eager path and Init both set mIsInit, and it is what stops getters from re-parsing.
    /// Setters leave it untouched, so in deferred mode a value assigned before the first getter
    /// call is replaced when Init runs.
    /// </summary>
    private bool mIsInit = false;
	public void Load(string dataRow)
	{
		// Deferred mode splits nothing here and reads only the text before the first tab, so parse
		// failures in later columns surface at the first property read instead of at load.
		if (DataProvider.IsDelayLoad)
        { 
			this.dataRow = dataRow; 
			m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t'))); 
			return; 
		}
		// Split keeps empty cells, so a blank numeric cell reaches int.Parse and throws. A row
		// with fewer than 32 cells throws IndexOutOfRangeException at the first missing index, and
		// extra trailing cells are ignored.
		string[] array = dataRow.Split('\t');
		
		m_ID = int.Parse(array[0]);

		m_Name = array[1];

		m_NameIcon = array[2];

		m_ItemIcon = array[3];

		m_FakeObjId = int.Parse(array[4]);

		m_RankFakeObjID = int.Parse(array[5]);

		m_CharSoulId = int.Parse(array[6]);

		m_Quality = int.Parse(array[7]);

		m_Generation = int.Parse(array[8]);

		m_ItemId = int.Parse(array[9]);

		m_ItemNum = int.Parse(array[10]);

		m_MaxLevel = int.Parse(array[11]);

		m_InheritMoney = int.Parse(array[12]);

		m_ReleaseExp = int.Parse(array[13]);

		m_PassiveSkilId = int.Parse(array[14]);

		m_FixedTalent = int.Parse(array[15]);

		// Columns 16 to 23 fill RandomTalentList in order, so RandomTalentList[3] is column 19,
		// and one fresh load leaves eight entries.
		m_RandomTalentList.Add(int.Parse(array[16]));

		m_RandomTalentList.Add(int.Parse(array[17]));

		m_RandomTalentList.Add(int.Parse(array[18]));

		m_RandomTalentList.Add(int.Parse(array[19]));

		m_RandomTalentList.Add(int.Parse(array[20]));

		m_RandomTalentList.Add(int.Parse(array[21]));

		m_RandomTalentList.Add(int.Parse(array[22]));

		m_RandomTalentList.Add(int.Parse(array[23]));

		// Columns 24 to 27 give the four QualificationsList entries, followed by the separate
		// MaxQualifications value in column 28.
		m_QualificationsList.Add(int.Parse(array[24]));

		m_QualificationsList.Add(int.Parse(array[25]));

		m_QualificationsList.Add(int.Parse(array[26]));

		m_QualificationsList.Add(int.Parse(array[27]));

		m_MaxQualifications = int.Parse(array[28]);

		m_GetPathBaseId = int.Parse(array[29]);

		m_EvolutionMap = int.Parse(array[30]);

		m_GetPathStrId = int.Parse(array[31]);

		mIsInit = true;
	}

    public int GetId()
    {
        return ID;
    }

    /// <summary>
    /// Init starts at column 1 because ID was already parsed by the deferred Load. On an instance
    /// that was never loaded, the first getter reaches Init with an empty dataRow, Split returns
    /// one empty cell, and array[1] throws.
    /// </summary>
    private void Init()
    {
        string[] array = dataRow.Split('\t');
		m_Name = array[1];

		m_NameIcon = array[2];

		m_ItemIcon = array[3];

		m_FakeObjId = int.Parse(array[4]);

		m_RankFakeObjID = int.Parse(array[5]);

		m_CharSoulId = int.Parse(array[6]);

		m_Quality = int.Parse(array[7]);

		m_Generation = int.Parse(array[8]);

		m_ItemId = int.Parse(array[9]);

		m_ItemNum = int.Parse(array[10]);

		m_MaxLevel = int.Parse(array[11]);

		m_InheritMoney = int.Parse(array[12]);

		m_ReleaseExp = int.Parse(array[13]);

		m_PassiveSkilId = int.Parse(array[14]);

		m_FixedTalent = int.Parse(array[15]);

		m_RandomTalentList.Add(int.Parse(array[16]));

		m_RandomTalentList.Add(int.Parse(array[17]));

		m_RandomTalentList.Add(int.Parse(array[18]));

		m_RandomTalentList.Add(int.Parse(array[19]));

		m_RandomTalentList.Add(int.Parse(array[20]));

		m_RandomTalentList.Add(int.Parse(array[21]));

		m_RandomTalentList.Add(int.Parse(array[22]));

		m_RandomTalentList.Add(int.Parse(array[23]));

		m_QualificationsList.Add(int.Parse(array[24]));

		m_QualificationsList.Add(int.Parse(array[25]));

		m_QualificationsList.Add(int.Parse(array[26]));

		m_QualificationsList.Add(int.Parse(array[27]));

		m_MaxQualifications = int.Parse(array[28]);

		m_GetPathBaseId = int.Parse(array[29]);

		m_EvolutionMap = int.Parse(array[30]);

		m_GetPathStrId = int.Parse(array[31]);

        mIsInit = true;
        dataRow = string.Empty;
    }
}
}
