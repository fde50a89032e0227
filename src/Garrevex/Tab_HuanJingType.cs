/*
 * Parses one tab-separated row of nine columns, mostly kept as text: Id, WorldName, WorldId, Name,
 * two icon strings, Flagid, UIIcon and LeftEffect. Load parses everything at once, or under
 * DataProvider.IsDelayLoad stores the row and reads only the Id. Init then parses columns 1 to 8
 * on the first getter of another property.
 */
using System;
using System.Collections.Generic;
using Garrevex;

namespace Garrevex
{
	public class Tab_HuanJingType : IDataUnit
	{
		public int Id
		{
			get
			{
				return m_Id;
			}
			set
			{
				m_Id = value;
			}
		}

		public string WorldName
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_WorldName;
			}
			set
			{
				m_WorldName = value;
			}
		}

		public int WorldId
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_WorldId;
			}
			set
			{
				m_WorldId = value;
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

		public List<string> IconList
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_IconList;
			}
			set
			{
				m_IconList = value;
			}
		}

		public int Flagid
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_Flagid;
			}
			set
			{
				m_Flagid = value;
			}
		}

		public string UIIcon
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_UIIcon;
			}
			set
			{
				m_UIIcon = value;
			}
		}

		public string LeftEffect
		{
			get
			{
				if (!mIsInit)
				{
					Init();
				}
				return m_LeftEffect;
			}
			set
			{
				m_LeftEffect = value;
			}
		}

		private int m_Id;

		private string m_WorldName;

		private int m_WorldId;

		private string m_Name;

		/// <summary>
		/// Holds the two strings from columns 4 and 5, in that order, after parsing.
		/// </summary>
		private List<string> m_IconList = new List<string>();

		private int m_Flagid;

		private string m_UIIcon;

		private string m_LeftEffect;

		private bool mIsInit;

		private string dataRow = string.Empty;

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				m_Id = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
			}
			else
			{
				string[] array = dataRow.Split('\t');
				m_Id = int.Parse(array[0]);
				m_WorldName = array[1];
				// Only columns 0, 2 and 6 go through int.Parse, so only those can throw
				// FormatException. The text columns accept any content, including an empty cell.
				m_WorldId = int.Parse(array[2]);
				m_Name = array[3];
				m_IconList.Add(array[4]);
				m_IconList.Add(array[5]);
				m_Flagid = int.Parse(array[6]);
				m_UIIcon = array[7];
				m_LeftEffect = array[8];
				mIsInit = true;
			}
		}

		public int GetId()
		{
			return Id;
		}

		private void Init()
		{
			string[] array = dataRow.Split('\t');
			m_WorldName = array[1];
			m_WorldId = int.Parse(array[2]);
			m_Name = array[3];
			m_IconList.Add(array[4]);
			m_IconList.Add(array[5]);
			m_Flagid = int.Parse(array[6]);
			m_UIIcon = array[7];
			m_LeftEffect = array[8];
			mIsInit = true;
			// Releases the stored row; mIsInit keeps Init from running again and adding a third
			// and fourth icon.
			dataRow = string.Empty;
		}
	}
}
