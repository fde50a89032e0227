/*
 * Places one WELTATROOldGodDiamondUnit at an integer index, and is listed in
 * WELTATROOldGodInlayUnit.IndexList.
 */
using ProtoBuf;
using System;
namespace Garrevex
{
	[global::MessageAttribute((ushort)2152)]
	[ProtoContract()]
	public class WELTATROOldGodIndexUnit
	{
	private bool IndexHasVal = false;
		public int _Index;
		[ProtoMember(1, IsRequired = true)]
		public int Index
		{
			get { return _Index; }
			set { IndexHasVal = true; _Index = value; }
		}
	
		public bool IndexSpecified
		{
			get { object v = this.Index; return IndexHasVal;}
		}
	private bool DiamondHasVal = false;
		public WELTATROOldGodDiamondUnit _Diamond;
		[ProtoMember(2, IsRequired = true)]
		public WELTATROOldGodDiamondUnit Diamond
		{
			get { return _Diamond; }
			set { DiamondHasVal = true; _Diamond = value; }
		}
	
		public bool DiamondSpecified
		{
			// Diamond is a reference, so it reports specified only when a non-null unit was
			// assigned through the setter.
			get { object v = this.Diamond; return Diamond != null && DiamondHasVal;}
		}
	}
}
