/*
 * Two required longs and a required int at tags 1 to 3 for protobuf-net. Each setter raises its
 * own private flag and each Specified property returns it, so callers can tell which of the three
 * were assigned.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1614)]
	[ProtoContract]
	public class GC_FavEquip_Ret
	{
		private bool EquipGuidHasVal;

		public long _EquipGuid;

		private bool UnEquipGuidHasVal;

		public long _UnEquipGuid;

		private bool OptResultHasVal;

		public int _OptResult;

		[ProtoMember(1, IsRequired = true)]
		public long EquipGuid
		{
			get
			{
				return this._EquipGuid;
			}
			set
			{
				this._EquipGuid = value;
				this.EquipGuidHasVal = true;
			}
		}

		public bool EquipGuidSpecified
		{
			get
			{
				long equipGuid = this.EquipGuid;
				return this.EquipGuidHasVal;
			}
		}

		/// <summary>
		/// This flag is separate from EquipGuid's, so setting only EquipGuid leaves
		/// UnEquipGuidSpecified false and UnEquipGuid at 0.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public long UnEquipGuid
		{
			get
			{
				return this._UnEquipGuid;
			}
			set
			{
				this._UnEquipGuid = value;
				this.UnEquipGuidHasVal = true;
			}
		}

		public bool UnEquipGuidSpecified
		{
			get
			{
				long unEquipGuid = this.UnEquipGuid;
				return this.UnEquipGuidHasVal;
			}
		}

		/// <summary>
		/// OptResult at 0 with OptResultSpecified true means 0 was set explicitly.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public int OptResult
		{
			get
			{
				return this._OptResult;
			}
			set
			{
				this._OptResult = value;
				this.OptResultHasVal = true;
			}
		}

		public bool OptResultSpecified
		{
			get
			{
				int optResult = this.OptResult;
				return this.OptResultHasVal;
			}
		}
	}
}
