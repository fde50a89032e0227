/*
 * Three classes turn tab-separated text rows into typed fields, and each has an empty provider
 * subclass of DataInstance. Load either parses the whole row at once or, when
 * DataProvider.IsDelayLoad is set, keeps the raw row and parses only the ID from its first column.
 * In that delayed case, the first read of any property except ID calls Init, which parses the rest
 * of the row and then drops the stored text. Columns are read by fixed position, and paired lists
 * keep an id and its count at the same index.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
namespace Garrevex
{
	/// <summary>
	/// Reads one 50-column row: column 0 is the ID, columns 1 to 7 are single integers, and columns
	/// 8 to 49 form 21 id/count pairs that fill ItemIdList and ItemNumList.
	/// </summary>
	public class Tab_SYHNiuDanJi : IDataUnit
	{
		/// <summary>
		/// Starts false and becomes true once Load's eager path or Init has filled every field;
		/// each getter except ID checks it before returning.
		/// </summary>
		private bool mIsInit;

		private int m_ID;
		/// <summary>
		/// Needs no Init check, because both paths of Load always assign m_ID before returning.
		/// </summary>
		public int ID
		{
			get{return m_ID;}
			set{m_ID=value;}
		}

		private int m_HighDropBoxId;
		/// <summary>
		/// In delayed mode, the first read of this or any other guarded getter parses the whole
		/// row, not just this column. Setters do not change mIsInit, so a value set before that
		/// first read is replaced when Init runs.
		/// </summary>
		public int HighDropBoxId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_HighDropBoxId;
			}
			set{m_HighDropBoxId=value;}
		}

		private int m_LowDropBoxId;
		public int LowDropBoxId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_LowDropBoxId;
			}
			set{m_LowDropBoxId=value;}
		}

		private int m_ThreeDropBox;
		public int ThreeDropBox
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_ThreeDropBox;
			}
			set{m_ThreeDropBox=value;}
		}

		/// <summary>
		/// Kept in step with m_ItemNumList: entry i comes from column 8+2i and its count from
		/// column 9+2i, so for i = 2 the id is column 12 and the count is column 13.
		/// </summary>
		private List<int>m_ItemIdList = new List<int>();
		public List<int> ItemIdList
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_ItemIdList;
			}
			// Init appends to whatever list the field holds at that moment, so a list assigned
			// here before the first read gets the parsed entries added to it.
			set{m_ItemIdList=value;}
		}

		private List<int>m_ItemNumList = new List<int>();
		public List<int> ItemNumList
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_ItemNumList;
			}
			set{m_ItemNumList=value;}
		}

		private int m_MagicNum;
		public int MagicNum
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_MagicNum;
			}
			set{m_MagicNum=value;}
		}

		private int m_MaxTime;
		public int MaxTime
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_MaxTime;
			}
			set{m_MaxTime=value;}
		}

		private int m_Param;
		public int Param
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Param;
			}
			set{m_Param=value;}
		}

		private int m_Seq;
		public int Seq
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Seq;
			}
			set{m_Seq=value;}
		}

		/// <summary>
		/// Holds the raw row only between a delayed Load and the first Init; the eager path never
		/// stores it.
		/// </summary>
		private string dataRow=string.Empty;
		/// <summary>
		/// The delayed path parses only the text before the first tab. For example, "17\t..." gives
		/// ID 17. If the row has no tab, IndexOf returns -1 and Substring throws an
		/// ArgumentOutOfRangeException.
		/// </summary>
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID=int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}
			// The eager path needs at least 50 tab-separated tokens and ignores any more. A
			// shorter row throws IndexOutOfRangeException, and a non-integer column makes
			// int.Parse throw FormatException, which leaves the fields parsed so far already set.
			string[] token = dataRow.Split('\t');
			m_ID=int.Parse(token[0]);
			m_HighDropBoxId=int.Parse(token[1]);
			m_LowDropBoxId=int.Parse(token[2]);
			m_ThreeDropBox=int.Parse(token[3]);
			m_MagicNum=int.Parse(token[4]);
			m_MaxTime=int.Parse(token[5]);
			m_Param=int.Parse(token[6]);
			m_Seq=int.Parse(token[7]);
			// The pairs are added in column order, which keeps the two lists the same length (21
			// entries each) and aligned by index.
			m_ItemIdList.Add(int.Parse(token[8]));
			m_ItemNumList.Add(int.Parse(token[9]));

			m_ItemIdList.Add(int.Parse(token[10]));
			m_ItemNumList.Add(int.Parse(token[11]));

			m_ItemIdList.Add(int.Parse(token[12]));
			m_ItemNumList.Add(int.Parse(token[13]));

			m_ItemIdList.Add(int.Parse(token[14]));
			m_ItemNumList.Add(int.Parse(token[15]));

			m_ItemIdList.Add(int.Parse(token[16]));
			m_ItemNumList.Add(int.Parse(token[17]));

			m_ItemIdList.Add(int.Parse(token[18]));
			m_ItemNumList.Add(int.Parse(token[19]));

			m_ItemIdList.Add(int.Parse(token[20]));
			m_ItemNumList.Add(int.Parse(token[21]));

			m_ItemIdList.Add(int.Parse(token[22]));
			m_ItemNumList.Add(int.Parse(token[23]));

			m_ItemIdList.Add(int.Parse(token[24]));
			m_ItemNumList.Add(int.Parse(token[25]));

			m_ItemIdList.Add(int.Parse(token[26]));
			m_ItemNumList.Add(int.Parse(token[27]));

			m_ItemIdList.Add(int.Parse(token[28]));
			m_ItemNumList.Add(int.Parse(token[29]));

			m_ItemIdList.Add(int.Parse(token[30]));
			m_ItemNumList.Add(int.Parse(token[31]));

			m_ItemIdList.Add(int.Parse(token[32]));
			m_ItemNumList.Add(int.Parse(token[33]));

			m_ItemIdList.Add(int.Parse(token[34]));
			m_ItemNumList.Add(int.Parse(token[35]));

			m_ItemIdList.Add(int.Parse(token[36]));
			m_ItemNumList.Add(int.Parse(token[37]));

			m_ItemIdList.Add(int.Parse(token[38]));
			m_ItemNumList.Add(int.Parse(token[39]));

			m_ItemIdList.Add(int.Parse(token[40]));
			m_ItemNumList.Add(int.Parse(token[41]));

			m_ItemIdList.Add(int.Parse(token[42]));
			m_ItemNumList.Add(int.Parse(token[43]));

			m_ItemIdList.Add(int.Parse(token[44]));
			m_ItemNumList.Add(int.Parse(token[45]));

			m_ItemIdList.Add(int.Parse(token[46]));
			m_ItemNumList.Add(int.Parse(token[47]));

			m_ItemIdList.Add(int.Parse(token[48]));
			m_ItemNumList.Add(int.Parse(token[49]));

			// This must be set, or a later getter would call Init, which reads the empty dataRow
			// and would otherwise append a second set of entries to both lists.
			mIsInit = true;
		}
		/// <summary>
		/// Goes through the ID property, which never triggers Init, so looking a row up by id does
		/// not parse the rest of a delayed row.
		/// </summary>
		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Repeats the eager parse but skips column 0, because delayed Load already set m_ID. It
		/// depends on dataRow still holding the row that Load stored.
		/// </summary>
		private void Init()
		{
			string[] token = dataRow.Split('\t');
			m_HighDropBoxId=int.Parse(token[1]);
			m_LowDropBoxId=int.Parse(token[2]);
			m_ThreeDropBox=int.Parse(token[3]);
			m_MagicNum=int.Parse(token[4]);
			m_MaxTime=int.Parse(token[5]);
			m_Param=int.Parse(token[6]);
			m_Seq=int.Parse(token[7]);
			m_ItemIdList.Add(int.Parse(token[8]));
			m_ItemNumList.Add(int.Parse(token[9]));

			m_ItemIdList.Add(int.Parse(token[10]));
			m_ItemNumList.Add(int.Parse(token[11]));

			m_ItemIdList.Add(int.Parse(token[12]));
			m_ItemNumList.Add(int.Parse(token[13]));

			m_ItemIdList.Add(int.Parse(token[14]));
			m_ItemNumList.Add(int.Parse(token[15]));

			m_ItemIdList.Add(int.Parse(token[16]));
			m_ItemNumList.Add(int.Parse(token[17]));

			m_ItemIdList.Add(int.Parse(token[18]));
			m_ItemNumList.Add(int.Parse(token[19]));

			m_ItemIdList.Add(int.Parse(token[20]));
			m_ItemNumList.Add(int.Parse(token[21]));

			m_ItemIdList.Add(int.Parse(token[22]));
			m_ItemNumList.Add(int.Parse(token[23]));

			m_ItemIdList.Add(int.Parse(token[24]));
			m_ItemNumList.Add(int.Parse(token[25]));

			m_ItemIdList.Add(int.Parse(token[26]));
			m_ItemNumList.Add(int.Parse(token[27]));

			m_ItemIdList.Add(int.Parse(token[28]));
			m_ItemNumList.Add(int.Parse(token[29]));

			m_ItemIdList.Add(int.Parse(token[30]));
			m_ItemNumList.Add(int.Parse(token[31]));

			m_ItemIdList.Add(int.Parse(token[32]));
			m_ItemNumList.Add(int.Parse(token[33]));

			m_ItemIdList.Add(int.Parse(token[34]));
			m_ItemNumList.Add(int.Parse(token[35]));

			m_ItemIdList.Add(int.Parse(token[36]));
			m_ItemNumList.Add(int.Parse(token[37]));

			m_ItemIdList.Add(int.Parse(token[38]));
			m_ItemNumList.Add(int.Parse(token[39]));

			m_ItemIdList.Add(int.Parse(token[40]));
			m_ItemNumList.Add(int.Parse(token[41]));

			m_ItemIdList.Add(int.Parse(token[42]));
			m_ItemNumList.Add(int.Parse(token[43]));

			m_ItemIdList.Add(int.Parse(token[44]));
			m_ItemNumList.Add(int.Parse(token[45]));

			m_ItemIdList.Add(int.Parse(token[46]));
			m_ItemNumList.Add(int.Parse(token[47]));

			m_ItemIdList.Add(int.Parse(token[48]));
			m_ItemNumList.Add(int.Parse(token[49]));

			// The flag is set before the row text is cleared, so later getters return the parsed
			// fields instead of parsing again.
			mIsInit = true;
			dataRow=String.Empty;
		}
	}

	/// <summary>
	/// Declares no members of its own; all its behaviour comes from DataInstance with this row
	/// type.
	/// </summary>
	public class Tab_SYHNiuDanJiProvider : DataInstance<Tab_SYHNiuDanJi>
	{
	}
	/// <summary>
	/// Reads one 72-column row: column 0 is the ID, columns 1 to 5 are integers, column 6 is the
	/// text ShenPuName, and column 7 is model. Columns 8 to 55 hold 24 id/count pairs for
	/// ItemIdList and ItemNumList, and columns 56 to 71 hold 8 pairs for ShowItemIdList and
	/// ShowItemNumList.
	/// </summary>
	public class Tab_SYHQiYuanBaoGe : IDataUnit
	{
		private bool mIsInit;

		private int m_ID;
		public int ID
		{
			get{return m_ID;}
			set{m_ID=value;}
		}

		private int m_HighDropBoxId;
		public int HighDropBoxId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_HighDropBoxId;
			}
			set{m_HighDropBoxId=value;}
		}

		private int m_LowDropBoxId;
		public int LowDropBoxId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_LowDropBoxId;
			}
			set{m_LowDropBoxId=value;}
		}

		private int m_ThreeDropBox;
		public int ThreeDropBox
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_ThreeDropBox;
			}
			set{m_ThreeDropBox=value;}
		}

		private int m_LevelLimit;
		public int LevelLimit
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_LevelLimit;
			}
			set{m_LevelLimit=value;}
		}

		private int m_Param;
		public int Param
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Param;
			}
			set{m_Param=value;}
		}

		private List<int>m_ItemIdList = new List<int>();
		public List<int> ItemIdList
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_ItemIdList;
			}
			set{m_ItemIdList=value;}
		}

		private List<int>m_ItemNumList = new List<int>();
		public List<int> ItemNumList
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_ItemNumList;
			}
			set{m_ItemNumList=value;}
		}

		/// <summary>
		/// The only field stored as text: it is copied from its column without parsing, so it can
		/// hold any characters except a tab.
		/// </summary>
		private string m_ShenPuName;
		public string ShenPuName
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_ShenPuName;
			}
			set{m_ShenPuName=value;}
		}

		/// <summary>
		/// Parsed from column 7, after the text column, so the column order differs from the order
		/// the properties are declared in.
		/// </summary>
		private int m_model;
		public int model
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_model;
			}
			set{m_model=value;}
		}

		/// <summary>
		/// Entry i comes from column 56+2i and its count, in ShowItemNumList, from column 57+2i.
		/// The last pair, i = 7, uses columns 70 and 71.
		/// </summary>
		private List<int>m_ShowItemIdList = new List<int>();
		public List<int> ShowItemIdList
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_ShowItemIdList;
			}
			set{m_ShowItemIdList=value;}
		}

		private List<int>m_ShowItemNumList = new List<int>();
		public List<int> ShowItemNumList
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_ShowItemNumList;
			}
			set{m_ShowItemNumList=value;}
		}

		private string dataRow=string.Empty;
		/// <summary>
		/// Same two-path loading as in Tab_SYHNiuDanJi. The eager path needs at least 72 tokens and
		/// throws the same exceptions on a short or non-numeric row.
		/// </summary>
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID=int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}
			string[] token = dataRow.Split('\t');
			m_ID=int.Parse(token[0]);
			m_HighDropBoxId=int.Parse(token[1]);
			m_LowDropBoxId=int.Parse(token[2]);
			m_ThreeDropBox=int.Parse(token[3]);
			m_LevelLimit=int.Parse(token[4]);
			m_Param=int.Parse(token[5]);
			// Taken as raw text, so an empty column gives an empty name instead of a parse error.
			m_ShenPuName=token[6];
			m_model=int.Parse(token[7]);
			m_ItemIdList.Add(int.Parse(token[8]));
			m_ItemNumList.Add(int.Parse(token[9]));

			m_ItemIdList.Add(int.Parse(token[10]));
			m_ItemNumList.Add(int.Parse(token[11]));

			m_ItemIdList.Add(int.Parse(token[12]));
			m_ItemNumList.Add(int.Parse(token[13]));

			m_ItemIdList.Add(int.Parse(token[14]));
			m_ItemNumList.Add(int.Parse(token[15]));

			m_ItemIdList.Add(int.Parse(token[16]));
			m_ItemNumList.Add(int.Parse(token[17]));

			m_ItemIdList.Add(int.Parse(token[18]));
			m_ItemNumList.Add(int.Parse(token[19]));

			m_ItemIdList.Add(int.Parse(token[20]));
			m_ItemNumList.Add(int.Parse(token[21]));

			m_ItemIdList.Add(int.Parse(token[22]));
			m_ItemNumList.Add(int.Parse(token[23]));

			m_ItemIdList.Add(int.Parse(token[24]));
			m_ItemNumList.Add(int.Parse(token[25]));

			m_ItemIdList.Add(int.Parse(token[26]));
			m_ItemNumList.Add(int.Parse(token[27]));

			m_ItemIdList.Add(int.Parse(token[28]));
			m_ItemNumList.Add(int.Parse(token[29]));

			m_ItemIdList.Add(int.Parse(token[30]));
			m_ItemNumList.Add(int.Parse(token[31]));

			m_ItemIdList.Add(int.Parse(token[32]));
			m_ItemNumList.Add(int.Parse(token[33]));

			m_ItemIdList.Add(int.Parse(token[34]));
			m_ItemNumList.Add(int.Parse(token[35]));

			m_ItemIdList.Add(int.Parse(token[36]));
			m_ItemNumList.Add(int.Parse(token[37]));

			m_ItemIdList.Add(int.Parse(token[38]));
			m_ItemNumList.Add(int.Parse(token[39]));

			m_ItemIdList.Add(int.Parse(token[40]));
			m_ItemNumList.Add(int.Parse(token[41]));

			m_ItemIdList.Add(int.Parse(token[42]));
			m_ItemNumList.Add(int.Parse(token[43]));

			m_ItemIdList.Add(int.Parse(token[44]));
			m_ItemNumList.Add(int.Parse(token[45]));

			m_ItemIdList.Add(int.Parse(token[46]));
			m_ItemNumList.Add(int.Parse(token[47]));

			m_ItemIdList.Add(int.Parse(token[48]));
			m_ItemNumList.Add(int.Parse(token[49]));

			m_ItemIdList.Add(int.Parse(token[50]));
			m_ItemNumList.Add(int.Parse(token[51]));

			m_ItemIdList.Add(int.Parse(token[52]));
			m_ItemNumList.Add(int.Parse(token[53]));

			m_ItemIdList.Add(int.Parse(token[54]));
			m_ItemNumList.Add(int.Parse(token[55]));

			// The display pairs start right after the 24th item pair, at column 56. Changing the
			// number of item pairs would shift every index from here on.
			m_ShowItemIdList.Add(int.Parse(token[56]));
			m_ShowItemNumList.Add(int.Parse(token[57]));

			m_ShowItemIdList.Add(int.Parse(token[58]));
			m_ShowItemNumList.Add(int.Parse(token[59]));

			m_ShowItemIdList.Add(int.Parse(token[60]));
			m_ShowItemNumList.Add(int.Parse(token[61]));

			m_ShowItemIdList.Add(int.Parse(token[62]));
			m_ShowItemNumList.Add(int.Parse(token[63]));

			m_ShowItemIdList.Add(int.Parse(token[64]));
			m_ShowItemNumList.Add(int.Parse(token[65]));

			m_ShowItemIdList.Add(int.Parse(token[66]));
			m_ShowItemNumList.Add(int.Parse(token[67]));

			m_ShowItemIdList.Add(int.Parse(token[68]));
			m_ShowItemNumList.Add(int.Parse(token[69]));

			m_ShowItemIdList.Add(int.Parse(token[70]));
			m_ShowItemNumList.Add(int.Parse(token[71]));

			// Marks the row as parsed so that no getter calls Init, which would append a second
			// copy of every entry to all four lists.
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Mirrors the eager path from column 1 onward, reading the stored row and clearing it at
		/// the end. Every column index must match Load exactly, or the two loading modes give
		/// different field values.
		/// </summary>
		private void Init()
		{
			string[] token = dataRow.Split('\t');
			m_HighDropBoxId=int.Parse(token[1]);
			m_LowDropBoxId=int.Parse(token[2]);
			m_ThreeDropBox=int.Parse(token[3]);
			m_LevelLimit=int.Parse(token[4]);
			m_Param=int.Parse(token[5]);
			m_ShenPuName=token[6];
			m_model=int.Parse(token[7]);
			m_ItemIdList.Add(int.Parse(token[8]));
			m_ItemNumList.Add(int.Parse(token[9]));

			m_ItemIdList.Add(int.Parse(token[10]));
			m_ItemNumList.Add(int.Parse(token[11]));

			m_ItemIdList.Add(int.Parse(token[12]));
			m_ItemNumList.Add(int.Parse(token[13]));

			m_ItemIdList.Add(int.Parse(token[14]));
			m_ItemNumList.Add(int.Parse(token[15]));

			m_ItemIdList.Add(int.Parse(token[16]));
			m_ItemNumList.Add(int.Parse(token[17]));

			m_ItemIdList.Add(int.Parse(token[18]));
			m_ItemNumList.Add(int.Parse(token[19]));

			m_ItemIdList.Add(int.Parse(token[20]));
			m_ItemNumList.Add(int.Parse(token[21]));

			m_ItemIdList.Add(int.Parse(token[22]));
			m_ItemNumList.Add(int.Parse(token[23]));

			m_ItemIdList.Add(int.Parse(token[24]));
			m_ItemNumList.Add(int.Parse(token[25]));

			m_ItemIdList.Add(int.Parse(token[26]));
			m_ItemNumList.Add(int.Parse(token[27]));

			m_ItemIdList.Add(int.Parse(token[28]));
			m_ItemNumList.Add(int.Parse(token[29]));

			m_ItemIdList.Add(int.Parse(token[30]));
			m_ItemNumList.Add(int.Parse(token[31]));

			m_ItemIdList.Add(int.Parse(token[32]));
			m_ItemNumList.Add(int.Parse(token[33]));

			m_ItemIdList.Add(int.Parse(token[34]));
			m_ItemNumList.Add(int.Parse(token[35]));

			m_ItemIdList.Add(int.Parse(token[36]));
			m_ItemNumList.Add(int.Parse(token[37]));

			m_ItemIdList.Add(int.Parse(token[38]));
			m_ItemNumList.Add(int.Parse(token[39]));

			m_ItemIdList.Add(int.Parse(token[40]));
			m_ItemNumList.Add(int.Parse(token[41]));

			m_ItemIdList.Add(int.Parse(token[42]));
			m_ItemNumList.Add(int.Parse(token[43]));

			m_ItemIdList.Add(int.Parse(token[44]));
			m_ItemNumList.Add(int.Parse(token[45]));

			m_ItemIdList.Add(int.Parse(token[46]));
			m_ItemNumList.Add(int.Parse(token[47]));

			m_ItemIdList.Add(int.Parse(token[48]));
			m_ItemNumList.Add(int.Parse(token[49]));

			m_ItemIdList.Add(int.Parse(token[50]));
			m_ItemNumList.Add(int.Parse(token[51]));

			m_ItemIdList.Add(int.Parse(token[52]));
			m_ItemNumList.Add(int.Parse(token[53]));

			m_ItemIdList.Add(int.Parse(token[54]));
			m_ItemNumList.Add(int.Parse(token[55]));

			m_ShowItemIdList.Add(int.Parse(token[56]));
			m_ShowItemNumList.Add(int.Parse(token[57]));

			m_ShowItemIdList.Add(int.Parse(token[58]));
			m_ShowItemNumList.Add(int.Parse(token[59]));

			m_ShowItemIdList.Add(int.Parse(token[60]));
			m_ShowItemNumList.Add(int.Parse(token[61]));

			m_ShowItemIdList.Add(int.Parse(token[62]));
			m_ShowItemNumList.Add(int.Parse(token[63]));

			m_ShowItemIdList.Add(int.Parse(token[64]));
			m_ShowItemNumList.Add(int.Parse(token[65]));

			m_ShowItemIdList.Add(int.Parse(token[66]));
			m_ShowItemNumList.Add(int.Parse(token[67]));

			m_ShowItemIdList.Add(int.Parse(token[68]));
			m_ShowItemNumList.Add(int.Parse(token[69]));

			m_ShowItemIdList.Add(int.Parse(token[70]));
			m_ShowItemNumList.Add(int.Parse(token[71]));

			mIsInit = true;
			dataRow=String.Empty;
		}
	}

	public class Tab_SYHQiYuanBaoGeProvider : DataInstance<Tab_SYHQiYuanBaoGe>
	{
	}
	/// <summary>
	/// Reads one 19-column row: columns 0 to 5 are single integers, columns 6 to 15 are ten values
	/// appended to GoldList in column order, and columns 16 to 18 are the three string ids.
	/// </summary>
	public class Tab_SYHRechargeAndConsumeReward : IDataUnit
	{
		private bool mIsInit;

		private int m_ID;
		public int ID
		{
			get{return m_ID;}
			set{m_ID=value;}
		}

		private int m_AwardIndex;
		public int AwardIndex
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_AwardIndex;
			}
			set{m_AwardIndex=value;}
		}

		private int m_LevelLimit;
		public int LevelLimit
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_LevelLimit;
			}
			set{m_LevelLimit=value;}
		}

		private int m_Param;
		public int Param
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Param;
			}
			set{m_Param=value;}
		}

		private int m_BaseId;
		public int BaseId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_BaseId;
			}
			set{m_BaseId=value;}
		}

		private int m_Count;
		public int Count
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_Count;
			}
			set{m_Count=value;}
		}

		/// <summary>
		/// Holds exactly ten entries once parsed: GoldList[0] comes from column 6 and GoldList[9]
		/// from column 15.
		/// </summary>
		private List<int>m_GoldList = new List<int>();
		public List<int> GoldList
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_GoldList;
			}
			set{m_GoldList=value;}
		}

		private int m_NameStrId;
		public int NameStrId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_NameStrId;
			}
			set{m_NameStrId=value;}
		}

		private int m_DescStrId;
		public int DescStrId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_DescStrId;
			}
			set{m_DescStrId=value;}
		}

		private int m_GoldStrId;
		public int GoldStrId
		{
			get
			{
				if(!mIsInit)
				{
					Init();
				}
				return m_GoldStrId;
			}
			set{m_GoldStrId=value;}
		}

		private string dataRow=string.Empty;
		/// <summary>
		/// Same split between delayed and eager loading as the other two classes. The eager path
		/// needs at least 19 tokens and ignores any extra columns.
		/// </summary>
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_ID=int.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
				return;
			}
			string[] token = dataRow.Split('\t');
			m_ID=int.Parse(token[0]);
			m_AwardIndex=int.Parse(token[1]);
			m_LevelLimit=int.Parse(token[2]);
			m_Param=int.Parse(token[3]);
			m_BaseId=int.Parse(token[4]);
			m_Count=int.Parse(token[5]);
			// Ten separate adds in column order, so the list index equals the column number minus
			// 6. For example, column 10 becomes GoldList[4].
			m_GoldList.Add(int.Parse(token[6]));
			m_GoldList.Add(int.Parse(token[7]));
			m_GoldList.Add(int.Parse(token[8]));
			m_GoldList.Add(int.Parse(token[9]));
			m_GoldList.Add(int.Parse(token[10]));
			m_GoldList.Add(int.Parse(token[11]));
			m_GoldList.Add(int.Parse(token[12]));
			m_GoldList.Add(int.Parse(token[13]));
			m_GoldList.Add(int.Parse(token[14]));
			m_GoldList.Add(int.Parse(token[15]));
			// These three ids come after the gold columns, so adding a gold column would move them
			// to later indices in both Load and Init.
			m_NameStrId=int.Parse(token[16]);
			m_DescStrId=int.Parse(token[17]);
			m_GoldStrId=int.Parse(token[18]);
			// Setting this after the eager parse stops a getter from running Init, which would add
			// ten more entries to GoldList.
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Parses columns 1 to 18 from the row kept by delayed Load, using the same indices as the
		/// eager path, then clears the stored text.
		/// </summary>
		private void Init()
		{
			string[] token = dataRow.Split('\t');
			m_AwardIndex=int.Parse(token[1]);
			m_LevelLimit=int.Parse(token[2]);
			m_Param=int.Parse(token[3]);
			m_BaseId=int.Parse(token[4]);
			m_Count=int.Parse(token[5]);
			m_GoldList.Add(int.Parse(token[6]));
			m_GoldList.Add(int.Parse(token[7]));
			m_GoldList.Add(int.Parse(token[8]));
			m_GoldList.Add(int.Parse(token[9]));
			m_GoldList.Add(int.Parse(token[10]));
			m_GoldList.Add(int.Parse(token[11]));
			m_GoldList.Add(int.Parse(token[12]));
			m_GoldList.Add(int.Parse(token[13]));
			m_GoldList.Add(int.Parse(token[14]));
			m_GoldList.Add(int.Parse(token[15]));
			m_NameStrId=int.Parse(token[16]);
			m_DescStrId=int.Parse(token[17]);
			m_GoldStrId=int.Parse(token[18]);
			mIsInit = true;
			dataRow=String.Empty;
		}
	}

	/// <summary>
	/// Declares no members of its own and only ties DataInstance to this row type.
	/// </summary>
	public class Tab_SYHRechargeAndConsumeRewardProvider : DataInstance<Tab_SYHRechargeAndConsumeReward>
	{
	}
}
