/*
 * Defines one offline friend message and its container for protobuf-net.
 * WELTATROFriendOfflineMsgUnit holds sender and receiver ids, a send time, the sender name, the
 * message text, Type and MsgResult codes, three repeated lists and UnitType. It also holds
 * optional attachments: a deal record, a friend profile, an artifact, sound data and further int
 * codes. WELTATROFriendOfflineMsg only wraps a list of these units. Tags 1–7 and 11 are marked
 * IsRequired = true, tags 8–10 are lists, and tags 12–24 are IsRequired = false. Every non-list
 * member uses the setter-raised flag and XxxSpecified property, with a null test added for
 * reference types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	[MessageAttribute(1875)]
	[ProtoContract()]
	public class WELTATROFriendOfflineMsgUnit
	{
		private bool SenderGuidHasVal;
		/// <summary>
		/// SenderGuid and RecGuid are independent longs. Nothing here checks that they differ or
		/// that either is non-zero.
		/// </summary>
		public long _SenderGuid;
		[ProtoMember( 1, IsRequired = true )]
		public long SenderGuid
		{
			get
			{
				return _SenderGuid;
			}
			set
			{
				_SenderGuid = value;
				SenderGuidHasVal = true;
			}
		}
		public bool SenderGuidSpecified
		{
			get
			{
				return SenderGuidHasVal;
			}
		}
		private bool RecGuidHasVal;
		public long _RecGuid;
		[ProtoMember( 2, IsRequired = true )]
		public long RecGuid
		{
			get
			{
				return _RecGuid;
			}
			set
			{
				_RecGuid = value;
				RecGuidHasVal = true;
			}
		}
		public bool RecGuidSpecified
		{
			get
			{
				return RecGuidHasVal;
			}
		}
		private bool SendTimeHasVal;
		public long _SendTime;
		[ProtoMember( 3, IsRequired = true )]
		public long SendTime
		{
			get
			{
				return _SendTime;
			}
			set
			{
				_SendTime = value;
				SendTimeHasVal = true;
			}
		}
		public bool SendTimeSpecified
		{
			get
			{
				return SendTimeHasVal;
			}
		}
		private bool SenderNameHasVal;
		/// <summary>
		/// SenderName and Message are tagged required, but their Specified checks still return
		/// false when null. A unit built without them therefore reports both as absent.
		/// </summary>
		public string _SenderName;
		[ProtoMember( 4, IsRequired = true )]
		public string SenderName
		{
			get
			{
				return _SenderName;
			}
			set
			{
				_SenderName = value;
				SenderNameHasVal = true;
			}
		}
		public bool SenderNameSpecified
		{
			get
			{
				if(this.SenderName == null)
				{
					return false;
				}
				return SenderNameHasVal;
			}
		}
		private bool MessageHasVal;
		public string _Message;
		[ProtoMember( 5, IsRequired = true )]
		public string Message
		{
			get
			{
				return _Message;
			}
			set
			{
				_Message = value;
				MessageHasVal = true;
			}
		}
		public bool MessageSpecified
		{
			get
			{
				if(this.Message == null)
				{
					return false;
				}
				return MessageHasVal;
			}
		}
		private bool TypeHasVal;
		public int _Type;
		[ProtoMember( 6, IsRequired = true )]
		public int Type
		{
			get
			{
				return _Type;
			}
			set
			{
				_Type = value;
				TypeHasVal = true;
			}
		}
		public bool TypeSpecified
		{
			get
			{
				return TypeHasVal;
			}
		}
		private bool MsgResultHasVal;
		public int _MsgResult;
		[ProtoMember( 7, IsRequired = true )]
		public int MsgResult
		{
			get
			{
				return _MsgResult;
			}
			set
			{
				_MsgResult = value;
				MsgResultHasVal = true;
			}
		}
		public bool MsgResultSpecified
		{
			get
			{
				return MsgResultHasVal;
			}
		}
		[ProtoMember(8)]
		public List<UrlData> UrlData = new List<UrlData>();
		[ProtoMember(9)]
		public List<int> ItemIdList = new List<int>();
		[ProtoMember(10)]
		public List<int> ItemCountList = new List<int>();
		private bool UnitTypeHasVal;
		public int _UnitType;
		[ProtoMember( 11, IsRequired = true )]
		public int UnitType
		{
			get
			{
				return _UnitType;
			}
			set
			{
				_UnitType = value;
				UnitTypeHasVal = true;
			}
		}
		public bool UnitTypeSpecified
		{
			get
			{
				return UnitTypeHasVal;
			}
		}
		private bool DealRecordHasVal;
		/// <summary>
		/// Embeds a WELTATROAuctionDealRecord. Like the other object slots from tag 12 on, it is
		/// optional and reads as absent while null.
		/// </summary>
		public WELTATROAuctionDealRecord _DealRecord;
		[ProtoMember( 12, IsRequired = false )]
		public WELTATROAuctionDealRecord DealRecord
		{
			get
			{
				return _DealRecord;
			}
			set
			{
				_DealRecord = value;
				DealRecordHasVal = true;
			}
		}
		public bool DealRecordSpecified
		{
			get
			{
				if(this.DealRecord == null)
				{
					return false;
				}
				return DealRecordHasVal;
			}
		}
		private bool FriendMemberHasVal;
		/// <summary>
		/// WELTATROFriendMember has its own Name, Menpai and Sex members. This class does not copy
		/// between them and SenderName, MenPai and Sex, so the two sets can disagree.
		/// </summary>
		public WELTATROFriendMember _FriendMember;
		[ProtoMember( 13, IsRequired = false )]
		public WELTATROFriendMember FriendMember
		{
			get
			{
				return _FriendMember;
			}
			set
			{
				_FriendMember = value;
				FriendMemberHasVal = true;
			}
		}
		public bool FriendMemberSpecified
		{
			get
			{
				if(this.FriendMember == null)
				{
					return false;
				}
				return FriendMemberHasVal;
			}
		}
		private bool ArtifactUnitHasVal;
		public WELTATROArtifactUnit _ArtifactUnit;
		[ProtoMember( 14, IsRequired = false )]
		public WELTATROArtifactUnit ArtifactUnit
		{
			get
			{
				return _ArtifactUnit;
			}
			set
			{
				_ArtifactUnit = value;
				ArtifactUnitHasVal = true;
			}
		}
		public bool ArtifactUnitSpecified
		{
			get
			{
				if(this.ArtifactUnit == null)
				{
					return false;
				}
				return ArtifactUnitHasVal;
			}
		}
		private bool IsForeverHasVal;
		/// <summary>
		/// Assigning false raises the flag, so IsForeverSpecified separates an explicit false from
		/// a value never assigned, even though both read back false from the getter.
		/// </summary>
		public bool _IsForever;
		[ProtoMember( 15, IsRequired = false )]
		public bool IsForever
		{
			get
			{
				return _IsForever;
			}
			set
			{
				_IsForever = value;
				IsForeverHasVal = true;
			}
		}
		public bool IsForeverSpecified
		{
			get
			{
				return IsForeverHasVal;
			}
		}
		private bool SoundDataGuidHasVal;
		/// <summary>
		/// SoundDataGuid, SoundData and SoundDataLength are three separate optional members. None
		/// is derived from another; for example, SoundDataLength is not computed from the length of
		/// SoundData.
		/// </summary>
		public ulong _SoundDataGuid;
		[ProtoMember( 16, IsRequired = false )]
		public ulong SoundDataGuid
		{
			get
			{
				return _SoundDataGuid;
			}
			set
			{
				_SoundDataGuid = value;
				SoundDataGuidHasVal = true;
			}
		}
		public bool SoundDataGuidSpecified
		{
			get
			{
				return SoundDataGuidHasVal;
			}
		}
		private bool SoundDataHasVal;
		/// <summary>
		/// A null array reads as absent. An empty array passes the null test and is reported as set
		/// once assigned.
		/// </summary>
		public byte[] _SoundData;
		[ProtoMember( 17, IsRequired = false )]
		public byte[] SoundData
		{
			get
			{
				return _SoundData;
			}
			set
			{
				_SoundData = value;
				SoundDataHasVal = true;
			}
		}
		public bool SoundDataSpecified
		{
			get
			{
				if(this.SoundData == null)
				{
					return false;
				}
				return SoundDataHasVal;
			}
		}
		private bool SoundDataLengthHasVal;
		/// <summary>
		/// Assigning 0f still marks this member set. Any float, NaN included, is stored without
		/// checks.
		/// </summary>
		public float _SoundDataLength;
		[ProtoMember( 18, IsRequired = false )]
		public float SoundDataLength
		{
			get
			{
				return _SoundDataLength;
			}
			set
			{
				_SoundDataLength = value;
				SoundDataLengthHasVal = true;
			}
		}
		public bool SoundDataLengthSpecified
		{
			get
			{
				return SoundDataLengthHasVal;
			}
		}
		private bool MenPaiHasVal;
		public int _MenPai;
		[ProtoMember( 19, IsRequired = false )]
		public int MenPai
		{
			get
			{
				return _MenPai;
			}
			set
			{
				_MenPai = value;
				MenPaiHasVal = true;
			}
		}
		public bool MenPaiSpecified
		{
			get
			{
				return MenPaiHasVal;
			}
		}
		private bool VipLvlHasVal;
		public int _VipLvl;
		[ProtoMember( 20, IsRequired = false )]
		public int VipLvl
		{
			get
			{
				return _VipLvl;
			}
			set
			{
				_VipLvl = value;
				VipLvlHasVal = true;
			}
		}
		public bool VipLvlSpecified
		{
			get
			{
				return VipLvlHasVal;
			}
		}
		private bool HeadPeiShiIdHasVal;
		public int _HeadPeiShiId;
		[ProtoMember( 21, IsRequired = false )]
		public int HeadPeiShiId
		{
			get
			{
				return _HeadPeiShiId;
			}
			set
			{
				_HeadPeiShiId = value;
				HeadPeiShiIdHasVal = true;
			}
		}
		public bool HeadPeiShiIdSpecified
		{
			get
			{
				return HeadPeiShiIdHasVal;
			}
		}
		private bool ChatPeiShiIdHasVal;
		public int _ChatPeiShiId;
		[ProtoMember( 22, IsRequired = false )]
		public int ChatPeiShiId
		{
			get
			{
				return _ChatPeiShiId;
			}
			set
			{
				_ChatPeiShiId = value;
				ChatPeiShiIdHasVal = true;
			}
		}
		public bool ChatPeiShiIdSpecified
		{
			get
			{
				return ChatPeiShiIdHasVal;
			}
		}
		private bool EmotionIdHasVal;
		public int _EmotionId;
		[ProtoMember( 23, IsRequired = false )]
		public int EmotionId
		{
			get
			{
				return _EmotionId;
			}
			set
			{
				_EmotionId = value;
				EmotionIdHasVal = true;
			}
		}
		public bool EmotionIdSpecified
		{
			get
			{
				return EmotionIdHasVal;
			}
		}
		private bool SexHasVal;
		public int _Sex;
		[ProtoMember( 24, IsRequired = false )]
		public int Sex
		{
			get
			{
				return _Sex;
			}
			set
			{
				_Sex = value;
				SexHasVal = true;
			}
		}
		public bool SexSpecified
		{
			get
			{
				return SexHasVal;
			}
		}
	}

	/// <summary>
	/// Container message: a single list of units under tag 1, created empty so callers can append
	/// directly. It has no Specified logic because lists carry none.
	/// </summary>
	[MessageAttribute(1876)]
	[ProtoContract()]
	public class WELTATROFriendOfflineMsg
	{
		[ProtoMember(1)]
		public List<WELTATROFriendOfflineMsgUnit> OfflineMsgUnits = new List<WELTATROFriendOfflineMsgUnit>();
	}
}
