/*
 * Holds one six-column tab-separated row: an integer ID, a text string, then scene id, weight and
 * level minimum and maximum as integers. Load parses all of it immediately, or under
 * DataProvider.IsDelayLoad keeps the row and parses only the ID, and the first read of another
 * property calls Init to parse columns 1 to 5.
 */
using System;

namespace Garrevex
{
    public class Tab_StarSoulPaoPao:IDataUnit
    {


		private int m_ID;
		public int ID
		{
			get
			{ return m_ID; } 
			set { m_ID = value;}
		}

		private string m_Text;
		public string Text
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_Text;
			} 
			set { m_Text = value;}
		}

		private int m_SceneID;
		public int SceneID
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_SceneID;
			} 
			set { m_SceneID = value;}
		}

		private int m_Weight;
		public int Weight
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_Weight;
			} 
			set { m_Weight = value;}
		}

		private int m_LvlMin;
		public int LvlMin
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_LvlMin;
			} 
			set { m_LvlMin = value;}
		}

		private int m_LvlMax;
		public int LvlMax
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_LvlMax;
			} 
			set { m_LvlMax = value;}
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
			// Text is copied as-is, so it cannot contain a tab; anything after another tab lands
			// in the following columns.
			m_Text = splits[1];
			m_SceneID = int.Parse(splits[2]);
			m_Weight = int.Parse(splits[3]);
			m_LvlMin = int.Parse(splits[4]);
			m_LvlMax = int.Parse(splits[5]);
			mIsInit = true;
			#endregion
        }

		public int GetId()
        {
			return ID;
        }

		private void Init()
		{
			var splits = dataRow.Split('\t');
			m_Text = splits[1];
			m_SceneID = int.Parse(splits[2]);
			m_Weight = int.Parse(splits[3]);
			m_LvlMin = int.Parse(splits[4]);
			m_LvlMax = int.Parse(splits[5]);
			mIsInit = true;
			// Clearing the row after parsing does not affect later reads because mIsInit, set just
			// before, stops any getter from calling Init again.
			dataRow = string.Empty;
		}
    }

    public class Tab_StarSoulPaoPaoProvider : DataInstance<Tab_StarSoulPaoPao>
    {

    }
}
