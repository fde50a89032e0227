/*
 * Holds one row of a tab-separated set table: a name, several integers, four six-entry integer
 * lists and two text columns. Load either parses all 32 columns at once or, when
 * DataProvider.IsDelayLoad is set, parses only the leading ID and keeps the row. Init then parses
 * the rest on the first read of any property other than ID. Init must reproduce Load's column
 * layout exactly, because both methods index the same split row.
 */
using System;
using System.Collections.Generic;

namespace Garrevex{
		/// <summary>
		/// A row must contain at least 32 tab-separated columns. With fewer, indexing past the end
		/// throws IndexOutOfRangeException in Load or Init.
		/// </summary>
		public class Tab_TaoZhuangBase : IDataUnit {
			private int m_ID;
			///<summary>
			///套装名字
			///</summary>
			private string m_Name;
			///<summary>
			///图标Icon/equipicon.ab$142$
			///</summary>
			private int m_Icon;
			///<summary>
			///套装等级
			///</summary>
			private int m_Level;
			///<summary>
			///获得套装条件
			///</summary>
			private int m_Quantity;
			///<summary>
			///变身模型ID
			///</summary>
			private int m_ModelID;
			/// <summary>
			/// Filled from columns 6–11, giving six entries in column order.
			/// </summary>
			private List<int> m_ItemIdList=new List<int>();
			/// <summary>
			/// ///门派头发 (4:化生, 200:合欢,201:武仙,202:天墉,203:昆仑,204:烛龙)
			/// </summary>
			private List<int> m_MenPaiHairList=new List<int>();
			/// <summary>
			/// ///门派衣服 (4:化生, 200:合欢,201:武仙,202:天墉,203:昆仑,204:烛龙)
			/// </summary>
			private List<int> m_MenPaiClothesList=new List<int>();
			/// <summary>
			/// The hair, clothes and weapon lists each take six consecutive columns: 12–17, 18–23
			/// and 24–29. The same position in each list therefore comes from columns six places
			/// apart; for example, position 0 comes from columns 12, 18 and 24.
			/// </summary>
			private List<int> m_MenPaiWeaponList=new List<int>();
			///<summary>
			///配饰背景UIAtlas/DynPicAtlas/YK_LM_Tk_df_beijing.png$300$
			///</summary>
			private string m_PeiShiQiPao;
			///<summary>
			///配饰头像Icon/equipicon.ab$308$
			///</summary>
			private string m_PeiShiTouXiang;
			/// <summary>
			/// Set by Load in both modes, so reading it never triggers Init.
			/// </summary>
			public int ID{
				get{
					return m_ID;
				}
				set{
					m_ID=value;
				}
			}
			///<summary>
			///套装名字
			///</summary>
			public string Name{
				// Like every getter after it, a first read in delay mode parses the whole row. The
				// parsing cost falls on whichever property is read first.
				get{
					if(!mIsInit){
						Init();
					}
					return m_Name;
				}
				set{
					m_Name=value;
				}
			}
			///<summary>
			///图标Icon/equipicon.ab$142$
			///</summary>
			public int Icon{
				get{
					if(!mIsInit){
						Init();
					}
					return m_Icon;
				}
				set{
					m_Icon=value;
				}
			}
			///<summary>
			///套装等级
			///</summary>
			public int Level{
				get{
					if(!mIsInit){
						Init();
					}
					return m_Level;
				}
				set{
					m_Level=value;
				}
			}
			///<summary>
			///获得套装条件
			///</summary>
			public int Quantity{
				get{
					if(!mIsInit){
						Init();
					}
					return m_Quantity;
				}
				set{
					m_Quantity=value;
				}
			}
			///<summary>
			///变身模型ID
			///</summary>
			public int ModelID{
				get{
					if(!mIsInit){
						Init();
					}
					return m_ModelID;
				}
				set{
					m_ModelID=value;
				}
			}
			public List<int> ItemIdList{
				get{
					if(!mIsInit){
						Init();
					}
					return m_ItemIdList;
				}
				set{
					m_ItemIdList=value;
				}
			}
			/// <summary>
			/// ///门派头发 (4:化生, 200:合欢,201:武仙,202:天墉,203:昆仑,204:烛龙)
			/// </summary>
			public List<int> MenPaiHairList{
				// Returns the stored list itself, so edits made through it persist on this row.
				get{
					if(!mIsInit){
						Init();
					}
					return m_MenPaiHairList;
				}
				set{
					m_MenPaiHairList=value;
				}
			}
			/// <summary>
			/// ///门派衣服 (4:化生, 200:合欢,201:武仙,202:天墉,203:昆仑,204:烛龙)
			/// </summary>
			public List<int> MenPaiClothesList{
				get{
					if(!mIsInit){
						Init();
					}
					return m_MenPaiClothesList;
				}
				set{
					m_MenPaiClothesList=value;
				}
			}
			public List<int> MenPaiWeaponList{
				get{
					if(!mIsInit){
						Init();
					}
					return m_MenPaiWeaponList;
				}
				set{
					m_MenPaiWeaponList=value;
				}
			}
			///<summary>
			///配饰背景UIAtlas/DynPicAtlas/YK_LM_Tk_df_beijing.png$300$
			///</summary>
			public string PeiShiQiPao{
				get{
					if(!mIsInit){
						Init();
					}
					return m_PeiShiQiPao;
				}
				set{
					m_PeiShiQiPao=value;
				}
			}
			///<summary>
			///配饰头像Icon/equipicon.ab$308$
			///</summary>
			public string PeiShiTouXiang{
				get{
					if(!mIsInit){
						Init();
					}
					return m_PeiShiTouXiang;
				}
				set{
					m_PeiShiTouXiang=value;
				}
			}
			/// <summary>
			/// Raw text held only between a delayed Load and Init. It is empty at every other time.
			/// </summary>
			private string dataRow = string.Empty;
			public void Load(string dataRow) {
				if (DataProvider.IsDelayLoad) {
					this.dataRow = dataRow;
					// For a row starting "5\t…", IndexOf returns 1 and Substring(0, 1) yields "5".
					// No tab in the row makes Substring throw ArgumentOutOfRangeException.
					m_ID=Int32.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
					return;
				}
				// Split keeps blank fields, so each value stays at its fixed index. A blank
				// numeric field then fails in Int32.Parse.
				var strArray = dataRow.Split('\t');
				this.m_ID=Int32.Parse(strArray[0]);
				this.m_Name=strArray[1];
				this.m_Icon=Int32.Parse(strArray[2]);
				this.m_Level=Int32.Parse(strArray[3]);
				this.m_Quantity=Int32.Parse(strArray[4]);
				this.m_ModelID=Int32.Parse(strArray[5]);
				this.m_ItemIdList.Add(Int32.Parse(strArray[6]));
				this.m_ItemIdList.Add(Int32.Parse(strArray[7]));
				this.m_ItemIdList.Add(Int32.Parse(strArray[8]));
				this.m_ItemIdList.Add(Int32.Parse(strArray[9]));
				this.m_ItemIdList.Add(Int32.Parse(strArray[10]));
				this.m_ItemIdList.Add(Int32.Parse(strArray[11]));
				this.m_MenPaiHairList.Add(Int32.Parse(strArray[12]));
				this.m_MenPaiHairList.Add(Int32.Parse(strArray[13]));
				this.m_MenPaiHairList.Add(Int32.Parse(strArray[14]));
				this.m_MenPaiHairList.Add(Int32.Parse(strArray[15]));
				this.m_MenPaiHairList.Add(Int32.Parse(strArray[16]));
				this.m_MenPaiHairList.Add(Int32.Parse(strArray[17]));
				this.m_MenPaiClothesList.Add(Int32.Parse(strArray[18]));
				this.m_MenPaiClothesList.Add(Int32.Parse(strArray[19]));
				this.m_MenPaiClothesList.Add(Int32.Parse(strArray[20]));
				this.m_MenPaiClothesList.Add(Int32.Parse(strArray[21]));
				this.m_MenPaiClothesList.Add(Int32.Parse(strArray[22]));
				this.m_MenPaiClothesList.Add(Int32.Parse(strArray[23]));
				this.m_MenPaiWeaponList.Add(Int32.Parse(strArray[24]));
				this.m_MenPaiWeaponList.Add(Int32.Parse(strArray[25]));
				this.m_MenPaiWeaponList.Add(Int32.Parse(strArray[26]));
				this.m_MenPaiWeaponList.Add(Int32.Parse(strArray[27]));
				this.m_MenPaiWeaponList.Add(Int32.Parse(strArray[28]));
				this.m_MenPaiWeaponList.Add(Int32.Parse(strArray[29]));
				// The last two columns are stored as text, unlike Icon in column 2, which is
				// parsed as an integer.
				this.m_PeiShiQiPao=strArray[30];
				this.m_PeiShiTouXiang=strArray[31];
				// Setting the flag here means no getter calls Init for a fully loaded row.
				this.mIsInit=true;
			}
			public int GetId(){
				return ID;
			}
			/// <summary>
			/// Starts at column 1 because Load already stored the ID. It appends to the lists, so
			/// it depends on them still being empty.
			/// </summary>
			private void Init(){
				var strArray = dataRow.Split('\t');
				this.m_Name=strArray[1];
				this.m_Icon=Int32.Parse(strArray[2]);
				this.m_Level=Int32.Parse(strArray[3]);
				this.m_Quantity=Int32.Parse(strArray[4]);
				this.m_ModelID=Int32.Parse(strArray[5]);
				this.m_ItemIdList.Add(Int32.Parse(strArray[6]));
				this.m_ItemIdList.Add(Int32.Parse(strArray[7]));
				this.m_ItemIdList.Add(Int32.Parse(strArray[8]));
				this.m_ItemIdList.Add(Int32.Parse(strArray[9]));
				this.m_ItemIdList.Add(Int32.Parse(strArray[10]));
				this.m_ItemIdList.Add(Int32.Parse(strArray[11]));
				this.m_MenPaiHairList.Add(Int32.Parse(strArray[12]));
				this.m_MenPaiHairList.Add(Int32.Parse(strArray[13]));
				this.m_MenPaiHairList.Add(Int32.Parse(strArray[14]));
				this.m_MenPaiHairList.Add(Int32.Parse(strArray[15]));
				this.m_MenPaiHairList.Add(Int32.Parse(strArray[16]));
				this.m_MenPaiHairList.Add(Int32.Parse(strArray[17]));
				this.m_MenPaiClothesList.Add(Int32.Parse(strArray[18]));
				this.m_MenPaiClothesList.Add(Int32.Parse(strArray[19]));
				this.m_MenPaiClothesList.Add(Int32.Parse(strArray[20]));
				this.m_MenPaiClothesList.Add(Int32.Parse(strArray[21]));
				this.m_MenPaiClothesList.Add(Int32.Parse(strArray[22]));
				this.m_MenPaiClothesList.Add(Int32.Parse(strArray[23]));
				this.m_MenPaiWeaponList.Add(Int32.Parse(strArray[24]));
				this.m_MenPaiWeaponList.Add(Int32.Parse(strArray[25]));
				this.m_MenPaiWeaponList.Add(Int32.Parse(strArray[26]));
				this.m_MenPaiWeaponList.Add(Int32.Parse(strArray[27]));
				this.m_MenPaiWeaponList.Add(Int32.Parse(strArray[28]));
				this.m_MenPaiWeaponList.Add(Int32.Parse(strArray[29]));
				this.m_PeiShiQiPao=strArray[30];
				this.m_PeiShiTouXiang=strArray[31];
				this.mIsInit=true;
				// Clears the text once parsed. The mIsInit flag just above stops any further Init
				// call.
				this.dataRow=string.Empty;
			}
			/// <summary>
			/// False until a full Load or Init completes, and checked by every getter except ID.
			/// </summary>
			private bool mIsInit;
		}
		/// <summary>
		/// Closes the generic DataInstance over this row type and adds no members of its own.
		/// </summary>
		public class Tab_TaoZhuangBaseProvider:DataInstance<Tab_TaoZhuangBase>{
		}
}
