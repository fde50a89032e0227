/*
 * Message 1409 carries a required long Guid and a required WELTATROKneadFaceFinalData object. Each
 * setter raises its own flag for the matching Specified property.
 */
using System;
using ProtoBuf;

namespace Garrevex
{
	//请求玩家捏脸段数信息
	[global::MessageAttribute((ushort)1409)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_RequestPlayerFaceInfo
	{
		
		private bool GuidHasVal;
		public long _Guid;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true)]
		public long Guid
		{
			get { return _Guid; }
			set { _Guid = value; GuidHasVal = true; }
		}
		public bool GuidSpecified => Guid != null && GuidHasVal;
		
		private bool KneadFaceFinalDataHasVal;
		public WELTATROKneadFaceFinalData _KneadFaceFinalData;
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true)]
		public WELTATROKneadFaceFinalData KneadFaceFinalData
		{
			get { return _KneadFaceFinalData; }
			set { _KneadFaceFinalData = value; KneadFaceFinalDataHasVal = true; }
		}
		/// <summary>
		/// Needs both the setter to have run and a non-null object. Assigning null through the
		/// property gives false.
		/// </summary>
		public bool KneadFaceFinalDataSpecified => KneadFaceFinalData != null && KneadFaceFinalDataHasVal;
	}
}
