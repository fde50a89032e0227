/*
 * Declares two messages. Message 1431 carries one optional WELTATROShenWangZhanJingData object,
 * tracked by a flag its setter raises. Message 1432 carries only a list of WELTATROShenWangEquip.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace Garrevex
{
	[global::MessageAttribute((ushort)1431)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_ShenWangZhanJingData
	{
		
		private bool ShenWangZhanJingDataHasVal;
		public WELTATROShenWangZhanJingData _ShenWangZhanJingData;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false)]
		public WELTATROShenWangZhanJingData ShenWangZhanJingData
		{
			get { return _ShenWangZhanJingData; }
			set { _ShenWangZhanJingData = value; ShenWangZhanJingDataHasVal = true; }
		}
		public bool ShenWangZhanJingDataSpecified => ShenWangZhanJingData != null && ShenWangZhanJingDataHasVal;
	}

	[global::MessageAttribute((ushort)1432)]
	[global::ProtoBuf.ProtoContractAttribute()]
	public class GC_AddShenWanItem
	{
		/// <summary>
		/// Starts as an empty list rather than null, so callers can add items at once.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1)]
		public List<WELTATROShenWangEquip>  ShenWangEquipList = new List<WELTATROShenWangEquip>();
	}

}
