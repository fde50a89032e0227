/*
 * Protobuf contract, under MessageAttribute number 10, with six int members: nIdBoss, nIdString,
 * ChannalType, Capital, Dividend and BossRoleBaseId. Only nIdString and BossRoleBaseId are
 * IsRequired; the rest are optional. Each property setter raises a private HasVal flag, and the
 * matching Specified property returns it, so protobuf-net skips members that were never assigned.
 */
using Lidgren.Network;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)10)]
	[global::ProtoBuf.ProtoContract()]
	public class GC_BossTip
	{
		
		private bool nIdBossHasVal;
		public int _nIdBoss;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"nIdBoss", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nIdBoss
		{
			get { return _nIdBoss; }
			set { _nIdBoss = value; nIdBossHasVal=true;}
		}
		public bool nIdBossSpecified
		{
			get { var x = nIdBoss;return nIdBossHasVal; }
		}
		
		private bool nIdStringHasVal;
		public int _nIdString;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"nIdString", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nIdString
		{
			get { return _nIdString; }
			set { _nIdString = value; nIdStringHasVal=true;}
		}
		public bool nIdStringSpecified
		{
			get { var x = nIdString;return nIdStringHasVal; }
		}
		
		private bool ChannalTypeHasVal;
		public int _ChannalType;
		/// <summary>
		/// No DataFormat is given here, so protobuf-net uses its default for int, which is the same
		/// varint encoding as the members marked TwosComplement.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"ChannalType")]
		public int ChannalType
		{
			get { return _ChannalType; }
			set { _ChannalType = value; ChannalTypeHasVal=true;}
		}
		public bool ChannalTypeSpecified
		{
			get { var x = ChannalType;return ChannalTypeHasVal; }
		}
		
		private bool CapitalHasVal;
		public int _Capital;
		/// <summary>
		/// Capital, Dividend and BossRoleBaseId give no Name, so protobuf-net uses the member name;
		/// the wire keeps only the field numbers 4 to 6.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false)]
		public int Capital
		{
			get { return _Capital; }
			set { _Capital = value; CapitalHasVal=true;}
		}
		public bool CapitalSpecified
		{
			get { var x = Capital;return CapitalHasVal; }
		}
		
		private bool DividendHasVal;
		public int _Dividend;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false)]
		public int Dividend
		{
			get { return _Dividend; }
			set { _Dividend = value; DividendHasVal=true;}
		}
		public bool DividendSpecified
		{
			get { var x = Dividend;return DividendHasVal; }
		}
		
		private bool BossRoleBaseIdHasVal;
		public int _BossRoleBaseId;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true)]
		public int BossRoleBaseId
		{
			get { return _BossRoleBaseId; }
			set { _BossRoleBaseId = value; BossRoleBaseIdHasVal=true;}
		}
		public bool BossRoleBaseIdSpecified
		{
			get { var x = BossRoleBaseId;return BossRoleBaseIdHasVal; }
		}
	}
}
