/*
 * Holds one tab-separated row of HuanJing base data across 17 columns: id, name, integer type,
 * quality and unlock fields, HuanJingEquip text, the HuanJingJiBan flag, two icon button strings,
 * an icon, a FakeObjId, and story title and info text. Load parses every column at once. When
 * DataProvider.IsDelayLoad is set, it keeps the raw row and reads only the id. In that case the
 * first getter other than Id calls Init, which parses columns 1 to 16, sets mIsInit and empties
 * dataRow.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	public class Tab_HuanJingBase : IDataUnit
	{
		/// <summary>
		/// Skips the Init check because both Load paths set m_Id.
		/// </summary>
		public int Id
		{
			get
			{
				return this.m_Id;
			}
			set
			{
				this.m_Id = value;
			}
		}

		/// <summary>
		/// This and every later getter parse the stored row on first access when Load was deferred.
		/// Anything set through a setter before then is overwritten.
		/// </summary>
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

		public int Type
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_Type;
			}
			set
			{
				this.m_Type = value;
			}
		}

		public int TypeMini
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_TypeMini;
			}
			set
			{
				this.m_TypeMini = value;
			}
		}

		public int Modle
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_Modle;
			}
			set
			{
				this.m_Modle = value;
			}
		}

		public int Quality
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_Quality;
			}
			set
			{
				this.m_Quality = value;
			}
		}

		public int UnlockType
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_UnlockType;
			}
			set
			{
				this.m_UnlockType = value;
			}
		}

		public int UnlockParam
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_UnlockParam;
			}
			set
			{
				this.m_UnlockParam = value;
			}
		}

		public int UnlockParamSec
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_UnlockParamSec;
			}
			set
			{
				this.m_UnlockParamSec = value;
			}
		}

		/// <summary>
		/// Kept as the raw cell text, with no parsing.
		/// </summary>
		public string HuanJingEquip
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_HuanJingEquip;
			}
			set
			{
				this.m_HuanJingEquip = value;
			}
		}

		/// <summary>
		/// From column 10; true only when the cell upper-cases to TRUE, so "True" counts but "1"
		/// does not.
		/// </summary>
		public bool HuanJingJiBan
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_HuanJingJiBan;
			}
			set
			{
				this.m_HuanJingJiBan = value;
			}
		}

		/// <summary>
		/// A freshly loaded instance holds two entries, columns 11 and 12, in that order; empty
		/// cells are kept as empty strings.
		/// </summary>
		public List<string> IconButtonList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_IconButtonList;
			}
			set
			{
				this.m_IconButtonList = value;
			}
		}

		public string Icon
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_Icon;
			}
			set
			{
				this.m_Icon = value;
			}
		}

		public int FakeObjId
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_FakeObjId;
			}
			set
			{
				this.m_FakeObjId = value;
			}
		}

		public string StoryTitle
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_StoryTitle;
			}
			set
			{
				this.m_StoryTitle = value;
			}
		}

		public string StoryInfo
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_StoryInfo;
			}
			set
			{
				this.m_StoryInfo = value;
			}
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Parses only the text before the first tab; with no tab, IndexOf gives -1 and
				// Substring throws.
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Needs at least 17 columns (0 to 16); extra ones are ignored, fewer throw on
			// indexing.
			string[] array = dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_Id = int.Parse(array[0]);
			this.m_Name = array[1];
			this.m_Type = int.Parse(array[2]);
			this.m_TypeMini = int.Parse(array[3]);
			this.m_Modle = int.Parse(array[4]);
			this.m_Quality = int.Parse(array[5]);
			this.m_UnlockType = int.Parse(array[6]);
			this.m_UnlockParam = int.Parse(array[7]);
			this.m_UnlockParamSec = int.Parse(array[8]);
			this.m_HuanJingEquip = array[9];
			this.m_HuanJingJiBan = array[10].ToUpper().Equals("TRUE");
			// Appends rather than replacing, so a repeated eager Load on one instance would grow
			// the list to four entries.
			this.m_IconButtonList.Add(array[11]);
			this.m_IconButtonList.Add(array[12]);
			this.m_Icon = array[13];
			this.m_FakeObjId = int.Parse(array[14]);
			this.m_StoryTitle = array[15];
			this.m_StoryInfo = array[16];
			// Set last, after every integer column has parsed.
			this.mIsInit = true;
		}

		/// <summary>
		/// Returns m_Id without calling Init, so a deferred row stays unparsed.
		/// </summary>
		public int GetId()
		{
			return this.m_Id;
		}

		/// <summary>
		/// Parses columns 1 to 16 exactly as Load does; the two layouts must stay identical.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_Name = array[1];
			this.m_Type = int.Parse(array[2]);
			this.m_TypeMini = int.Parse(array[3]);
			this.m_Modle = int.Parse(array[4]);
			this.m_Quality = int.Parse(array[5]);
			this.m_UnlockType = int.Parse(array[6]);
			this.m_UnlockParam = int.Parse(array[7]);
			this.m_UnlockParamSec = int.Parse(array[8]);
			this.m_HuanJingEquip = array[9];
			this.m_HuanJingJiBan = array[10].ToUpper().Equals("TRUE");
			this.m_IconButtonList.Add(array[11]);
			this.m_IconButtonList.Add(array[12]);
			this.m_Icon = array[13];
			this.m_FakeObjId = int.Parse(array[14]);
			this.m_StoryTitle = array[15];
			this.m_StoryInfo = array[16];
			this.mIsInit = true;
			// Releases the raw text; mIsInit prevents Init from splitting it again.
			this.dataRow = string.Empty;
		}

		private int m_Id;

		private string m_Name;

		private int m_Type;

		private int m_TypeMini;

		private int m_Modle;

		private int m_Quality;

		private int m_UnlockType;

		private int m_UnlockParam;

		private int m_UnlockParamSec;

		private string m_HuanJingEquip;

		private bool m_HuanJingJiBan;

		private List<string> m_IconButtonList = new List<string>();

		private string m_Icon;

		private int m_FakeObjId;

		private string m_StoryTitle;

		private string m_StoryInfo;

		/// <summary>
		/// False before Load and, in deferred mode, until the first getter other than Id runs Init.
		/// </summary>
		private bool mIsInit;

		/// <summary>
		/// Non-empty only between a deferred Load and Init.
		/// </summary>
		private string dataRow = string.Empty;
	}
}
