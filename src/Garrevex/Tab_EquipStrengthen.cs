/*
 * Holds one row of an equipment-strengthening table parsed from tab-separated text, either all at
 * once in Load or lazily on first read. Under DataProvider.IsDelayLoad, Load keeps the raw row and
 * parses only the leading Id. Every other getter checks mIsInit and, on its first call, runs Init
 * to parse the rest and drop the stored text. Both paths read the same column positions, so a
 * change to the layout must be made in Load and Init alike.
 */
using System;
using System.Collections.Generic;

namespace Garrevex
{
	/// <summary>
	/// Expects at least 52 columns: 0 Id, 1 LevelNow, 2 to 5 material id and count pairs, 6 to 8
	/// and 9 to 11 two groups of three probabilities, 12 to 19 single integers, and 20 to 51 the
	/// attribute values.
	/// </summary>
	public class Tab_EquipStrengthen : IDataUnit
	{
		private int m_Id;

		private int m_LevelNow;

		private int m_Exp;

		private int m_SpExp;

		private int m_MaxExp;

		private int m_MaxHP;

		private int m_PAttack;

		private int m_MAttack;

		private int m_PDefense;

		private int m_MDefense;

		/// <summary>
		/// True once every column has been parsed, set by eager Load or by Init and never reset, so
		/// a completed Init is not repeated; if Init throws partway, the flag stays false and any
		/// list entries already appended remain.
		/// </summary>
		private bool mIsInit;

		/// <summary>
		/// Id skips the mIsInit check because both Load paths parse column 0 straight away.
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

		public int LevelNow
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_LevelNow;
			}

			// Assigning here does not set mIsInit, so under delayed loading a value set before any
			// getter runs is replaced when the first getter calls Init.
			set
			{
				this.m_LevelNow = value;
			}
		}

		/// <summary>
		/// Entries come from columns 2 and 4; index i here pairs with index i of MaterialNumList,
		/// whose entries come from columns 3 and 5.
		/// </summary>
		public List<int> MaterialList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_MaterialList;
			}

			set
			{
				this.m_MaterialList = value;
			}
		}

		public List<int> MaterialNumList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_MaterialNumList;
			}

			set
			{
				this.m_MaterialNumList = value;
			}
		}

		/// <summary>
		/// Three entries from columns 6, 7 and 8, in that order; SpProbabilityList takes the next
		/// three, columns 9 to 11.
		/// </summary>
		public List<int> ProbabilityList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_ProbabilityList;
			}

			set
			{
				this.m_ProbabilityList = value;
			}
		}

		public List<int> SpProbabilityList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_SpProbabilityList;
			}

			set
			{
				this.m_SpProbabilityList = value;
			}
		}

		/// <summary>
		/// The list fields start empty and are filled only by appending, so one successful parse
		/// leaves counts of 2, 2, 3 and 3 in the four lists.
		/// </summary>
		private List<int> m_MaterialList = new List<int>();

		private List<int> m_MaterialNumList = new List<int>();

		private List<int> m_ProbabilityList = new List<int>();

		private List<int> m_SpProbabilityList = new List<int>();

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

			set
			{
				this.m_Exp = value;
			}
		}

		public int SpExp
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_SpExp;
			}

			set
			{
				this.m_SpExp = value;
			}
		}

		public int MaxExp
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_MaxExp;
			}

			set
			{
				this.m_MaxExp = value;
			}
		}

		public int MaxHP
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_MaxHP;
			}

			set
			{
				this.m_MaxHP = value;
			}
		}

		public int PAttack
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_PAttack;
			}

			set
			{
				this.m_PAttack = value;
			}
		}

		public int MAttack
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_MAttack;
			}

			set
			{
				this.m_MAttack = value;
			}
		}

		public int PDefense
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_PDefense;
			}

			set
			{
				this.m_PDefense = value;
			}
		}

		public int MDefense
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_MDefense;
			}

			set
			{
				this.m_MDefense = value;
			}
		}

		/// <summary>
		/// 32 entries from columns 20 through 51; position k in the list is column 20 + k, so entry
		/// 5 comes from column 25.
		/// </summary>
		public List<int> AttrValueList
		{
			get
			{
				if (!this.mIsInit)
				{
					this.Init();
				}
				return this.m_AttrValueList;
			}

			set
			{
				this.m_AttrValueList = value;
			}
		}

		private List<int> m_AttrValueList = new List<int>();

		/// <summary>
		/// Raw row kept only between a delayed Load and Init, and emptied afterwards, so it holds
		/// text only while the row is unparsed.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// int.Parse throws FormatException on a non-numeric or empty column and OverflowException
		/// beyond the Int32 range; a row with too few columns makes indexing throw
		/// IndexOutOfRangeException.
		/// </summary>
		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Takes the text before the first tab: for "1203\t5\t..." the Id is 1203. A row
				// with no tab makes IndexOf return -1 and Substring throw
				// ArgumentOutOfRangeException.
				this.m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Splitting on a single char keeps empty entries, so positions match the table layout
			// even when a cell is blank.
			string[] array = dataRow.Split('\t');
			this.m_Id = int.Parse(array[0]);
			this.m_LevelNow = int.Parse(array[1]);
			// Material id and count columns alternate, so the two lists are filled in step to keep
			// each id at the same index as its count.
			this.m_MaterialList.Add(int.Parse(array[2]));
			this.m_MaterialNumList.Add(int.Parse(array[3]));
			this.m_MaterialList.Add(int.Parse(array[4]));
			this.m_MaterialNumList.Add(int.Parse(array[5]));
			this.m_ProbabilityList.Add(int.Parse(array[6]));
			this.m_ProbabilityList.Add(int.Parse(array[7]));
			this.m_ProbabilityList.Add(int.Parse(array[8]));
			this.m_SpProbabilityList.Add(int.Parse(array[9]));
			this.m_SpProbabilityList.Add(int.Parse(array[10]));
			this.m_SpProbabilityList.Add(int.Parse(array[11]));
			this.m_Exp = int.Parse(array[12]);
			this.m_SpExp = int.Parse(array[13]);
			this.m_MaxExp = int.Parse(array[14]);
			this.m_MaxHP = int.Parse(array[15]);
			this.m_PAttack = int.Parse(array[16]);
			this.m_MAttack = int.Parse(array[17]);
			this.m_PDefense = int.Parse(array[18]);
			this.m_MDefense = int.Parse(array[19]);
			this.m_AttrValueList.Add(int.Parse(array[20]));
			this.m_AttrValueList.Add(int.Parse(array[21]));
			this.m_AttrValueList.Add(int.Parse(array[22]));
			this.m_AttrValueList.Add(int.Parse(array[23]));
			this.m_AttrValueList.Add(int.Parse(array[24]));
			this.m_AttrValueList.Add(int.Parse(array[25]));
			this.m_AttrValueList.Add(int.Parse(array[26]));
			this.m_AttrValueList.Add(int.Parse(array[27]));
			this.m_AttrValueList.Add(int.Parse(array[28]));
			this.m_AttrValueList.Add(int.Parse(array[29]));
			this.m_AttrValueList.Add(int.Parse(array[30]));
			this.m_AttrValueList.Add(int.Parse(array[31]));
			this.m_AttrValueList.Add(int.Parse(array[32]));
			this.m_AttrValueList.Add(int.Parse(array[33]));
			this.m_AttrValueList.Add(int.Parse(array[34]));
			this.m_AttrValueList.Add(int.Parse(array[35]));
			this.m_AttrValueList.Add(int.Parse(array[36]));
			this.m_AttrValueList.Add(int.Parse(array[37]));
			this.m_AttrValueList.Add(int.Parse(array[38]));
			this.m_AttrValueList.Add(int.Parse(array[39]));
			this.m_AttrValueList.Add(int.Parse(array[40]));
			this.m_AttrValueList.Add(int.Parse(array[41]));
			this.m_AttrValueList.Add(int.Parse(array[42]));
			this.m_AttrValueList.Add(int.Parse(array[43]));
			this.m_AttrValueList.Add(int.Parse(array[44]));
			this.m_AttrValueList.Add(int.Parse(array[45]));
			this.m_AttrValueList.Add(int.Parse(array[46]));
			this.m_AttrValueList.Add(int.Parse(array[47]));
			this.m_AttrValueList.Add(int.Parse(array[48]));
			this.m_AttrValueList.Add(int.Parse(array[49]));
			this.m_AttrValueList.Add(int.Parse(array[50]));
			this.m_AttrValueList.Add(int.Parse(array[51]));
			// Set last, after every parse succeeded; from then on getters never call Init on this
			// instance.
			this.mIsInit = true;
		}

		public int GetId()
		{
			return this.Id;
		}

		/// <summary>
		/// Deferred parse triggered by the first getter other than Id. It reads dataRow, which only
		/// a delayed Load fills, and repeats the eager column mapping.
		/// </summary>
		private void Init()
		{
			// A getter called before any Load finds dataRow empty; the split then has one element
			// and array[1] throws IndexOutOfRangeException.
			string[] array = this.dataRow.Split('\t');
			// Column 0 is skipped because Load already stored the Id.
			this.m_LevelNow = int.Parse(array[1]);
			this.m_MaterialList.Add(int.Parse(array[2]));
			this.m_MaterialNumList.Add(int.Parse(array[3]));
			this.m_MaterialList.Add(int.Parse(array[4]));
			this.m_MaterialNumList.Add(int.Parse(array[5]));
			this.m_ProbabilityList.Add(int.Parse(array[6]));
			this.m_ProbabilityList.Add(int.Parse(array[7]));
			this.m_ProbabilityList.Add(int.Parse(array[8]));
			this.m_SpProbabilityList.Add(int.Parse(array[9]));
			this.m_SpProbabilityList.Add(int.Parse(array[10]));
			this.m_SpProbabilityList.Add(int.Parse(array[11]));
			this.m_Exp = int.Parse(array[12]);
			this.m_SpExp = int.Parse(array[13]);
			this.m_MaxExp = int.Parse(array[14]);
			this.m_MaxHP = int.Parse(array[15]);
			this.m_PAttack = int.Parse(array[16]);
			this.m_MAttack = int.Parse(array[17]);
			this.m_PDefense = int.Parse(array[18]);
			this.m_MDefense = int.Parse(array[19]);
			this.m_AttrValueList.Add(int.Parse(array[20]));
			this.m_AttrValueList.Add(int.Parse(array[21]));
			this.m_AttrValueList.Add(int.Parse(array[22]));
			this.m_AttrValueList.Add(int.Parse(array[23]));
			this.m_AttrValueList.Add(int.Parse(array[24]));
			this.m_AttrValueList.Add(int.Parse(array[25]));
			this.m_AttrValueList.Add(int.Parse(array[26]));
			this.m_AttrValueList.Add(int.Parse(array[27]));
			this.m_AttrValueList.Add(int.Parse(array[28]));
			this.m_AttrValueList.Add(int.Parse(array[29]));
			this.m_AttrValueList.Add(int.Parse(array[30]));
			this.m_AttrValueList.Add(int.Parse(array[31]));
			this.m_AttrValueList.Add(int.Parse(array[32]));
			this.m_AttrValueList.Add(int.Parse(array[33]));
			this.m_AttrValueList.Add(int.Parse(array[34]));
			this.m_AttrValueList.Add(int.Parse(array[35]));
			this.m_AttrValueList.Add(int.Parse(array[36]));
			this.m_AttrValueList.Add(int.Parse(array[37]));
			this.m_AttrValueList.Add(int.Parse(array[38]));
			this.m_AttrValueList.Add(int.Parse(array[39]));
			this.m_AttrValueList.Add(int.Parse(array[40]));
			this.m_AttrValueList.Add(int.Parse(array[41]));
			this.m_AttrValueList.Add(int.Parse(array[42]));
			this.m_AttrValueList.Add(int.Parse(array[43]));
			this.m_AttrValueList.Add(int.Parse(array[44]));
			this.m_AttrValueList.Add(int.Parse(array[45]));
			this.m_AttrValueList.Add(int.Parse(array[46]));
			this.m_AttrValueList.Add(int.Parse(array[47]));
			this.m_AttrValueList.Add(int.Parse(array[48]));
			this.m_AttrValueList.Add(int.Parse(array[49]));
			this.m_AttrValueList.Add(int.Parse(array[50]));
			this.m_AttrValueList.Add(int.Parse(array[51]));
			this.mIsInit = true;
			// With mIsInit now true no getter reaches Init again, so the stored text is no longer
			// needed.
			this.dataRow = string.Empty;
		}
	}
}
