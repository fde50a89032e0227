/*
 * Holds one seven-column tab-separated row: an integer id, five flags and a delay time parsed as
 * an invariant-culture float. Load parses the row immediately, or under DataProvider.IsDelayLoad
 * keeps the raw text and parses only the id; the first read of any flag or Delay then runs Init on
 * the stored row.
 */
using System;
using System.Globalization;

namespace Garrevex
{
    public class Tab_StoryAnimation:IDataUnit
    {


		private int m_Id;
		public int Id
		{
			get
			{ return m_Id; } 
			set { m_Id = value;}
		}

		private bool m_IsCanSkip;
		public bool IsCanSkip
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_IsCanSkip;
			} 
			set { m_IsCanSkip = value;}
		}

		private float m_Delay;
		public float Delay
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_Delay;
			} 
			set { m_Delay = value;}
		}

		private bool m_IsReplay;
		public bool IsReplay
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_IsReplay;
			} 
			set { m_IsReplay = value;}
		}

		private bool m_IsOccupationDiff;
		public bool IsOccupationDiff
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_IsOccupationDiff;
			} 
			set { m_IsOccupationDiff = value;}
		}

		private bool m_IsEndBlood;
		public bool IsEndBlood
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_IsEndBlood;
			} 
			set { m_IsEndBlood = value;}
		}

		private bool m_Skip;
		public bool Skip
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
			
				return m_Skip;
			} 
			set { m_Skip = value;}
		}

		private string dataRow = string.Empty;
		private bool mIsInit;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				var id = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_Id = int.Parse(id);
				return;
			}

            #region read From Row

            var splits = dataRow.Split('\t');
			m_Id = int.Parse(splits[0]);
			// Flags are read by uppercasing the column and comparing with TRUE, so any casing of
			// true counts and every other value, including 1 or blank, is false.
			m_IsCanSkip = (splits[1].ToUpper().Equals("TRUE"));
			// Delay sits at index 2 between two flag columns, so inserting a column in the table
			// shifts every later index in both Load and Init.
			m_Delay = float.Parse(splits[2], CultureInfo.InvariantCulture);
			m_IsReplay = (splits[3].ToUpper().Equals("TRUE"));
			m_IsOccupationDiff = (splits[4].ToUpper().Equals("TRUE"));
			m_IsEndBlood = (splits[5].ToUpper().Equals("TRUE"));
			m_Skip = (splits[6].ToUpper().Equals("TRUE"));
			mIsInit = true;
			#endregion
        }

		public int GetId()
        {
			return Id;
        }

		/// <summary>
		/// Same mapping as the eager branch without the id; it relies on Load having stored the
		/// row, since an empty row has no splits[1].
		/// </summary>
		private void Init()
		{
			var splits = dataRow.Split('\t');
			m_IsCanSkip = (splits[1].ToUpper().Equals("TRUE"));
			m_Delay = float.Parse(splits[2], CultureInfo.InvariantCulture);
			m_IsReplay = (splits[3].ToUpper().Equals("TRUE"));
			m_IsOccupationDiff = (splits[4].ToUpper().Equals("TRUE"));
			m_IsEndBlood = (splits[5].ToUpper().Equals("TRUE"));
			m_Skip = (splits[6].ToUpper().Equals("TRUE"));
			mIsInit = true;
			dataRow = string.Empty;
		}
    }

    public class Tab_StoryAnimationProvider : DataInstance<Tab_StoryAnimation>
    {

    }
}
