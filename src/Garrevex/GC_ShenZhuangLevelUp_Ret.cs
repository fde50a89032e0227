/*
 * Two required ints at tags 1 and 2 for protobuf-net. Each setter raises a private flag that its
 * Specified property returns.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1617)]
	[ProtoContract]
	public class GC_ShenZhuangLevelUp_Ret
	{
		private bool ComponentHasVal;

		public int _Component;

		private bool LevelHasVal;

		public int _Level;

		[ProtoMember(1, IsRequired = true)]
		public int Component
		{
			get
			{
				return this._Component;
			}
			set
			{
				this._Component = value;
				this.ComponentHasVal = true;
			}
		}

		public bool ComponentSpecified
		{
			get
			{
				int component = this.Component;
				return this.ComponentHasVal;
			}
		}

		/// <summary>
		/// Level's flag is independent of Component's, so setting only Component leaves
		/// LevelSpecified false and Level at 0.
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
	}
}
