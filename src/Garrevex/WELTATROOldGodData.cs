/*
 * Roots a tree of messages. GodList holds WELTATROOldGodUnit entries, which in turn hold item and
 * inlay units. BagList and DiamondList hold loose item and diamond units, alongside a selected id
 * and two point totals. Each scalar records presence through a flag raised by its setter and read
 * by its Specified property.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace Garrevex
{
	[global::MessageAttribute((ushort)2149)]
	[ProtoContract()]
	public class WELTATROOldGodData
	{
	private bool SelectGodIdHasVal = false;
		public int _SelectGodId;
		[ProtoMember(1, IsRequired = true)]
		public int SelectGodId
		{
			get { return _SelectGodId; }
			set { SelectGodIdHasVal = true; _SelectGodId = value; }
		}
	
		public bool SelectGodIdSpecified
		{
			get { object v = this.SelectGodId; return SelectGodIdHasVal;}
		}
	
		/// <summary>
		/// Tags 4 to 6 are declared before tags 2 and 3; the tag numbers, not this order, identify
		/// each member when the message is encoded.
		/// </summary>
		[ProtoMember(4)]
		public List<WELTATROOldGodItemUnit> BagList = new List<WELTATROOldGodItemUnit>();
		[ProtoMember(5)]
		public List<WELTATROOldGodDiamondUnit> DiamondList = new List<WELTATROOldGodDiamondUnit>();
		[ProtoMember(6)]
		public List<WELTATROOldGodUnit> GodList = new List<WELTATROOldGodUnit>();
	private bool ItemPointHasVal = false;
		public int _ItemPoint;
		[ProtoMember(2, IsRequired = true)]
		public int ItemPoint
		{
			get { return _ItemPoint; }
			set { ItemPointHasVal = true; _ItemPoint = value; }
		}
	
		public bool ItemPointSpecified
		{
			get { object v = this.ItemPoint; return ItemPointHasVal;}
		}
	private bool DiamondPointHasVal = false;
		public int _DiamondPoint;
		[ProtoMember(3, IsRequired = true)]
		public int DiamondPoint
		{
			get { return _DiamondPoint; }
			set { DiamondPointHasVal = true; _DiamondPoint = value; }
		}
	
		public bool DiamondPointSpecified
		{
			get { object v = this.DiamondPoint; return DiamondPointHasVal;}
		}
	}
}
