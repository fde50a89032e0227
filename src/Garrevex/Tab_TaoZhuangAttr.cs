/*
 * Holds one row of a tab-separated set-attribute table and uses the same delayed parsing as the
 * shop row type. When DataProvider.IsDelayLoad is set, Load keeps the text and parses only the ID.
 * The first read of any other property then runs Init to parse columns 1 to 10.
 */
using System;
using System.Collections.Generic;

namespace Garrevex{
		public class Tab_TaoZhuangAttr : IDataUnit {
			private int m_ID;
			///<summary>
			///￥套装ID$TaoZhuangBase$0
			///</summary>
			private int m_TaoZhuangId;
			///<summary>
			///$套装生效数量
			///</summary>
			private int m_Quantity;
			/// <summary>
			/// AttrList and AttrValueList are filled from alternating columns: 3, 5, 7, 9 for the
			/// first and 4, 6, 8, 10 for the second. Entry i of each therefore comes from adjacent
			/// columns, such as columns 5 and 6 for i = 1, and both lists end with four entries.
			/// </summary>
			private List<int> m_AttrList=new List<int>();
			private List<int> m_AttrValueList=new List<int>();
			public int ID{
				get{
					return m_ID;
				}
				set{
					m_ID=value;
				}
			}
			///<summary>
			///￥套装ID$TaoZhuangBase$0
			///</summary>
			public int TaoZhuangId{
				get{
					if(!mIsInit){
						Init();
					}
					return m_TaoZhuangId;
				}
				set{
					m_TaoZhuangId=value;
				}
			}
			///<summary>
			///$套装生效数量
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
			public List<int> AttrList{
				get{
					if(!mIsInit){
						Init();
					}
					return m_AttrList;
				}
				set{
					m_AttrList=value;
				}
			}
			public List<int> AttrValueList{
				get{
					if(!mIsInit){
						Init();
					}
					return m_AttrValueList;
				}
				set{
					m_AttrValueList=value;
				}
			}
			private string dataRow = string.Empty;
			public void Load(string dataRow) {
				if (DataProvider.IsDelayLoad) {
					this.dataRow = dataRow;
					// Parses only the text before the first tab and keeps the whole row for Init.
					// A row without a tab makes Substring throw.
					m_ID=Int32.Parse(dataRow.Substring(0,dataRow.IndexOf('\t')));
					return;
				}
				var strArray = dataRow.Split('\t');
				this.m_ID=Int32.Parse(strArray[0]);
				this.m_TaoZhuangId=Int32.Parse(strArray[1]);
				this.m_Quantity=Int32.Parse(strArray[2]);
				this.m_AttrList.Add(Int32.Parse(strArray[3]));
				this.m_AttrValueList.Add(Int32.Parse(strArray[4]));
				this.m_AttrList.Add(Int32.Parse(strArray[5]));
				this.m_AttrValueList.Add(Int32.Parse(strArray[6]));
				this.m_AttrList.Add(Int32.Parse(strArray[7]));
				this.m_AttrValueList.Add(Int32.Parse(strArray[8]));
				this.m_AttrList.Add(Int32.Parse(strArray[9]));
				this.m_AttrValueList.Add(Int32.Parse(strArray[10]));
				this.mIsInit=true;
			}
			public int GetId(){
				return ID;
			}
			/// <summary>
			/// Skips column 0, which Load already parsed, and appends in the same alternating order
			/// as Load. It then clears the text so the row cannot be parsed twice.
			/// </summary>
			private void Init(){
				var strArray = dataRow.Split('\t');
				this.m_TaoZhuangId=Int32.Parse(strArray[1]);
				this.m_Quantity=Int32.Parse(strArray[2]);
				this.m_AttrList.Add(Int32.Parse(strArray[3]));
				this.m_AttrValueList.Add(Int32.Parse(strArray[4]));
				this.m_AttrList.Add(Int32.Parse(strArray[5]));
				this.m_AttrValueList.Add(Int32.Parse(strArray[6]));
				this.m_AttrList.Add(Int32.Parse(strArray[7]));
				this.m_AttrValueList.Add(Int32.Parse(strArray[8]));
				this.m_AttrList.Add(Int32.Parse(strArray[9]));
				this.m_AttrValueList.Add(Int32.Parse(strArray[10]));
				this.mIsInit=true;
				this.dataRow=string.Empty;
			}
			private bool mIsInit;
		}
		public class Tab_TaoZhuangAttrProvider:DataInstance<Tab_TaoZhuangAttr>{
		}
}
