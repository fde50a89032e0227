/*
 * Holds one tab-separated row of nine columns, read in this order: an int ID, a Name string, five
 * int columns, an EquipPoint string and ExtraMaterial. Load either parses every column at once or,
 * when DataProvider.IsDelayLoad is set, keeps the raw row and parses only the ID. The first later
 * read of any other property then calls Init to parse the rest. All getters share the mIsInit flag
 * to decide whether that parse is still pending. ID and GetId never consult the flag.
 */
using System;
using UnityEngine;

namespace Garrevex
{
	public class Tab_EquipCompoundType : IDataUnit
	{
		private int m_ID;
		private string m_Name;
		private int m_FirstPage;
		private int m_SecondPage;
		private int m_Quality;
		private int m_StarNum;
		private int m_MenPai;
		private string m_EquipPoint;
		private int m_ExtraMaterial;
		/// <summary>
		/// Both the eager branch of Load and Init set this to true; after that, getters return the
		/// cached fields and never touch dataRow again.
		/// </summary>
		private bool mIsInit;

		public int ID
		{
			get
			{
				return m_ID;
			}
			set
			{
				m_ID = value;
			}
		}

		public string Name
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Name;
			}
			set
			{
				m_Name = value;
			}
		}

		public int FirstPage
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_FirstPage;
			}
			set
			{
				m_FirstPage = value;
			}
		}

		public int SecondPage
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_SecondPage;
			}
			set
			{
				m_SecondPage = value;
			}
		}

		public int Quality
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Quality;
			}
			set
			{
				m_Quality = value;
			}
		}

		public int StarNum
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_StarNum;
			}
			set
			{
				m_StarNum = value;
			}
		}

		public int MenPai
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_MenPai;
			}
			set
			{
				m_MenPai = value;
			}
		}

		public string EquipPoint
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_EquipPoint;
			}
			set
			{
				m_EquipPoint = value;
			}
		}

		public int ExtraMaterial
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_ExtraMaterial;
			}
			set
			{
				m_ExtraMaterial = value;
			}
		}

		public void Load(string dataRow)
		{
			// Delayed mode parses only the ID here, so GetId works at once, and leaves the full
			// Split and the parses to Init.
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// The ID is the text before the first tab: for "12\tName\t..." IndexOf returns 2
				// and Substring(0, 2) yields "12". A row with no tab gives -1, and Substring
				// throws.
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Columns are read by position, so the row needs at least nine fields; fewer throw
			// IndexOutOfRangeException, and an empty or non-numeric int cell makes int.Parse throw
			// FormatException.
			string[] array = dataRow.Split('\t');
			m_ID = int.Parse(array[0]);
			m_Name = array[1];
			m_FirstPage = int.Parse(array[2]);
			m_SecondPage = int.Parse(array[3]);
			m_Quality = int.Parse(array[4]);
			m_StarNum = int.Parse(array[5]);
			m_MenPai = int.Parse(array[6]);
			m_EquipPoint = array[7];
			m_ExtraMaterial = int.Parse(array[8]);
			mIsInit = true;
		}

		public int GetId()
		{
			return ID;
		}

		/// <summary>
		/// Expects Load to have stored the row in delayed mode, and mirrors the eager parse except
		/// for column 0, which Load already read.
		/// </summary>
		private void Init()
		{
			string[] array = dataRow.Split('\t');
			m_Name = array[1];
			m_FirstPage = int.Parse(array[2]);
			m_SecondPage = int.Parse(array[3]);
			m_Quality = int.Parse(array[4]);
			m_StarNum = int.Parse(array[5]);
			m_MenPai = int.Parse(array[6]);
			m_EquipPoint = array[7];
			m_ExtraMaterial = int.Parse(array[8]);
			mIsInit = true;
			// Releases the raw row once it is parsed; mIsInit is already true, so Init never runs
			// again against the empty string.
			dataRow = string.Empty;
		}

		private string dataRow = string.Empty;
	}
}
