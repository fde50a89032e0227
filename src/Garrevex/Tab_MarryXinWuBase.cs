/*
 * Holds one 23-column table row: an ID, a Name string, five integer scalars, and two groups of
 * four ID/value pairs kept as parallel lists. Load parses everything at once, or under
 * DataProvider.IsDelayLoad keeps the raw row and parses only the leading ID. In the delayed case
 * the first read of any non-ID property runs Init, which fills every field and list and then
 * clears the stored row. mIsInit is the single flag the getters check, so one parse serves every
 * property.
 */
namespace Garrevex
{
	public class Tab_MarryXinWuBase : IDataUnit
	{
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
			set { this.m_Name = value; }
		}

		public int Level
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_Level;
			}
			set { this.m_Level = value; }
		}

		public int Step
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_Step;
			}
			set { this.m_Step = value; }
		}

		public int Exp
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_Exp;
			}
			set { this.m_Exp = value; }
		}

		public int PayItemID
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_PayItemID;
			}
			set { this.m_PayItemID = value; }
		}

		public int QuickItemCount
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_QuickItemCount;
			}
			set { this.m_QuickItemCount = value; }
		}

		/// <summary>
		/// Index i of this list pairs with index i of AttrValueList. Both are filled four entries
		/// each from interleaved columns 7 to 14.
		/// </summary>
		public System.Collections.Generic.List<int> AttrIDList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_AttrIDList;
			}
			set { this.m_AttrIDList = value; }
		}

		public System.Collections.Generic.List<int> AttrValueList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_AttrValueList;
			}
			set { this.m_AttrValueList = value; }
		}

		/// <summary>
		/// Index i pairs with index i of SpectAttrValueList. The spelling differs between the two
		/// names, but both come from interleaved columns 15 to 22.
		/// </summary>
		public System.Collections.Generic.List<int> SpecAttrIDList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_SpecAttrIDList;
			}
			set { this.m_SpecAttrIDList = value; }
		}

		public System.Collections.Generic.List<int> SpectAttrValueList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}

				return this.m_SpectAttrValueList;
			}
			set { this.m_SpectAttrValueList = value; }
		}

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The ID is the text before the first tab; a row with no tab makes Substring
				// throw.
				this.m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				// Needs at least 23 columns, or indexing past the end throws
				// IndexOutOfRangeException.
				string[] array = dataRow.Split(new char[]
				{
					'\t'
				});
				this.m_ID = int.Parse(array[0]);
				this.m_Name = array[1];
				this.m_Level = int.Parse(array[2]);
				this.m_Step = int.Parse(array[3]);
				this.m_Exp = int.Parse(array[4]);
				this.m_PayItemID = int.Parse(array[5]);
				this.m_QuickItemCount = int.Parse(array[6]);
				// Columns 7 to 14 alternate attribute ID then value. For example, AttrIDList[2]
				// comes from column 11, and its value AttrValueList[2] comes from column 12.
				this.m_AttrIDList.Add(int.Parse(array[7]));
				this.m_AttrValueList.Add(int.Parse(array[8]));
				this.m_AttrIDList.Add(int.Parse(array[9]));
				this.m_AttrValueList.Add(int.Parse(array[10]));
				this.m_AttrIDList.Add(int.Parse(array[11]));
				this.m_AttrValueList.Add(int.Parse(array[12]));
				this.m_AttrIDList.Add(int.Parse(array[13]));
				this.m_AttrValueList.Add(int.Parse(array[14]));
				// Columns 15 to 22 use the same alternating layout for the second group.
				// SpecAttrIDList[0] comes from column 15, and SpectAttrValueList[0] comes from
				// column 16.
				this.m_SpecAttrIDList.Add(int.Parse(array[15]));
				this.m_SpectAttrValueList.Add(int.Parse(array[16]));
				this.m_SpecAttrIDList.Add(int.Parse(array[17]));
				this.m_SpectAttrValueList.Add(int.Parse(array[18]));
				this.m_SpecAttrIDList.Add(int.Parse(array[19]));
				this.m_SpectAttrValueList.Add(int.Parse(array[20]));
				this.m_SpecAttrIDList.Add(int.Parse(array[21]));
				this.m_SpectAttrValueList.Add(int.Parse(array[22]));
				this.mIsInit = true;
			}
		}

		public int GetId()
		{
			return this.ID;
		}

		/// <summary>
		/// Parses columns 1 to 22 in the same order as the eager branch, so both load modes give
		/// the same lists in the same order. Column 0 is skipped because Load already set m_ID.
		/// </summary>
		private void Init()
		{
			string[] array = this.dataRow.Split(new char[]
			{
				'\t'
			});
			this.m_Name = array[1];
			this.m_Level = int.Parse(array[2]);
			this.m_Step = int.Parse(array[3]);
			this.m_Exp = int.Parse(array[4]);
			this.m_PayItemID = int.Parse(array[5]);
			this.m_QuickItemCount = int.Parse(array[6]);
			this.m_AttrIDList.Add(int.Parse(array[7]));
			this.m_AttrValueList.Add(int.Parse(array[8]));
			this.m_AttrIDList.Add(int.Parse(array[9]));
			this.m_AttrValueList.Add(int.Parse(array[10]));
			this.m_AttrIDList.Add(int.Parse(array[11]));
			this.m_AttrValueList.Add(int.Parse(array[12]));
			this.m_AttrIDList.Add(int.Parse(array[13]));
			this.m_AttrValueList.Add(int.Parse(array[14]));
			this.m_SpecAttrIDList.Add(int.Parse(array[15]));
			this.m_SpectAttrValueList.Add(int.Parse(array[16]));
			this.m_SpecAttrIDList.Add(int.Parse(array[17]));
			this.m_SpectAttrValueList.Add(int.Parse(array[18]));
			this.m_SpecAttrIDList.Add(int.Parse(array[19]));
			this.m_SpectAttrValueList.Add(int.Parse(array[20]));
			this.m_SpecAttrIDList.Add(int.Parse(array[21]));
			this.m_SpectAttrValueList.Add(int.Parse(array[22]));
			this.mIsInit = true;
			// The stored row is no longer needed once every column has been copied into fields.
			this.dataRow = string.Empty;
		}

		private System.Collections.Generic.List<int> m_AttrIDList = new System.Collections.Generic.List<int>();
		private System.Collections.Generic.List<int> m_AttrValueList = new System.Collections.Generic.List<int>();
		private System.Collections.Generic.List<int> m_SpecAttrIDList = new System.Collections.Generic.List<int>();
		private System.Collections.Generic.List<int> m_SpectAttrValueList = new System.Collections.Generic.List<int>();
		private string dataRow = string.Empty;
		private int m_ID;
		private string m_Name;
		private int m_Level;
		private int m_Step;
		private int m_Exp;
		private int m_PayItemID;
		private int m_QuickItemCount;
		/// <summary>
		/// Stays false until the non-ID columns are parsed; every lazy getter checks it.
		/// </summary>
		bool mIsInit;
	}
}
