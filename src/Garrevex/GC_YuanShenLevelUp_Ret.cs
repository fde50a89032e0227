/*
 * A required int at tag 1 and a required long at tag 2 for protobuf-net. LevelSpecified and
 * ExpSpecified each become true only through their own setter, so writing _Level or _Exp directly
 * leaves them false.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1609)]
	[ProtoContract]
	public class GC_YuanShenLevelUp_Ret
	{
		private bool LevelHasVal;

		public int _Level;

		private bool ExpHasVal;

		public long _Exp;

		[ProtoMember(1, IsRequired = true)]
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

		[ProtoMember(2, IsRequired = true)]
		public long Exp
		{
			get
			{
				return this._Exp;
			}
			set
			{
				this._Exp = value;
				this.ExpHasVal = true;
			}
		}

		public bool ExpSpecified
		{
			get
			{
				long exp = this.Exp;
				return this.ExpHasVal;
			}
		}
	}
}
