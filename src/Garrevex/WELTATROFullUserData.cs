/*
 * Protobuf-net message that bundles seven nested user-data objects as required members 1 to 7.
 * Every setter stores the reference and raises a private flag. Every Specified property needs both
 * that flag and a non-null reference, so assigning null through a setter still leaves the member
 * unspecified.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using UnityEngine;

namespace Garrevex
{
	[global::MessageAttribute((ushort)1813)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class WELTATROFullUserData
	{
		/// <summary>
		/// Each HasVal flag pairs with the public field below it; writing the field directly skips
		/// the flag, so the Specified property stays false even when the field holds an object.
		/// </summary>
		private bool basedataHasVal;
		public global::Garrevex.WELTATROBaseData _basedata;
		private bool bytesdataHasVal;
		public global::Garrevex.WELTATROBytesData _bytesdata;
		private bool missionHasVal;
		public global::Garrevex.WELTATROMission _mission;
		private bool bagHasVal;
		public global::Garrevex.WELTATROComItemBag _bag;
		private bool binarydataHasVal;
		public global::Garrevex.WELTATROUserBinaryData _binarydata;
		private bool auctionHasVal;
		public global::Garrevex.WELTATROAuction _auction;
		private bool friendHasVal;
		public global::Garrevex.WELTATROFriend _friend;
		/// <summary>
		/// The member numbers 1 through 7 are the wire tags, so renumbering any of them changes how
		/// existing payloads map onto these properties.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public global::Garrevex.WELTATROBaseData basedata
		{
			get { return _basedata; }
			set { _basedata = value; basedataHasVal = true; }
		}
		public bool basedataSpecified
		{
			// Example: after basedata = null the flag is true but the reference is null, so this
			// returns false; after an object is assigned it returns true.
			get { return this.basedata != null && basedataHasVal; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public global::Garrevex.WELTATROBytesData bytesdata
		{
			get { return _bytesdata; }
			set { _bytesdata = value; bytesdataHasVal = true; }
		}
		public bool bytesdataSpecified
		{
			get { return this.bytesdata != null && bytesdataHasVal; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true)]
		public global::Garrevex.WELTATROMission mission
		{
			get { return _mission; }
			set { _mission = value; missionHasVal = true; }
		}
		public bool missionSpecified
		{
			get { return this.mission != null && missionHasVal; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true)]
		public global::Garrevex.WELTATROComItemBag bag
		{
			get { return _bag; }
			set { _bag = value; bagHasVal = true; }
		}
		public bool bagSpecified
		{
			get { return this.bag != null && bagHasVal; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = true)]
		public global::Garrevex.WELTATROUserBinaryData binarydata
		{
			get { return _binarydata; }
			set { _binarydata = value; binarydataHasVal = true; }
		}
		public bool binarydataSpecified
		{
			get { return this.binarydata != null && binarydataHasVal; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = true)]
		public global::Garrevex.WELTATROAuction auction
		{
			get { return _auction; }
			set { _auction = value; auctionHasVal = true; }
		}
		public bool auctionSpecified
		{
			get { return this.auction != null && auctionHasVal; }
		}
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true)]
		public global::Garrevex.WELTATROFriend friend
		{
			get { return _friend; }
			set { _friend = value; friendHasVal = true; }
		}
		public bool friendSpecified
		{
			get { return this.friend != null && friendHasVal; }
		}
	}
}
