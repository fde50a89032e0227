/*
 * Describes one diamond by an integer id, a 64-bit guid and a bind flag; it appears in
 * WELTATROOldGodData.DiamondList and as the Diamond of a WELTATROOldGodIndexUnit.
 */
using ProtoBuf;
using System;
namespace Garrevex
{
	[global::MessageAttribute((ushort)2154)]
	[ProtoContract()]
	public class WELTATROOldGodDiamondUnit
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
	private bool GuidHasVal = false;
		public long _Guid;
		[ProtoMember(2, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set { GuidHasVal = true; _Guid = value; }
		}
	
		public bool GuidSpecified
		{
			get { object v = this.Guid; return GuidHasVal;}
		}
	private bool IsBindHasVal = false;
		public bool _IsBind;
		/// <summary>
		/// Setting IsBind to false through the property still raises IsBindHasVal, so the flag
		/// records assignment rather than the value.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public bool IsBind
		{
			get { return _IsBind; }
			set { IsBindHasVal = true; _IsBind = value; }
		}
	
		public bool IsBindSpecified
		{
			get { object v = this.IsBind; return IsBindHasVal;}
		}
	}
}
