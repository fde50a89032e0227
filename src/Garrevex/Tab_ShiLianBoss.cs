/*
 * Holds one row of the ShiLianBoss table as typed fields and supports two loading modes, chosen by
 * DataProvider.IsDelayLoad at each Load call. In eager mode Load splits the row once and fills
 * every field. In delayed mode Load keeps the raw text and parses only the leading ID, and the
 * first read of any other property runs Init to parse the rest. The fields mIsInit and dataRow
 * link the two paths: Init sets the flag and empties the stored row, so later reads return the
 * fields directly.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Garrevex
{
	/// <summary>
	/// Tab_ShiLianBoss配置
	/// </summary>
	public class Tab_ShiLianBoss : IDataUnit
	{
		#region 成员变量
		private int m_ID;
		private string m_CSName;
		private string m_BossName;
		private int m_DictID;
		private int m_LevelLimit;
		private int m_FakeObjID;
		private int m_DropDescID;
        /// <summary>
        /// Filled by appending columns 7 through 14 in order, so after one load it holds eight
        /// entries, with index 0 taken from column 7.
        /// </summary>
        private List<int> m_ShowItemIDList = new List<int>();
        /// <summary>
        /// Filled by appending columns 15 through 19, giving five entries after one load; each
        /// further Load on the same object appends five more instead of replacing them.
        /// </summary>
        private List<int> m_DropBoxIDList = new List<int>();
        private string m_BgName;
        private string m_TitalName;
        private int m_TeamPlatformId;
        private string m_bossicon;
		private int m_BigBoxId;
		private int m_SmallBoxId;
		private int m_BloodBigBoxDropId;
		private int m_BloodSmallBoxDropId;

		#endregion

		#region 成员函数
		/// <summary>
		/// Raw row text that exists only in delayed mode, and only until Init consumes it.
		/// </summary>
		private string dataRow = string.Empty;

		/// <summary>
		/// Has no Init check because both Load paths set m_ID, so GetId and lookups by ID never
		/// force a full parse.
		/// </summary>
		public int ID
		{
			get{ return m_ID;}
			set{ m_ID = value;}
		}

		public string CSName
		{
			get
            {
                // In delayed mode the first read parses the whole stored row, so a malformed
                // column throws here rather than in Load.
                if(!mIsInit) { Init(); }
                return m_CSName;
            }
			// Setters write only the field and leave mIsInit as it is, so in delayed mode a value
			// set before the first getter call is overwritten when that call runs Init.
			set{ m_CSName = value;}
		}

		public string BossName
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_BossName;
            }
			set{ m_BossName = value;}
		}

		public int DictID
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_DictID;
            }
			set{ m_DictID = value;}
		}

		public int LevelLimit
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_LevelLimit;
            }
			set{ m_LevelLimit = value;}
		}

		public int FakeObjID
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_FakeObjID;
            }
			set{ m_FakeObjID = value;}
		}

		public int DropDescID
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_DropDescID;
            }
			set{ m_DropDescID = value;}
		}

		public List<int> ShowItemIDList
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_ShowItemIDList;
            }
			set{ m_ShowItemIDList = value;}
		}

		public List<int> DropBoxIDList
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_DropBoxIDList;
            }
			set{ m_DropBoxIDList = value;}
		}

		public string BgName
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_BgName;
            }
			set{ m_BgName = value;}
		}

		public string TitalName
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_TitalName;
            }
			set{ m_TitalName = value;}
		}

		public int TeamPlatformId
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_TeamPlatformId;
            }
			set{ m_TeamPlatformId = value;}
		}

		public string bossicon
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_bossicon;
            }
			set{ m_bossicon = value;}
		}

		public int BigBoxId
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_BigBoxId;
            }
			set{ m_BigBoxId = value;}
		}

		public int SmallBoxId
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_SmallBoxId;
            }
			set{ m_SmallBoxId = value;}
		}

		public int BloodBigBoxDropId
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_BloodBigBoxDropId;
            }
			set{ m_BloodBigBoxDropId = value;}
		}

		public int BloodSmallBoxDropId
		{
			get
            {
                if(!mIsInit) { Init(); }
                return m_BloodSmallBoxDropId;
            }
			set{ m_BloodSmallBoxDropId = value;}
		}


		/// <summary>
		/// 载入数据行
		/// </summary>
		public void Load(string dataRow)
		{
            if(DataProvider.IsDelayLoad)
            {
				this.dataRow = dataRow;
			    // Parses the text before the first tab as the ID; for "1001\t..." IndexOf returns
			    // 4 and Substring(0, 4) gives "1001". A row with no tab gives -1, and Substring
			    // throws ArgumentOutOfRangeException.
			    m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
                return;
            }

			// Columns are positional, and the row needs at least 28 fields (indices 0 to 27);
			// fewer throws IndexOutOfRangeException, and extra trailing fields are ignored. An
			// empty or non-numeric numeric column makes int.Parse throw FormatException.
			string[] arr = dataRow.Split('\t');
			m_ID = int.Parse(arr[0]);
			m_CSName = arr[1];
			m_BossName = arr[2];
			m_DictID = int.Parse(arr[3]);
			m_LevelLimit = int.Parse(arr[4]);
			m_FakeObjID = int.Parse(arr[5]);
			m_DropDescID = int.Parse(arr[6]);
			m_ShowItemIDList.Add(int.Parse(arr[7]));
			m_ShowItemIDList.Add(int.Parse(arr[8]));
			m_ShowItemIDList.Add(int.Parse(arr[9]));
			m_ShowItemIDList.Add(int.Parse(arr[10]));
			m_ShowItemIDList.Add(int.Parse(arr[11]));
			m_ShowItemIDList.Add(int.Parse(arr[12]));
			m_ShowItemIDList.Add(int.Parse(arr[13]));
			m_ShowItemIDList.Add(int.Parse(arr[14]));
			m_DropBoxIDList.Add(int.Parse(arr[15]));
			m_DropBoxIDList.Add(int.Parse(arr[16]));
			m_DropBoxIDList.Add(int.Parse(arr[17]));
			m_DropBoxIDList.Add(int.Parse(arr[18]));
			m_DropBoxIDList.Add(int.Parse(arr[19]));
			m_BgName = arr[20];
			m_TitalName = arr[21];
			m_TeamPlatformId = int.Parse(arr[22]);
			m_bossicon = arr[23];
			m_BigBoxId = int.Parse(arr[24]);
			m_SmallBoxId = int.Parse(arr[25]);
			m_BloodBigBoxDropId = int.Parse(arr[26]);
			m_BloodSmallBoxDropId = int.Parse(arr[27]);
			// Marks the fields as filled so that getters skip Init, which has no stored row to
			// read in this mode.
			mIsInit = true;
		}
		
    	public int GetId()
    	{
    		return ID;
    	}

        private bool mIsInit = false;

        /// <summary>
        /// Matches the eager branch of Load column for column, except that it skips column 0
        /// because Load already set m_ID, so any layout change must be made in both places.
        /// </summary>
        private void Init()
        {
        	string[] arr = dataRow.Split('\t');
			m_CSName = arr[1];
			m_BossName = arr[2];
			m_DictID = int.Parse(arr[3]);
			m_LevelLimit = int.Parse(arr[4]);
			m_FakeObjID = int.Parse(arr[5]);
			m_DropDescID = int.Parse(arr[6]);
			m_ShowItemIDList.Add(int.Parse(arr[7]));
			m_ShowItemIDList.Add(int.Parse(arr[8]));
			m_ShowItemIDList.Add(int.Parse(arr[9]));
			m_ShowItemIDList.Add(int.Parse(arr[10]));
			m_ShowItemIDList.Add(int.Parse(arr[11]));
			m_ShowItemIDList.Add(int.Parse(arr[12]));
			m_ShowItemIDList.Add(int.Parse(arr[13]));
			m_ShowItemIDList.Add(int.Parse(arr[14]));
			m_DropBoxIDList.Add(int.Parse(arr[15]));
			m_DropBoxIDList.Add(int.Parse(arr[16]));
			m_DropBoxIDList.Add(int.Parse(arr[17]));
			m_DropBoxIDList.Add(int.Parse(arr[18]));
			m_DropBoxIDList.Add(int.Parse(arr[19]));
			m_BgName = arr[20];
			m_TitalName = arr[21];
			m_TeamPlatformId = int.Parse(arr[22]);
			m_bossicon = arr[23];
			m_BigBoxId = int.Parse(arr[24]);
			m_SmallBoxId = int.Parse(arr[25]);
			m_BloodBigBoxDropId = int.Parse(arr[26]);
			m_BloodSmallBoxDropId = int.Parse(arr[27]);
			mIsInit = true;
            // Frees the raw text once it is copied into fields; mIsInit being true keeps Init from
            // running again.
            dataRow = string.Empty;
        

        }
		#endregion

	}
}
