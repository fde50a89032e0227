/*
 * Holds one row of a table of seven tab-separated columns: the ID, two text columns for the icon
 * and the wheel effect name, and four integers. Load reads the ID from column 0. It then either
 * parses the rest at once or, in delayed mode, keeps the row for Init to parse on the first read
 * of another property.
 */
using System;

namespace Garrevex
{
	public class Tab_ZhongShenDian : IDataUnit
	{
		private int m_ID;
		/// <summary>
		/// 图标
		/// 
		/// </summary>
		private string m_Icon;
		/// <summary>
		/// 轮子转动时特效名字
		/// 
		/// </summary>
		private string m_EffectName;
		/// <summary>
		/// 神点
		/// 
		/// </summary>
		private int m_ShenDianPoint;
		/// <summary>
		/// 称号Id
		/// 
		/// </summary>
		private int m_TitleId;
		/// <summary>
		/// 奖励物品Id
		/// 
		/// </summary>
		private int m_RewardItemId;
		/// <summary>
		/// 奖励物品数量
		/// 
		/// </summary>
		private int m_RewardItemCount;
		
		private bool mIsInit = false;

		private string dataRow = string.Empty;

		public int ID
		{
			get{ return m_ID;}
			set{ m_ID = value;}
		}
		
		/// <summary>
		/// 图标
		/// 
		/// </summary>
		public string Icon
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_Icon;
			}
			set{ m_Icon = value;}
		}
		
		/// <summary>
		/// 轮子转动时特效名字
		/// 
		/// </summary>
		public string EffectName
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_EffectName;
			}
			set{ m_EffectName = value;}
		}
		
		/// <summary>
		/// 神点
		/// 
		/// </summary>
		public int ShenDianPoint
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_ShenDianPoint;
			}
			set{ m_ShenDianPoint = value;}
		}
		
		/// <summary>
		/// 称号Id
		/// 
		/// </summary>
		public int TitleId
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_TitleId;
			}
			set{ m_TitleId = value;}
		}
		
		/// <summary>
		/// 奖励物品Id
		/// 
		/// </summary>
		public int RewardItemId
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_RewardItemId;
			}
			set{ m_RewardItemId = value;}
		}
		
		/// <summary>
		/// 奖励物品数量
		/// 
		/// </summary>
		public int RewardItemCount
		{
			get
			{
				if (!mIsInit)
   					Init();
				return m_RewardItemCount;
			}
			set{ m_RewardItemCount = value;}
		}
		

		public void Load(string dataRow)
		{
			if (DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				
				// A row with no tab makes IndexOf return -1, and Substring then throws
				// ArgumentOutOfRangeException.
				string val = dataRow.Substring(0, dataRow.IndexOf('\t'));
				m_ID = Int32.Parse(val);
				return;
			}
			
			string[] data = dataRow.Split('\t');
			m_ID = Int32.Parse(data[0]);
			// Text columns are stored as they are, so an empty cell yields an empty string rather
			// than null.
			m_Icon = data[1];
			m_EffectName = data[2];
			// The row needs at least 7 columns; a shorter one throws IndexOutOfRangeException
			// before mIsInit is set.
			m_ShenDianPoint = Int32.Parse(data[3]);
			m_TitleId = Int32.Parse(data[4]);
			m_RewardItemId = Int32.Parse(data[5]);
			m_RewardItemCount = Int32.Parse(data[6]);
			mIsInit=true;
		}

		public int GetId( )
		{
			return ID;
		}
		
		/// <summary>
		/// Mirrors the eager path of Load for columns 1–6 and then clears the stored row, so later
		/// reads cost only the flag check.
		/// </summary>
		private void Init()
		{
			//data[0] -- ID;
			string[] data = dataRow.Split('\t');
			m_Icon = data[1];
			m_EffectName = data[2];
			m_ShenDianPoint = Int32.Parse(data[3]);
			m_TitleId = Int32.Parse(data[4]);
			m_RewardItemId = Int32.Parse(data[5]);
			m_RewardItemCount = Int32.Parse(data[6]);
			mIsInit=true;
			dataRow = string.Empty;
		}
	}
	
	
	
	
	public class Tab_ZhongShenDianProvider : DataInstance<Tab_ZhongShenDian>
	{
	}
}
