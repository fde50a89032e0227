/*
 * Message 1405 carries three optional fields: a WELTATROExpGlobe object in field 1, an int
 * GetExpGlobeType in field 2, and a long GetExp in field 3. Each setter raises a flag, and each
 * Specified property reports it.
 */
using ProtoBuf;

namespace Garrevex
{
	//服务器返回悬赏怪经验池数据
	[global::MessageAttribute((ushort)1405)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_LoginPushExpGlobe
	{
		
		private bool ExpGlobeHasVal;
		public WELTATROExpGlobe _ExpGlobe;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public WELTATROExpGlobe ExpGlobe
		{
			get { return _ExpGlobe; }
			set { _ExpGlobe = value; ExpGlobeHasVal = true; }
		}
		/// <summary>
		/// Since ExpGlobe is a reference, assigning null through the setter raises the flag, yet
		/// this still returns false.
		/// </summary>
		public bool ExpGlobeSpecified => ExpGlobe != null && ExpGlobeHasVal;
		
		private bool GetExpGlobeTypeHasVal;
		public int _GetExpGlobeType;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false)]
		public int GetExpGlobeType
		{
			get { return _GetExpGlobeType; }
			set { _GetExpGlobeType = value; GetExpGlobeTypeHasVal = true; }
		}
		public bool GetExpGlobeTypeSpecified => GetExpGlobeType != null && GetExpGlobeTypeHasVal;
		
		private bool GetExpHasVal;
		public long _GetExp;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false)]
		public long GetExp
		{
			get { return _GetExp; }
			set { _GetExp = value; GetExpHasVal = true; }
		}
		/// <summary>
		/// GetExp is a long, so this follows GetExpHasVal alone. Assigning 0 through the property
		/// makes it true.
		/// </summary>
		public bool GetExpSpecified => GetExp != null && GetExpHasVal;
	}
}
