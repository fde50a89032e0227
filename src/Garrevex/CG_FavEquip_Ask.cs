/*
 * Two long fields for protobuf-net, each with a private flag that its setter raises and its
 * Specified property reports.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1613)]
	[ProtoContract]
	public class CG_FavEquip_Ask
	{
		private bool EquipGuidHasVal;

		public long _EquipGuid;

		private bool GuidSwapHasVal;

		public long _GuidSwap;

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
		/// Field 2 is not required. After reading a message that lacks it, GuidSwap stays 0 and
		/// GuidSwapSpecified stays false; the flag is the only way to tell that case from an
		/// explicit 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public long GuidSwap
		{
			get
			{
				return this._GuidSwap;
			}
			set
			{
				this._GuidSwap = value;
				this.GuidSwapHasVal = true;
			}
		}

		public bool GuidSwapSpecified
		{
			get
			{
				long guidSwap = this.GuidSwap;
				return this.GuidSwapHasVal;
			}
		}
	}
}
