//此文件是自动生成的，不要手工修改
namespace Garrevex
{
	using System.Collections.Generic;
	/// <summary>
	/// One row of thirty tab-separated columns: ID, then Name, NameIcon, UnitIcon and
	/// SquareUnitIcon as text, then seven integer columns. After those come four attribute id/value
	/// pairs and five passive count/id pairs.
	/// </summary>
	public class Tab_OldGodUnitBase : IDataUnit
	{
		/// <summary>
		/// Guards lazy parsing: every property except ID calls Init while this is false. Both
		/// Load's eager branch and Init set it once all columns are read.
		/// </summary>
		private bool mIsInit;
		private int m_ID;
		/// <summary>
		/// ID never triggers Init, so it can be read right after Load in either mode.
		/// </summary>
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
			// Setters store the value without touching mIsInit. In delay-load mode, a value set
			// before the first read is overwritten when the first getter runs Init.
			set{ m_Name = value; }
		}
		private string m_NameIcon;
		public string NameIcon{
			get{
				if(!mIsInit){
					Init();
				}
				return m_NameIcon;
			}
			set{ m_NameIcon = value; }
		}
		private string m_UnitIcon;
		public string UnitIcon{
			get{
				if(!mIsInit){
					Init();
				}
				return m_UnitIcon;
			}
			set{ m_UnitIcon = value; }
		}
		private string m_SquareUnitIcon;
		public string SquareUnitIcon{
			get{
				if(!mIsInit){
					Init();
				}
				return m_SquareUnitIcon;
			}
			set{ m_SquareUnitIcon = value; }
		}
		private int m_FakeObjId;
		public int FakeObjId{
			get{
				if(!mIsInit){
					Init();
				}
				return m_FakeObjId;
			}
			set{ m_FakeObjId = value; }
		}
		private int m_FuncOpenFakeObjId;
		public int FuncOpenFakeObjId{
			get{
				if(!mIsInit){
					Init();
				}
				return m_FuncOpenFakeObjId;
			}
			set{ m_FuncOpenFakeObjId = value; }
		}
		private int m_CharSoulId;
		public int CharSoulId{
			get{
				if(!mIsInit){
					Init();
				}
				return m_CharSoulId;
			}
			set{ m_CharSoulId = value; }
		}
		private int m_Quality;
		public int Quality{
			get{
				if(!mIsInit){
					Init();
				}
				return m_Quality;
			}
			set{ m_Quality = value; }
		}
		private int m_UnLockType;
		public int UnLockType{
			get{
				if(!mIsInit){
					Init();
				}
				return m_UnLockType;
			}
			set{ m_UnLockType = value; }
		}
		private int m_UnLockItemId;
		public int UnLockItemId{
			get{
				if(!mIsInit){
					Init();
				}
				return m_UnLockItemId;
			}
			set{ m_UnLockItemId = value; }
		}
		private int m_UnLockItemCount;
		public int UnLockItemCount{
			get{
				if(!mIsInit){
					Init();
				}
				return m_UnLockItemCount;
			}
			set{ m_UnLockItemCount = value; }
		}
		/// <summary>
		/// The attribute lists are parallel: AttrIdList[i] pairs with AttrValueList[i], and each
		/// has four entries after parsing.
		/// </summary>
		private List<int> m_AttrIdList = new List<int>();
		private List<int> m_AttrValueList = new List<int>();
		/// <summary>
		/// These are also parallel, with five entries each. In each pair the count column comes
		/// before the id column, the reverse of the attribute pairs.
		/// </summary>
		private List<int> m_PassiveCountList = new List<int>();
		private List<int> m_PassiveIdList = new List<int>();
		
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
		public List<int> PassiveCountList{
			get{
				if(!mIsInit){
					Init();
				}
				return m_PassiveCountList;
			}
			set{ m_PassiveCountList = value; }
		}
		public List<int> PassiveIdList{
			get{
				if(!mIsInit){
					Init();
				}
				return m_PassiveIdList;
			}
			set{ m_PassiveIdList = value; }
		}
		
		public void Load(string dataRow){
			// The delay-load path stores the raw row and parses only the text before the first tab
			// as the ID, so "7\tA\t..." gives 7. A row with no tab throws from Substring, and a
			// non-numeric ID throws FormatException.
			if(DataProvider.IsDelayLoad){
				this.dataRow = dataRow;
				m_ID = int.Parse(dataRow.Substring(0, dataRow.IndexOf('\t')));
				return;
			}
			// In the eager path, Split yields one entry per column. A row with fewer than thirty
			// columns throws IndexOutOfRangeException partway through, and columns past the
			// thirtieth are ignored.
			string[] fields = dataRow.Split('\t');
			int index = 0;
			ID = int.Parse(fields[index++]);
			Name = fields[index++];
			NameIcon = fields[index++];
			UnitIcon = fields[index++];
			SquareUnitIcon = fields[index++];
			FakeObjId = int.Parse(fields[index++]);
			FuncOpenFakeObjId = int.Parse(fields[index++]);
			CharSoulId = int.Parse(fields[index++]);
			Quality = int.Parse(fields[index++]);
			UnLockType = int.Parse(fields[index++]);
			UnLockItemId = int.Parse(fields[index++]);
			UnLockItemCount = int.Parse(fields[index++]);
			// Attribute pair k (0 to 3) reads columns 12+2k and 13+2k, so the last pair is columns
			// 18 and 19. Lists are written through their fields because their getters would run
			// Init before mIsInit is set.
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			// Passive pair k (0 to 4) reads the count at column 20+2k and the id at 21+2k, so the
			// last pair is columns 28 and 29.
			m_PassiveCountList.Add(int.Parse(fields[index++]));
			m_PassiveIdList.Add(int.Parse(fields[index++]));
			m_PassiveCountList.Add(int.Parse(fields[index++]));
			m_PassiveIdList.Add(int.Parse(fields[index++]));
			m_PassiveCountList.Add(int.Parse(fields[index++]));
			m_PassiveIdList.Add(int.Parse(fields[index++]));
			m_PassiveCountList.Add(int.Parse(fields[index++]));
			m_PassiveIdList.Add(int.Parse(fields[index++]));
			m_PassiveCountList.Add(int.Parse(fields[index++]));
			m_PassiveIdList.Add(int.Parse(fields[index++]));
			// This is set only after the last column, so an exception above leaves mIsInit false.
			mIsInit = true;
		}
		public int GetId(){
			return ID;
		}
		private string dataRow = string.Empty;
		private void Init(){
			string[] fields = dataRow.Split('\t');
			// Begins at column 1 since Load already read the ID. The column order below must match
			// Load's eager branch, or lazily and eagerly loaded rows would differ.
			int index = 1;
			Name = fields[index++];
			NameIcon = fields[index++];
			UnitIcon = fields[index++];
			SquareUnitIcon = fields[index++];
			FakeObjId = int.Parse(fields[index++]);
			FuncOpenFakeObjId = int.Parse(fields[index++]);
			CharSoulId = int.Parse(fields[index++]);
			Quality = int.Parse(fields[index++]);
			UnLockType = int.Parse(fields[index++]);
			UnLockItemId = int.Parse(fields[index++]);
			UnLockItemCount = int.Parse(fields[index++]);
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_AttrIdList.Add(int.Parse(fields[index++]));
			m_AttrValueList.Add(int.Parse(fields[index++]));
			m_PassiveCountList.Add(int.Parse(fields[index++]));
			m_PassiveIdList.Add(int.Parse(fields[index++]));
			m_PassiveCountList.Add(int.Parse(fields[index++]));
			m_PassiveIdList.Add(int.Parse(fields[index++]));
			m_PassiveCountList.Add(int.Parse(fields[index++]));
			m_PassiveIdList.Add(int.Parse(fields[index++]));
			m_PassiveCountList.Add(int.Parse(fields[index++]));
			m_PassiveIdList.Add(int.Parse(fields[index++]));
			m_PassiveCountList.Add(int.Parse(fields[index++]));
			m_PassiveIdList.Add(int.Parse(fields[index++]));
			mIsInit = true;
			// Drops the stored row text once parsed; with mIsInit true, Init is not called again.
			dataRow = string.Empty;
		}
	}
}
