/*
 * Five required ints at tags 1 to 5 for protobuf-net. Each has a public backing field, a private
 * flag raised only by its setter, and a Specified property that returns that flag. Because the
 * protobuf attributes sit on the properties, deserialization assigns through the setters, so each
 * field read from a message reports itself as specified, while fields left untouched stay 0 and
 * unflagged.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1607)]
	[ProtoContract]
	public class GC_ShenShiLevelUp_Ret
	{
		private bool IdHasVal;

		public int _Id;

		private bool LevelHasVal;

		public int _Level;

		private bool UsedPointHasVal;

		public int _UsedPoint;

		private bool ShenShiSystemIdHasVal;

		public int _ShenShiSystemId;

		private bool ShenShiSystemPointHasVal;

		public int _ShenShiSystemPoint;

		[ProtoMember(1, IsRequired = true)]
		public int Id
		{
			get
			{
				return this._Id;
			}
			set
			{
				this._Id = value;
				this.IdHasVal = true;
			}
		}

		public bool IdSpecified
		{
			get
			{
				int id = this.Id;
				return this.IdHasVal;
			}
		}

		/// <summary>
		/// Level and each field after it keep their own flag. Setting only Id and Level leaves
		/// UsedPointSpecified, ShenShiSystemIdSpecified and ShenShiSystemPointSpecified false.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int Level
		{
			get
			{
				return this._Level;
			}
			set
			{
				this._Level = value;
				this.LevelHasVal = true;
			}
		}

		public bool LevelSpecified
		{
			get
			{
				int level = this.Level;
				return this.LevelHasVal;
			}
		}

		[ProtoMember(3, IsRequired = true)]
		public int UsedPoint
		{
			get
			{
				return this._UsedPoint;
			}
			set
			{
				this._UsedPoint = value;
				this.UsedPointHasVal = true;
			}
		}

		public bool UsedPointSpecified
		{
			get
			{
				int usedPoint = this.UsedPoint;
				return this.UsedPointHasVal;
			}
		}

		/// <summary>
		/// Tag 4. Tag numbers 1 to 5 must stay unique within this class, since protobuf-net matches
		/// wire fields by number.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public int ShenShiSystemId
		{
			get
			{
				return this._ShenShiSystemId;
			}
			set
			{
				this._ShenShiSystemId = value;
				this.ShenShiSystemIdHasVal = true;
			}
		}

		public bool ShenShiSystemIdSpecified
		{
			get
			{
				int shenShiSystemId = this.ShenShiSystemId;
				return this.ShenShiSystemIdHasVal;
			}
		}

		[ProtoMember(5, IsRequired = true)]
		public int ShenShiSystemPoint
		{
			get
			{
				return this._ShenShiSystemPoint;
			}
			set
			{
				this._ShenShiSystemPoint = value;
				this.ShenShiSystemPointHasVal = true;
			}
		}

		public bool ShenShiSystemPointSpecified
		{
			get
			{
				int shenShiSystemPoint = this.ShenShiSystemPoint;
				return this.ShenShiSystemPointHasVal;
			}
		}
	}
}
