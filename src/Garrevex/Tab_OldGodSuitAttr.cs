//此文件是自动生成的，不要手工修改
namespace Garrevex
{
	using System.Collections.Generic;
	/// <summary>
	/// One row of a tab-separated table with fifteen columns: ID, StepName, Name, then six
	/// attribute id/value pairs. Columns past the fifteenth are ignored.
	/// </summary>
	public class Tab_OldGodSuitAttr : IDataUnit
	{
		/// <summary>
		/// Stays false until every column is parsed. Each getter except ID checks it and runs Init
		/// first, so in delay-load mode the row is parsed on first read.
		/// </summary>
		private bool mIsInit;
		private int m_ID;
		public int ID{
			get{ return m_ID; }
			set{ m_ID = value; }
		}
		private string m_StepName;
		public string StepName{
			get{
				if(!mIsInit){
					Init();
				}
				return m_StepName;
			}
			set{ m_StepName = value; }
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
		/// <summary>
		/// The two lists are filled in parallel: entry i of m_AttrIdList goes with entry i of
		/// m_AttrValueList, and each holds six entries once parsed.
		/// </summary>
		private List<int> m_AttrIdList = new List<int>();
		private List<int> m_AttrValueList = new List<int>();
		
		public List<int> AttrIdList{
			get{
				if(!mIsInit){
					Init();
				}
				return m_AttrIdList;
			}
			set{ m_AttrIdList = value; }
		}
		public List<int> AttrValueList{
			get{
				if(!mIsInit){
					Init();
				}
				return m_AttrValueList;
			}
			set{ m_AttrValueList = value; }
		}
		
		public void Load(string dataRow){
			// In delay-load mode only the ID is parsed here, from the text before the first tab,
			// so "12\tx..." gives 12. A row with no tab makes Substring throw.
			if(DataProvider.IsDelayLoad){
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			string[] fields = dataRow.Split('\t');
			int index = 0;
			ID = int.Parse(fields[index++]);
			StepName = fields[index++];
			Name = fields[index++];
			// Lists are filled through their fields because reading the properties would run Init
			// while mIsInit is still false. Pair k sits at columns 3+2k and 4+2k, so the last pair
			// (k = 5) reads columns 13 and 14.
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			mIsInit = true;
		}
		public int GetId(){
			return ID;
		}
		private string dataRow = string.Empty;
		private void Init(){
			string[] fields = dataRow.Split('\t');
			// Starts at column 1 because Load already parsed the ID. Once mIsInit is set this
			// method is not entered again, and clearing dataRow drops the raw text.
			int index = 1;
			StepName = fields[index++];
			Name = fields[index++];
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			mIsInit = true;
			dataRow = string.Empty;
		}
	}
}
