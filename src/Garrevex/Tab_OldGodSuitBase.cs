//此文件是自动生成的，不要手工修改
namespace Garrevex
{
	using System.Collections.Generic;
	/// <summary>
	/// One table row of seven tab-separated columns: ID, Name, TagName, GodId, then three suit IDs
	/// collected into SuitIDList.
	/// </summary>
	public class Tab_OldGodSuitBase : IDataUnit
	{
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
			set{ m_Name = value; }
		}
		private string m_TagName;
		public string TagName{
			get{
				if(!mIsInit){
					Init();
				}
				return m_TagName;
			}
			set{ m_TagName = value; }
		}
		private int m_GodId;
		public int GodId{
			get{
				if(!mIsInit){
					Init();
				}
				return m_GodId;
			}
			set{ m_GodId = value; }
		}
		private List<int> m_SuitIDList = new List<int>();
		
		public List<int> SuitIDList{
			get{
				if(!mIsInit){
					Init();
				}
				return m_SuitIDList;
			}
			set{ m_SuitIDList = value; }
		}
		
		public void Load(string dataRow){
			// With delay loading on, only the leading ID is parsed here and the whole row is kept
			// for Init. The other getters trigger that parse on first use.
			if(DataProvider.IsDelayLoad){
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] fields = dataRow.Split('\t');
			int index = 0;
			ID = int.Parse(fields[index++]);
			Name = fields[index++];
			TagName = fields[index++];
			GodId = int.Parse(fields[index++]);
			// Columns 4, 5 and 6 are appended in order, so SuitIDList[0] is column 4. Appending
			// goes through the field so the getter's Init check is not hit mid-parse.
			m_SuitIDList.Add(int.Parse(fields[index++]));
			m_SuitIDList.Add(int.Parse(fields[index++]));
			m_SuitIDList.Add(int.Parse(fields[index++]));
			mIsInit = true;
		}
		public int GetId(){
			return ID;
		}
		private string dataRow = string.Empty;
		private void Init(){
			string[] fields = dataRow.Split('\t');
			// Index 1 skips the ID column already read by Load.
			int index = 1;
			Name = fields[index++];
			TagName = fields[index++];
			GodId = int.Parse(fields[index++]);
			m_SuitIDList.Add(int.Parse(fields[index++]));
			m_SuitIDList.Add(int.Parse(fields[index++]));
			m_SuitIDList.Add(int.Parse(fields[index++]));
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
