/*
 * Holds one row of a tab-separated shop table as typed fields, parsed either all at once or on
 * first use. Load receives the raw row. When DataProvider.IsDelayLoad is set, Load parses only the
 * leading ID and keeps the text in dataRow. The first getter other than ID to run then calls Init,
 * which parses the remaining columns, sets mIsInit and drops the text. Without delay loading, Load
 * fills every field itself and sets mIsInit, so Init never runs. Tab_TaiGuRelicShopItemProvider
 * closes DataInstance over this row type.
 */
using System;
using System.Collections.Generic;

namespace Garrevex{
		/// <summary>
		/// Each instance maps to one row of 55 tab-separated columns, indexed 0 to 54. Load and
		/// Init repeat the same index layout, so a column added or moved in one must be changed
		/// identically in the other.
		/// </summary>
		public class Tab_TaiGuRelicShopItem : IDataUnit {
			/// <summary>
			/// Parsed from column 0 in both load modes, so it is valid as soon as Load returns, and
			/// its getter needs no Init check.
			/// </summary>
			private int m_ID;
			///<summary>
			///商品类型
			///</summary>
			private int m_BinType;
			///<summary>
			///购买等级要求
			///</summary>
			private int m_LevelLimit;
			///<summary>
			///购买充值要求（元）
			///</summary>
			private int m_PayLimit;
			///<summary>
			///最高等级段可见
			///</summary>
			private int m_MaxLevelLimit;
			///<summary>
			///最高充值段可见
			///</summary>
			private int m_MaxPayLimit;
			/// <summary>
			/// ItemIDList takes three entries from columns 6–8 and ItemNumList three from columns
			/// 9–11. Entry i of the second comes from the column three places after entry i of the
			/// first, so the two lists line up by index; for example, entry 1 comes from columns 7
			/// and 10.
			/// </summary>
			private List<int> m_ItemIDList=new List<int>();
			private List<int> m_ItemNumList=new List<int>();
			///<summary>
			///限购次数
			///</summary>
			private int m_LimitBuyNum;
			private int m_Quality;
			/// <summary>
			/// Column 14 is stored as the raw text without parsing, so it is the only field here
			/// that accepts a blank or non-numeric value without an exception.
			/// </summary>
			private string m_ItemName;
			///<summary>
			///物品有效时间（桌面重置时间）
			///</summary>
			private int m_ItemValidTime;
			///<summary>
			///重置时间
			///</summary>
			private int m_CoolingTime;
			private int m_Weight;
			///<summary>
			///触发条件人数
			///</summary>
			private int m_PushNum;
			private int m_MoneyType;
			///<summary>
			///当前售价
			///</summary>
			private int m_CcurPrice;
			///<summary>
			///Param
			///</summary>
			private int m_RmbTabId;
			/// <summary>
			/// ParamList receives three entries from columns 22–24. ParamItemIdList receives thirty
			/// entries from columns 25–54, which makes column 54 the last one a row must contain.
			/// </summary>
			private List<int> m_ParamList=new List<int>();
			private List<int> m_ParamItemIdList=new List<int>();
			public int ID{
				get{
					return m_ID;
				}
				set{
					m_ID=value;
				}
			}
			///<summary>
			///商品类型
			///</summary>
			public int BinType{
				// Every getter below follows this pattern. In delay mode, the first read of any of
				// them parses the whole row, so later reads of any field return stored values
				// without touching the text again.
				get{
					if(!mIsInit){
						Init();
					}
					return m_BinType;
				}
				set{
					m_BinType=value;
				}
			}
			///<summary>
			///购买等级要求
			///</summary>
			public int LevelLimit{
				get{
					if(!mIsInit){
						Init();
					}
					return m_LevelLimit;
				}
				set{
					m_LevelLimit=value;
				}
			}
			///<summary>
			///购买充值要求（元）
			///</summary>
			public int PayLimit{
				get{
					if(!mIsInit){
						Init();
					}
					return m_PayLimit;
				}
				set{
					m_PayLimit=value;
				}
			}
			///<summary>
			///最高等级段可见
			///</summary>
			public int MaxLevelLimit{
				get{
					if(!mIsInit){
						Init();
					}
					return m_MaxLevelLimit;
				}
				set{
					m_MaxLevelLimit=value;
				}
			}
			///<summary>
			///最高充值段可见
			///</summary>
			public int MaxPayLimit{
				get{
					if(!mIsInit){
						Init();
					}
					return m_MaxPayLimit;
				}
				set{
					m_MaxPayLimit=value;
				}
			}
			public List<int> ItemIDList{
				get{
					if(!mIsInit){
						Init();
					}
					// Returns the stored list itself, not a copy, so changes made through the
					// returned reference change this row's data for all later readers.
					return m_ItemIDList;
				}
				set{
					m_ItemIDList=value;
				}
			}
			public List<int> ItemNumList{
				get{
					if(!mIsInit){
						Init();
					}
					return m_ItemNumList;
				}
				set{
					m_ItemNumList=value;
				}
			}
			///<summary>
			///限购次数
			///</summary>
			public int LimitBuyNum{
				get{
					if(!mIsInit){
						Init();
					}
					return m_LimitBuyNum;
				}
				set{
					m_LimitBuyNum=value;
				}
			}
			public int Quality{
				get{
					if(!mIsInit){
						Init();
					}
					return m_Quality;
				}
				set{
					m_Quality=value;
				}
			}
			public string ItemName{
				get{
					if(!mIsInit){
						Init();
					}
					return m_ItemName;
				}
				set{
					m_ItemName=value;
				}
			}
			///<summary>
			///物品有效时间（桌面重置时间）
			///</summary>
			public int ItemValidTime{
				get{
					if(!mIsInit){
						Init();
					}
					return m_ItemValidTime;
				}
				set{
					m_ItemValidTime=value;
				}
			}
			///<summary>
			///重置时间
			///</summary>
			public int CoolingTime{
				get{
					if(!mIsInit){
						Init();
					}
					return m_CoolingTime;
				}
				set{
					m_CoolingTime=value;
				}
			}
			public int Weight{
				get{
					if(!mIsInit){
						Init();
					}
					return m_Weight;
				}
				set{
					m_Weight=value;
				}
			}
			///<summary>
			///触发条件人数
			///</summary>
			public int PushNum{
				get{
					if(!mIsInit){
						Init();
					}
					return m_PushNum;
				}
				set{
					m_PushNum=value;
				}
			}
			public int MoneyType{
				get{
					if(!mIsInit){
						Init();
					}
					return m_MoneyType;
				}
				set{
					m_MoneyType=value;
				}
			}
			///<summary>
			///当前售价
			///</summary>
			public int CcurPrice{
				get{
					if(!mIsInit){
						Init();
					}
					return m_CcurPrice;
				}
				set{
					m_CcurPrice=value;
				}
			}
			///<summary>
			///Param
			///</summary>
			public int RmbTabId{
				get{
					if(!mIsInit){
						Init();
					}
					return m_RmbTabId;
				}
				set{
					m_RmbTabId=value;
				}
			}
			public List<int> ParamList{
				get{
					if(!mIsInit){
						Init();
					}
					return m_ParamList;
				}
				set{
					m_ParamList=value;
				}
			}
			public List<int> ParamItemIdList{
				get{
					if(!mIsInit){
						Init();
					}
					return m_ParamItemIdList;
				}
				set{
					m_ParamItemIdList=value;
				}
			}
			/// <summary>
			/// Raw row text, held only between a delayed Load and the first Init. It is empty
			/// before Load and again after Init.
			/// </summary>
			private string dataRow = string.Empty;
			/// <summary>
			/// Expects one line whose tab-separated columns follow the fixed order used below.
			/// Int32.Parse throws FormatException on a blank or non-numeric numeric column. A row
			/// with fewer than 55 columns makes the indexing throw IndexOutOfRangeException.
			/// </summary>
			public void Load(string dataRow) {
				if (DataProvider.IsDelayLoad) {
					this.dataRow = dataRow;
					// Reads only the text before the first tab. For a row starting "17\t3\t…",
					// IndexOf returns 2 and Substring(0, 2) yields "17". A row with no tab makes
					// IndexOf return -1, and Substring then throws ArgumentOutOfRangeException.
					m_ID=Int32.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
					// Returns with mIsInit still false, which is what makes the getters call Init
					// later.
					return;
				}
				// Split keeps empty fields, so column positions stay fixed even when a value is
				// blank. A blank numeric column then fails in Int32.Parse rather than shifting
				// later columns.
				var strArray = dataRow.Split('\t');
				this.m_ID=Int32.Parse(strArray[0]);
				this.m_BinType=Int32.Parse(strArray[1]);
				this.m_LevelLimit=Int32.Parse(strArray[2]);
				this.m_PayLimit=Int32.Parse(strArray[3]);
				this.m_MaxLevelLimit=Int32.Parse(strArray[4]);
				this.m_MaxPayLimit=Int32.Parse(strArray[5]);
				this.m_ItemIDList.Add(Int32.Parse(strArray[6]));
				this.m_ItemIDList.Add(Int32.Parse(strArray[7]));
				this.m_ItemIDList.Add(Int32.Parse(strArray[8]));
				this.m_ItemNumList.Add(Int32.Parse(strArray[9]));
				this.m_ItemNumList.Add(Int32.Parse(strArray[10]));
				this.m_ItemNumList.Add(Int32.Parse(strArray[11]));
				this.m_LimitBuyNum=Int32.Parse(strArray[12]);
				this.m_Quality=Int32.Parse(strArray[13]);
				this.m_ItemName=strArray[14];
				this.m_ItemValidTime=Int32.Parse(strArray[15]);
				this.m_CoolingTime=Int32.Parse(strArray[16]);
				this.m_Weight=Int32.Parse(strArray[17]);
				this.m_PushNum=Int32.Parse(strArray[18]);
				this.m_MoneyType=Int32.Parse(strArray[19]);
				this.m_CcurPrice=Int32.Parse(strArray[20]);
				this.m_RmbTabId=Int32.Parse(strArray[21]);
				this.m_ParamList.Add(Int32.Parse(strArray[22]));
				this.m_ParamList.Add(Int32.Parse(strArray[23]));
				this.m_ParamList.Add(Int32.Parse(strArray[24]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[25]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[26]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[27]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[28]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[29]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[30]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[31]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[32]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[33]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[34]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[35]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[36]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[37]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[38]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[39]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[40]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[41]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[42]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[43]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[44]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[45]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[46]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[47]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[48]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[49]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[50]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[51]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[52]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[53]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[54]));
				// Marks the row as fully parsed, so the getters never call Init on this instance.
				this.mIsInit=true;
			}
			/// <summary>
			/// Returns ID through its getter, which does not trigger Init, so this is cheap even in
			/// delay mode.
			/// </summary>
			public int GetId(){
				return ID;
			}
			/// <summary>
			/// Repeats Load's parsing from column 1 onward and skips column 0, which Load already
			/// stored in m_ID. It appends to the lists rather than replacing them, so it depends on
			/// them still being empty when it runs.
			/// </summary>
			private void Init(){
				var strArray = dataRow.Split('\t');
				this.m_BinType=Int32.Parse(strArray[1]);
				this.m_LevelLimit=Int32.Parse(strArray[2]);
				this.m_PayLimit=Int32.Parse(strArray[3]);
				this.m_MaxLevelLimit=Int32.Parse(strArray[4]);
				this.m_MaxPayLimit=Int32.Parse(strArray[5]);
				this.m_ItemIDList.Add(Int32.Parse(strArray[6]));
				this.m_ItemIDList.Add(Int32.Parse(strArray[7]));
				this.m_ItemIDList.Add(Int32.Parse(strArray[8]));
				this.m_ItemNumList.Add(Int32.Parse(strArray[9]));
				this.m_ItemNumList.Add(Int32.Parse(strArray[10]));
				this.m_ItemNumList.Add(Int32.Parse(strArray[11]));
				this.m_LimitBuyNum=Int32.Parse(strArray[12]);
				this.m_Quality=Int32.Parse(strArray[13]);
				this.m_ItemName=strArray[14];
				this.m_ItemValidTime=Int32.Parse(strArray[15]);
				this.m_CoolingTime=Int32.Parse(strArray[16]);
				this.m_Weight=Int32.Parse(strArray[17]);
				this.m_PushNum=Int32.Parse(strArray[18]);
				this.m_MoneyType=Int32.Parse(strArray[19]);
				this.m_CcurPrice=Int32.Parse(strArray[20]);
				this.m_RmbTabId=Int32.Parse(strArray[21]);
				this.m_ParamList.Add(Int32.Parse(strArray[22]));
				this.m_ParamList.Add(Int32.Parse(strArray[23]));
				this.m_ParamList.Add(Int32.Parse(strArray[24]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[25]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[26]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[27]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[28]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[29]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[30]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[31]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[32]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[33]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[34]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[35]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[36]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[37]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[38]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[39]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[40]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[41]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[42]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[43]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[44]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[45]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[46]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[47]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[48]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[49]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[50]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[51]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[52]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[53]));
				this.m_ParamItemIdList.Add(Int32.Parse(strArray[54]));
				this.mIsInit=true;
				// Releasing the text after parsing lets the string be collected. The mIsInit flag
				// set just above keeps Init from running a second time.
				this.dataRow=string.Empty;
			}
			/// <summary>
			/// False by default. Set by a full Load or by Init, and checked by every getter except
			/// ID.
			/// </summary>
			private bool mIsInit;
		}
		/// <summary>
		/// Closes the generic DataInstance over this row type and adds no members of its own.
		/// </summary>
		public class Tab_TaiGuRelicShopItemProvider:DataInstance<Tab_TaiGuRelicShopItem>{
		}
}
