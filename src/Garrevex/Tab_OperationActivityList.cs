//此文件是自动生成的，不要手工修改
namespace Garrevex
{
	/// <summary>
	/// One row of nine tab-separated columns: ID, the text column Name, then seven integer columns
	/// from GiftType through OpenLevel.
	/// </summary>
	public class Tab_OperationActivityList : IDataUnit
	{
		/// <summary>
		/// Tracks whether the columns after the ID have been parsed; getters call Init while it is
		/// false.
		/// </summary>
		private bool mIsInit;
		private int m_ID;
		public int ID{
			get{ return m_ID; }
			set{ m_ID = value; }
		}
		private string m_Name;
		public string Name{
			get{
				if(!mIsInit){
					Init();
				}
				return m_Name;
			}
			// Setting a value before the first read in delay-load mode does not mark the row
			// parsed, so Init overwrites it on the next get.
			set{ m_Name = value; }
		}
		private int m_GiftType;
		public int GiftType{
			get{
				if(!mIsInit){
					Init();
				}
				return m_GiftType;
			}
			set{ m_GiftType = value; }
		}
		private int m_RefreshType;
		public int RefreshType{
			get{
				if(!mIsInit){
					Init();
				}
				return m_RefreshType;
			}
			set{ m_RefreshType = value; }
		}
		private int m_OpenTimeType;
		public int OpenTimeType{
			get{
				if(!mIsInit){
					Init();
				}
				return m_OpenTimeType;
			}
			set{ m_OpenTimeType = value; }
		}
		private int m_OpenTime;
		public int OpenTime{
			get{
				if(!mIsInit){
					Init();
				}
				return m_OpenTime;
			}
			set{ m_OpenTime = value; }
		}
		private int m_EndTime;
		public int EndTime{
			get{
				if(!mIsInit){
					Init();
				}
				return m_EndTime;
			}
			set{ m_EndTime = value; }
		}
		private int m_RewardTime;
		public int RewardTime{
			get{
				if(!mIsInit){
					Init();
				}
				return m_RewardTime;
			}
			set{ m_RewardTime = value; }
		}
		private int m_OpenLevel;
		public int OpenLevel{
			get{
				if(!mIsInit){
					Init();
				}
				return m_OpenLevel;
			}
			set{ m_OpenLevel = value; }
		}
		
		public void Load(string dataRow){
			// Delay-load keeps the raw row and parses just the ID, so "40\tName\t..." yields 40. A
			// row with no tab makes Substring throw ArgumentOutOfRangeException.
			if(DataProvider.IsDelayLoad){
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] fields = dataRow.Split('\t');
			int index = 0;
			ID = int.Parse(fields[index++]);
			Name = fields[index++];
			GiftType = int.Parse(fields[index++]);
			RefreshType = int.Parse(fields[index++]);
			OpenTimeType = int.Parse(fields[index++]);
			// Columns 5, 6 and 7 hold OpenTime, EndTime and RewardTime as plain integers read with
			// int.Parse, so a blank or non-numeric cell throws FormatException.
			OpenTime = int.Parse(fields[index++]);
			EndTime = int.Parse(fields[index++]);
			RewardTime = int.Parse(fields[index++]);
			OpenLevel = int.Parse(fields[index++]);
			mIsInit = true;
		}
		public int GetId(){
			return ID;
		}
		private string dataRow = string.Empty;
		private void Init(){
			string[] fields = dataRow.Split('\t');
			// Resumes at column 1, past the ID; this order must stay in step with Load's eager
			// branch.
			int index = 1;
			Name = fields[index++];
			GiftType = int.Parse(fields[index++]);
			RefreshType = int.Parse(fields[index++]);
			OpenTimeType = int.Parse(fields[index++]);
			OpenTime = int.Parse(fields[index++]);
			EndTime = int.Parse(fields[index++]);
			RewardTime = int.Parse(fields[index++]);
			OpenLevel = int.Parse(fields[index++]);
			mIsInit = true;
			// Releases the stored row text; mIsInit is already true, so later reads skip Init.
			dataRow = string.Empty;
		}
	}
}
