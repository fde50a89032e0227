/*
 * Parses one tab-separated row into eight integer fields, either at once or on first use. Load
 * always reads column 0 into the ID. With DataProvider.IsDelayLoad set, Load keeps the raw row and
 * returns; otherwise it parses columns 1 to 7 immediately. Every other getter runs Init on first
 * access, which parses the kept row and then empties it, so Load must run before those getters.
 */
using UnityEngine;

namespace Garrevex
{
	public class Tab_SYHYuanBaoInvest : IDataUnit
	{
		private int m_ID;
		private int m_StrDic;
		private int m_MoneyType;
		private int m_MoneyNum;
		private int m_Dic;
		private int m_LevelLimit;
		private int m_ExtraReward;
		private int m_ShowItem;
		/// <summary>
		/// True once columns 1 to 7 are parsed. Setters do not set it, so in delayed mode a value
		/// written through a setter before the first getter call is overwritten by Init.
		/// </summary>
		private bool mIsInit;
		
		public int ID
		{
			set { m_ID = value; }
			get { return m_ID;  }
		}
		public int StrDic
		{
			set { m_StrDic = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_StrDic; 
			}
		}
		public int MoneyType
		{
			set { m_MoneyType = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_MoneyType; 
			}
		}
		public int MoneyNum
		{
			set { m_MoneyNum = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_MoneyNum; 
			}
		}
		public int Dic
		{
			set { m_Dic = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_Dic; 
			}
		}
		public int LevelLimit
		{
			set { m_LevelLimit = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_LevelLimit; 
			}
		}
		public int ExtraReward
		{
			set { m_ExtraReward = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_ExtraReward; 
			}
		}
		public int ShowItem
		{
			set { m_ShowItem = value; }
			get { 
				if(!mIsInit) {
					Init();
				}
				return m_ShowItem; 
			}
		}
		
		public void Load(string dataRow)
		{
			if(DataProvider.IsDelayLoad)
			{
				this.dataRow = dataRow;
				// Only the text before the first tab is parsed, so "12\t5\t..." gives ID 12. A row
				// without a tab makes IndexOf return -1, and then Substring throws.
				m_ID =int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// Fields are read by position, so the row needs at least eight of them; int.Parse
			// throws on an empty or non-numeric field.
			var temp = dataRow.Split('\t');
			m_ID =int.Parse(temp[0]);
			m_StrDic =int.Parse(temp[1]);
			m_MoneyType =int.Parse(temp[2]);
			m_MoneyNum =int.Parse(temp[3]);
			m_Dic =int.Parse(temp[4]);
			m_LevelLimit =int.Parse(temp[5]);
			m_ExtraReward =int.Parse(temp[6]);
			m_ShowItem =int.Parse(temp[7]);
			mIsInit = true;
		}
		public int GetId()
		{
			return ID;
		}
		
		private void Init()
		{
			var temp = this.dataRow.Split('\t');
			m_StrDic =int.Parse(temp[1]);
			m_MoneyType =int.Parse(temp[2]);
			m_MoneyNum =int.Parse(temp[3]);
			m_Dic =int.Parse(temp[4]);
			m_LevelLimit =int.Parse(temp[5]);
			m_ExtraReward =int.Parse(temp[6]);
			m_ShowItem =int.Parse(temp[7]);
			mIsInit = true;
			this.dataRow = string.Empty;
		}
		
		private string dataRow = string.Empty;
	}
	
	public partial class Tab_SYHYuanBaoInvestProvider: DataInstance<Tab_SYHYuanBaoInvest> 
	{
		
	}
}
