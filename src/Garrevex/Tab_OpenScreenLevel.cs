//此文件是自动生成的，不要手工修改
namespace Garrevex
{
	/// <summary>
	/// One row of four tab-separated integer columns: ID, level, GiftID and GiftNum. Any extra
	/// columns are ignored.
	/// </summary>
	public class Tab_OpenScreenLevel : IDataUnit
	{
		private bool mIsInit;
		private int m_ID;
		public int ID{
			get{ return m_ID; }
			set{ m_ID = value; }
		}
		private int m_level;
		public int level{
			get{
				if(!mIsInit){
					Init();
				}
				return m_level;
			}
			set{ m_level = value; }
		}
		private int m_GiftID;
		public int GiftID{
			get{
				if(!mIsInit){
					Init();
				}
				return m_GiftID;
			}
			set{ m_GiftID = value; }
		}
		private int m_GiftNum;
		public int GiftNum{
			get{
				if(!mIsInit){
					Init();
				}
				return m_GiftNum;
			}
			set{ m_GiftNum = value; }
		}
		
		public void Load(string dataRow){
			// When delay loading is on, Load keeps the row and reads only the ID before the first
			// tab. level, GiftID and GiftNum are parsed by Init on the first getter call.
			if(DataProvider.IsDelayLoad){
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] fields = dataRow.Split('\t');
			int index = 0;
			ID = int.Parse(fields[index++]);
			level = int.Parse(fields[index++]);
			GiftID = int.Parse(fields[index++]);
			GiftNum = int.Parse(fields[index++]);
			mIsInit = true;
		}
		public int GetId(){
			return ID;
		}
		private string dataRow = string.Empty;
		private void Init(){
			string[] fields = dataRow.Split('\t');
			// Column 0 is the ID already set by Load, so parsing resumes at column 1.
			int index = 1;
			level = int.Parse(fields[index++]);
			GiftID = int.Parse(fields[index++]);
			GiftNum = int.Parse(fields[index++]);
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
