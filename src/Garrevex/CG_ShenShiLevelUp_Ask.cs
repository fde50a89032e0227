/*
 * One required int for protobuf-net. The setter marks the field as assigned, and IdSpecified then
 * reports that mark.
 */
using ProtoBuf;
using UnityEngine;

namespace Garrevex
{
	[Message(1605)]
	[ProtoContract]
	public class CG_ShenShiLevelUp_Ask
	{
		private bool IdHasVal;

		public int _Id;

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
	}
}
