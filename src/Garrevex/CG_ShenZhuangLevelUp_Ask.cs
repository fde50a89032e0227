/*
 * One required int for protobuf-net. ComponentSpecified is false on a new instance and becomes
 * true once Component is set, even to 0.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1616)]
	[ProtoContract]
	public class CG_ShenZhuangLevelUp_Ask
	{
		private bool ComponentHasVal;

		public int _Component;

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
	}
}
