/*
 * Holds one row of a 15-column tab-separated table: ID, Type, four texture and sprite names, a
 * skill id, six fake object ids, a combat value and a top sprite name. Every property getter
 * except ID triggers lazy parsing when the row was loaded in delay mode. Init and the eager branch
 * of Load parse the same columns the same way, so any column change must be made in both.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_ActivityDaZhiGouShow : IDataUnit
	{
		private string dataRow = string.Empty;
		private int m_ID;
		private int m_Type;
		private string m_Texture;
		private string m_DesSprite;
		private string m_RewardBG;
		private string m_CloseSpr;
		private int m_SkillID;
		/// <summary>
		/// Filled with exactly six ids, from columns 7 to 12 in order; both parse paths append to
		/// it, so the list must start empty.
		/// </summary>
		private List<int> m_FakeObjIDList = new List<int>();
		private int m_Combat;
		private string m_TopDesSprite;
        /// <summary>
        /// False until every column has been parsed; each getter except ID checks it.
        /// </summary>
        private bool mIsInit = false;

		public int ID
		{
			get { return this.m_ID; }
			set { this.m_ID = value; }
        }

		public int Type
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_Type; 
            }
			set { this.m_Type = value; }
        }

		public string Texture
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_Texture; 
            }
			set { this.m_Texture = value; }
        }

		public string DesSprite
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_DesSprite; 
            }
			set { this.m_DesSprite = value; }
        }

		public string RewardBG
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_RewardBG; 
            }
			set { this.m_RewardBG = value; }
        }

		public string CloseSpr
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_CloseSpr; 
            }
			set { this.m_CloseSpr = value; }
        }

		public int SkillID
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_SkillID; 
            }
			set { this.m_SkillID = value; }
        }

		public List<int> FakeObjIDList
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_FakeObjIDList; 
            }
			set { this.m_FakeObjIDList = value; }
        }

		public int Combat
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_Combat; 
            }
			set { this.m_Combat = value; }
        }

		public string TopDesSprite
		{
			get 
			{
				if (!mIsInit)
				{
					Init();
				}
                return this.m_TopDesSprite; 
            }
			set { this.m_TopDesSprite = value; }
        }

		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad) 
			{
                this.dataRow = dataRow;
                // Only the field before the first tab is parsed now, so "501\t2\t..." gives ID 501
                // and lookups by id work without parsing the rest.
                m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				// The eager path needs at least 15 fields; fewer makes the indexing throw, and a
				// non-numeric value in an int column makes int.Parse throw.
				string[] strArray = dataRow.Split(new char[] { '\t' });

				m_ID = int.Parse(strArray[0]);
				m_Type = int.Parse(strArray[1]);
				m_Texture = strArray[2];
				m_DesSprite = strArray[3];
				m_RewardBG = strArray[4];
				m_CloseSpr = strArray[5];
				m_SkillID = int.Parse(strArray[6]);
				m_FakeObjIDList.Add(int.Parse(strArray[7]));
				m_FakeObjIDList.Add(int.Parse(strArray[8]));
				m_FakeObjIDList.Add(int.Parse(strArray[9]));
				m_FakeObjIDList.Add(int.Parse(strArray[10]));
				m_FakeObjIDList.Add(int.Parse(strArray[11]));
				m_FakeObjIDList.Add(int.Parse(strArray[12]));
				m_Combat = int.Parse(strArray[13]);
				m_TopDesSprite = strArray[14];
                mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.ID;
		}
        /// <summary>
        /// Repeats the eager parse for columns 1 to 14, sets mIsInit so it runs only once, and
        /// clears dataRow to release the stored text.
        /// </summary>
        private void Init()
        {
            string[] strArray = dataRow.Split(new char[] { '\t' });

            m_Type = int.Parse(strArray[1]);
            m_Texture = strArray[2];
            m_DesSprite = strArray[3];
            m_RewardBG = strArray[4];
            m_CloseSpr = strArray[5];
            m_SkillID = int.Parse(strArray[6]);
            m_FakeObjIDList.Add(int.Parse(strArray[7]));
            m_FakeObjIDList.Add(int.Parse(strArray[8]));
            m_FakeObjIDList.Add(int.Parse(strArray[9]));
            m_FakeObjIDList.Add(int.Parse(strArray[10]));
            m_FakeObjIDList.Add(int.Parse(strArray[11]));
            m_FakeObjIDList.Add(int.Parse(strArray[12]));
            m_Combat = int.Parse(strArray[13]);
            m_TopDesSprite = strArray[14];
            mIsInit = true;
            dataRow = string.Empty;
        }
	}
	
	public class Tab_ActivityDaZhiGouShowProvider : DataInstance<Tab_ActivityDaZhiGouShow>
	{
	}
}
