/*
 * Holds one row of a ten-column tab-separated table keyed by ID, parsed in full by Load or, under
 * DataProvider.IsDelayLoad, deferred until the first getter other than ID calls Init. Nine columns
 * are integers; column 6 is kept as text.
 */
using System;

namespace Garrevex
{
	/// <summary>
	/// Columns: 0 ID, 1 Score, 2 Parm, 3 MDID, 4 DicId, 5 ShowItemId, 6 Name, 7 ActivityId, 8
	/// FuntionOpenID, 9 UIID.
	/// </summary>
	public class Tab_EternalTreasure : IDataUnit
	{
		private int m_ID;

		private int m_Score;

		private int m_Parm;

		private int m_MDID;

		private int m_DicId;

		private int m_ShowItemId;

		/// <summary>
		/// Stays null until a full parse; after it, holds column 6 exactly as written, with no
		/// trimming, and an empty cell gives an empty string.
		/// </summary>
		private string m_Name;

		private int m_ActivityId;

		private int m_FuntionOpenID;

		private int m_UIID;

		private bool mIsInit;

		public int ID
		{
			get
			{
				return this.m_ID;
			}

			set
			{
				this.m_ID = value;
			}
		}

		public int Score
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_Score;
			}

			set
			{
				this.m_Score = value;
			}
		}

		public int Parm
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_Parm;
			}

			set
			{
				this.m_Parm = value;
			}
		}

		public int MDID
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_MDID;
			}

			set
			{
				this.m_MDID = value;
			}
		}

		public int DicId
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_DicId;
			}

			set
			{
				this.m_DicId = value;
			}
		}

		public int ShowItemId
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_ShowItemId;
			}

			set
			{
				this.m_ShowItemId = value;
			}
		}

		public string Name
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_Name;
			}

			set
			{
				this.m_Name = value;
			}
		}

		public int ActivityId
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_ActivityId;
			}

			set
			{
				this.m_ActivityId = value;
			}
		}

		public int FuntionOpenID
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_FuntionOpenID;
			}

			set
			{
				this.m_FuntionOpenID = value;
			}
		}

		public int UIID
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_UIID;
			}

			set
			{
				this.m_UIID = value;
			}
		}

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// ID is the text before the first tab, so "42\t..." yields 42 while the rest stays
				// unparsed.
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] array = dataRow.Split('\t');
			this.m_ID = int.Parse(array[0]);
			this.m_Score = int.Parse(array[1]);
			this.m_Parm = int.Parse(array[2]);
			this.m_MDID = int.Parse(array[3]);
			this.m_DicId = int.Parse(array[4]);
			this.m_ShowItemId = int.Parse(array[5]);
			// Name is copied verbatim, so unlike the other columns it cannot fail to parse.
			this.m_Name = array[6];
			this.m_ActivityId = int.Parse(array[7]);
			this.m_FuntionOpenID = int.Parse(array[8]);
			this.m_UIID = int.Parse(array[9]);
			this.mIsInit = true;
		}

		public int GetId()
		{
			return this.ID;
		}

		/// <summary>
		/// A getter reached before any Load finds dataRow empty, so the split has one element and
		/// array[1] throws IndexOutOfRangeException.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split('\t');
			this.m_Score = int.Parse(array[1]);
			this.m_Parm = int.Parse(array[2]);
			this.m_MDID = int.Parse(array[3]);
			this.m_DicId = int.Parse(array[4]);
			this.m_ShowItemId = int.Parse(array[5]);
			this.m_Name = array[6];
			this.m_ActivityId = int.Parse(array[7]);
			this.m_FuntionOpenID = int.Parse(array[8]);
			this.m_UIID = int.Parse(array[9]);
			this.mIsInit = true;
			// Cleared once parsed; mIsInit keeps Init from reading it again.
			this.dataRow = string.Empty;
		}
	}
}
