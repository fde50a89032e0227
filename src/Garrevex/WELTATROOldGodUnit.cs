/*
 * Groups one entry's id with its equipped items, its inlay units and two integer lists,
 * StrengthenLevel and StrengthenExp, and is listed in WELTATROOldGodData.GodList.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Garrevex
{
	[global::MessageAttribute((ushort)2150)]
	[ProtoContract()]
	public class WELTATROOldGodUnit
	{
	private bool IdHasVal = false;
		public int _Id;
		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get { return _Id; }
			set { IdHasVal = true; _Id = value; }
		}
	
		public bool IdSpecified
		{
			get { object v = this.Id; return IdHasVal;}
		}
	
		[ProtoMember(2)]
		public List<WELTATROOldGodItemUnit> EquipList = new List<WELTATROOldGodItemUnit>();
		[ProtoMember(3)]
		public List<WELTATROOldGodInlayUnit> InlayList = new List<WELTATROOldGodInlayUnit>();
		/// <summary>
		/// The two strengthen lists are separate fields; nothing here keeps their lengths equal.
		/// </summary>
		[ProtoMember(4)]
		public List<int> StrengthenLevel = new List<int>();
		[ProtoMember(5)]
		public List<int> StrengthenExp = new List<int>();
	}
}
