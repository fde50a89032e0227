/*
 * Holds one thirteen-column tab-separated row: id, effect id, one passive skill id, six skill
 * strings, a character model id and an X/Y/Z position as invariant-culture floats. Load parses
 * every column up front, or under DataProvider.IsDelayLoad keeps the raw row and parses only the
 * id, leaving Init to fill the rest on the first read of any other property. ID never triggers
 * Init because Load always sets it.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Garrevex
{
    public class Tab_SkillDemonstration:IDataUnit
    {


		private int m_ID;
		public int ID
		{
			get
			{ return m_ID; } 
			set { m_ID = value;}
		}

		private int m_EffectId;
		public int EffectId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_EffectId;
			} 
			set { m_EffectId = value;}
		}

		/// <summary>
		/// Filled from column 2 alone, so after one load it holds exactly one element; Load and
		/// Init append rather than replace, so a second eager Load adds another.
		/// </summary>
		private List<int> m_PassiveSkillList = new List<int>();
		public List<int> PassiveSkillList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_PassiveSkillList;
			} 
			set { m_PassiveSkillList = value;}
		}

		/// <summary>
		/// Receives columns 3 through 8 in order as raw strings, so SkillList[0] is column 3 and
		/// SkillList[5] is column 8; empty columns stay as empty strings.
		/// </summary>
		private List< string> m_SkillList = new List< string>();
		public List< string> SkillList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_SkillList;
			} 
			set { m_SkillList = value;}
		}

		private int m_CharModelId;
		public int CharModelId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_CharModelId;
			} 
			set { m_CharModelId = value;}
		}

		private float m_PosX;
		public float PosX
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_PosX;
			} 
			set { m_PosX = value;}
		}

		private float m_PosY;
		public float PosY
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_PosY;
			} 
			set { m_PosY = value;}
		}

		private float m_PosZ;
		public float PosZ
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_PosZ;
			} 
			set { m_PosZ = value;}
		}

		private string dataRow = string.Empty;
		private bool mIsInit;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				var id = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_ID = int.Parse(id);
				return;
			}

            #region read From Row

            var splits = dataRow.Split('\t');
			m_ID = int.Parse(splits[0]);
			m_EffectId = int.Parse(splits[1]);
			m_PassiveSkillList.Add(int.Parse(splits[2]));
			m_SkillList.Add(splits[3]);
			m_SkillList.Add(splits[4]);
			m_SkillList.Add(splits[5]);
			m_SkillList.Add(splits[6]);
			m_SkillList.Add(splits[7]);
			m_SkillList.Add(splits[8]);
			m_CharModelId = int.Parse(splits[9]);
			m_PosX = float.Parse(splits[10], CultureInfo.InvariantCulture);
			m_PosY = float.Parse(splits[11], CultureInfo.InvariantCulture);
			m_PosZ = float.Parse(splits[12], CultureInfo.InvariantCulture);
			mIsInit = true;
			#endregion
        }

		public int GetId()
        {
			return ID;
        }

		/// <summary>
		/// Repeats Load's column mapping minus the id; reading a lazy property on an instance that
		/// never went through Load splits an empty row into one element and throws at splits[1].
		/// </summary>
		private void Init()
		{
			var splits = dataRow.Split('\t');
			m_EffectId = int.Parse(splits[1]);
			m_PassiveSkillList.Add(int.Parse(splits[2]));
			m_SkillList.Add(splits[3]);
			m_SkillList.Add(splits[4]);
			m_SkillList.Add(splits[5]);
			m_SkillList.Add(splits[6]);
			m_SkillList.Add(splits[7]);
			m_SkillList.Add(splits[8]);
			m_CharModelId = int.Parse(splits[9]);
			m_PosX = float.Parse(splits[10], CultureInfo.InvariantCulture);
			m_PosY = float.Parse(splits[11], CultureInfo.InvariantCulture);
			m_PosZ = float.Parse(splits[12], CultureInfo.InvariantCulture);
			mIsInit = true;
			dataRow = string.Empty;
		}
    }

    public class Tab_SkillDemonstrationProvider : DataInstance<Tab_SkillDemonstration>
    {

    }
}
