/*
 * Defines protobuf-net data contracts for flight movement, flight state, stopping, skill use,
 * cooldown updates and item requests and replies. Every class except the last gives each wire
 * field a public underscore backing field, a private HasVal flag, a property whose setter stores
 * the value and raises the flag, and a read-only Specified property that reports the flag. The
 * ProtoMember number, not the declaration order, fixes each field's wire tag, so changing a number
 * changes the encoded layout that the other side decodes. Flags only ever turn on: once assigned,
 * a member reports Specified for the life of the object, while writing the underscore field
 * directly changes the value and leaves the flag as it was. The last class carries two repeated
 * lists instead of flagged scalars.
 */
using ProtoBuf;

namespace Garrevex
{

	/// <summary>
	/// Flight movement sent with a position, a vertical and a horizontal direction vector, a speed,
	/// an animation id, a facing flag, a server time and a target point. Tags 1 through 10 are
	/// IsRequired = true, which makes protobuf-net write them even when they hold zero or false;
	/// tags 11 through 16 (horDir and target) are optional.
	/// </summary>
	[Message(27)]
	[ProtoContract]
	public class CG_FLYMOVE
	{
		/// <summary>
		/// Each HasVal flag starts false on a new instance and is set only by its property's
		/// setter, never cleared, so reusing an instance for a second message keeps the flags from
		/// the first.
		/// </summary>
		private bool posXHasVal;
		/// <summary>
		/// The underscore fields are public and carry no attributes; assigning _posX skips the
		/// setter, so the value is changed while posXSpecified is left as it was.
		/// </summary>
		public float _posX;
		private bool posZHasVal;
		public float _posZ;
		private bool posYHasVal;
		public float _posY;
		private bool vertDirXHasVal;
		public float _vertDirX;
		private bool vertDirYHasVal;
		public float _vertDirY;
		private bool vertDirZHasVal;
		public float _vertDirZ;
		private bool speedHasVal;
		public float _speed;
		private bool animIdHasVal;
		public int _animId;
		private bool isFaceToHasVal;
		public bool _isFaceTo;
		private bool serverTimeHasVal;
		public long _serverTime;
		private bool horDirXHasVal;
		public float _horDirX;
		private bool horDirYHasVal;
		public float _horDirY;
		private bool horDirZHasVal;
		public float _horDirZ;
		private bool targetXHasVal;
		public float _targetX;
		private bool targetYHasVal;
		public float _targetY;
		private bool targetZHasVal;
		public float _targetZ;

		/// <summary>
		/// The tags run posX = 1, posZ = 2, posY = 3, so on the wire Z comes before Y; anything
		/// that maps these coordinates to another layout must go by name or tag, not by position.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public float posX
		{
			get { return this._posX; }
			set
			{
				this._posX = value;
				this.posXHasVal = true;
			}
		}

		/// <summary>
		/// A float can never be null, so the result is exactly posXHasVal: a new instance reads
		/// posX as 0 yet reports false, and after posX = 0 is assigned it reports true.
		/// </summary>
		public bool posXSpecified
		{
			get { return this.posX != null && this.posXHasVal; }
		}

		/// <summary>
		/// Tag 2, between posX and posY; the setter raises posZHasVal just as the others do.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public float posZ
		{
			get { return this._posZ; }
			set
			{
				this._posZ = value;
				this.posZHasVal = true;
			}
		}

		public bool posZSpecified
		{
			get { return this.posZ != null && this.posZHasVal; }
		}

		[ProtoMember(3, IsRequired = true)]
		public float posY
		{
			get { return this._posY; }
			set
			{
				this._posY = value;
				this.posYHasVal = true;
			}
		}

		public bool posYSpecified
		{
			get { return this.posY != null && this.posYHasVal; }
		}

		/// <summary>
		/// The vertDir components take tags 4 to 6 in X, Y, Z order, unlike the position's X, Z, Y
		/// order.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public float vertDirX
		{
			get { return this._vertDirX; }
			set
			{
				this._vertDirX = value;
				this.vertDirXHasVal = true;
			}
		}

		public bool vertDirXSpecified
		{
			get { return this.vertDirX != null && this.vertDirXHasVal; }
		}

		[ProtoMember(5, IsRequired = true)]
		public float vertDirY
		{
			get { return this._vertDirY; }
			set
			{
				this._vertDirY = value;
				this.vertDirYHasVal = true;
			}
		}

		public bool vertDirYSpecified
		{
			get { return this.vertDirY != null && this.vertDirYHasVal; }
		}

		[ProtoMember(6, IsRequired = true)]
		public float vertDirZ
		{
			get { return this._vertDirZ; }
			set
			{
				this._vertDirZ = value;
				this.vertDirZHasVal = true;
			}
		}

		public bool vertDirZSpecified
		{
			get { return this.vertDirZ != null && this.vertDirZHasVal; }
		}

		/// <summary>
		/// Speed is tag 7; any float, including zero or a negative value, is stored and marked as
		/// set, as the setter does no range check.
		/// </summary>
		[ProtoMember(7, IsRequired = true)]
		public float speed
		{
			get { return this._speed; }
			set
			{
				this._speed = value;
				this.speedHasVal = true;
			}
		}

		public bool speedSpecified
		{
			get { return this.speed != null && this.speedHasVal; }
		}

		/// <summary>
		/// The animation id is an int at tag 8; the value is passed through as given and not
		/// checked here.
		/// </summary>
		[ProtoMember(8, IsRequired = true)]
		public int animId
		{
			get { return this._animId; }
			set
			{
				this._animId = value;
				this.animIdHasVal = true;
			}
		}

		public bool animIdSpecified
		{
			get { return this.animId != null && this.animIdHasVal; }
		}

		/// <summary>
		/// Assigning false still raises isFaceToHasVal, so the flag tells an explicit false apart
		/// from a never-assigned field, which also reads false.
		/// </summary>
		[ProtoMember(9, IsRequired = true)]
		public bool isFaceTo
		{
			get { return this._isFaceTo; }
			set
			{
				this._isFaceTo = value;
				this.isFaceToHasVal = true;
			}
		}

		public bool isFaceToSpecified
		{
			get { return this.isFaceTo != null && this.isFaceToHasVal; }
		}

		/// <summary>
		/// The server time is a 64-bit long at tag 10, the last of the required members in this
		/// class.
		/// </summary>
		[ProtoMember(10, IsRequired = true)]
		public long serverTime
		{
			get { return this._serverTime; }
			set
			{
				this._serverTime = value;
				this.serverTimeHasVal = true;
			}
		}

		public bool serverTimeSpecified
		{
			get { return this.serverTime != null && this.serverTimeHasVal; }
		}

		/// <summary>
		/// The first optional member; horDir X, Y and Z take tags 11 to 13 and targetX, Y and Z
		/// take 14 to 16, all with IsRequired = false.
		/// </summary>
		[ProtoMember(11, IsRequired = false)]
		public float horDirX
		{
			get { return this._horDirX; }
			set
			{
				this._horDirX = value;
				this.horDirXHasVal = true;
			}
		}

		public bool horDirXSpecified
		{
			get { return this.horDirX != null && this.horDirXHasVal; }
		}

		[ProtoMember(12, IsRequired = false)]
		public float horDirY
		{
			get { return this._horDirY; }
			set
			{
				this._horDirY = value;
				this.horDirYHasVal = true;
			}
		}

		public bool horDirYSpecified
		{
			get { return this.horDirY != null && this.horDirYHasVal; }
		}

		[ProtoMember(13, IsRequired = false)]
		public float horDirZ
		{
			get { return this._horDirZ; }
			set
			{
				this._horDirZ = value;
				this.horDirZHasVal = true;
			}
		}

		public bool horDirZSpecified
		{
			get { return this.horDirZ != null && this.horDirZHasVal; }
		}

		/// <summary>
		/// The target point's components use tags 14 to 16 in X, Y, Z order, unlike the position
		/// members at tags 1 to 3.
		/// </summary>
		[ProtoMember(14, IsRequired = false)]
		public float targetX
		{
			get { return this._targetX; }
			set
			{
				this._targetX = value;
				this.targetXHasVal = true;
			}
		}

		public bool targetXSpecified
		{
			get { return this.targetX != null && this.targetXHasVal; }
		}

		[ProtoMember(15, IsRequired = false)]
		public float targetY
		{
			get { return this._targetY; }
			set
			{
				this._targetY = value;
				this.targetYHasVal = true;
			}
		}

		public bool targetYSpecified
		{
			get { return this.targetY != null && this.targetYHasVal; }
		}

		[ProtoMember(16, IsRequired = false)]
		public float targetZ
		{
			get { return this._targetZ; }
			set
			{
				this._targetZ = value;
				this.targetZHasVal = true;
			}
		}

		public bool targetZSpecified
		{
			get { return this.targetZ != null && this.targetZHasVal; }
		}
	}

	/// <summary>
	/// Flight stop sent with a final position and a facing vector, all six floats required; the
	/// position takes tags 1 to 3 and the facing 4 to 6, both in X, Z, Y order.
	/// </summary>
	[Message(28)]
	[ProtoContract]
	public class CG_FLYSTOPMOVE
	{
		/// <summary>
		/// Same flag and backing-field pairing as the movement message; a new instance has every
		/// flag false and every value 0.
		/// </summary>
		private bool posXHasVal;
		public float _posX;
		private bool posZHasVal;
		public float _posZ;
		private bool posYHasVal;
		public float _posY;
		private bool faceXHasVal;
		public float _faceX;
		private bool faceZHasVal;
		public float _faceZ;
		private bool faceYHasVal;
		public float _faceY;

		[ProtoMember(1, IsRequired = true)]
		public float posX
		{
			get { return this._posX; }
			set
			{
				this._posX = value;
				this.posXHasVal = true;
			}
		}

		public bool posXSpecified
		{
			get { return this.posX != null && this.posXHasVal; }
		}

		[ProtoMember(2, IsRequired = true)]
		public float posZ
		{
			get { return this._posZ; }
			set
			{
				this._posZ = value;
				this.posZHasVal = true;
			}
		}

		public bool posZSpecified
		{
			get { return this.posZ != null && this.posZHasVal; }
		}

		[ProtoMember(3, IsRequired = true)]
		public float posY
		{
			get { return this._posY; }
			set
			{
				this._posY = value;
				this.posYHasVal = true;
			}
		}

		public bool posYSpecified
		{
			get { return this.posY != null && this.posYHasVal; }
		}

		/// <summary>
		/// The facing components follow the position's X, Z, Y tag order, so faceZ at tag 5 comes
		/// before faceY at tag 6.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public float faceX
		{
			get { return this._faceX; }
			set
			{
				this._faceX = value;
				this.faceXHasVal = true;
			}
		}

		public bool faceXSpecified
		{
			get { return this.faceX != null && this.faceXHasVal; }
		}

		[ProtoMember(5, IsRequired = true)]
		public float faceZ
		{
			get { return this._faceZ; }
			set
			{
				this._faceZ = value;
				this.faceZHasVal = true;
			}
		}

		public bool faceZSpecified
		{
			get { return this.faceZ != null && this.faceZHasVal; }
		}

		[ProtoMember(6, IsRequired = true)]
		public float faceY
		{
			get { return this._faceY; }
			set
			{
				this._faceY = value;
				this.faceYHasVal = true;
			}
		}

		public bool faceYSpecified
		{
			get { return this.faceY != null && this.faceYHasVal; }
		}
	}

	/// <summary>
	/// Holds a single required animation id at tag 1, with the same set-once flag.
	/// </summary>
	[Message(29)]
	[ProtoContract]
	public class CG_FLYANIMSTATE
	{
		private bool animIdHasVal;
		public int _animId;

		[ProtoMember(1, IsRequired = true)]
		public int animId
		{
			get { return this._animId; }
			set
			{
				this._animId = value;
				this.animIdHasVal = true;
			}
		}

		/// <summary>
		/// As with the other int members, the null test always passes, so this returns animIdHasVal
		/// alone.
		/// </summary>
		public bool animIdSpecified
		{
			get { return this.animId != null && this.animIdHasVal; }
		}
	}

	/// <summary>
	/// Flight state received with an entity id, an isFly flag, a position and a facing vector, all
	/// eight required. The serverid and isFly fields sit at tags 1 and 2, which moves the position
	/// to 3 to 5 and the facing to 6 to 8, two above the tags used in CG_FLYSTOPMOVE.
	/// </summary>
	[Message(30)]
	[ProtoContract]
	public class GC_FLYSTATE
	{
		private bool serveridHasVal;
		public int _serverid;
		private bool isFlyHasVal;
		public bool _isFly;
		private bool posXHasVal;
		public float _posX;
		private bool posZHasVal;
		public float _posZ;
		private bool posYHasVal;
		public float _posY;
		private bool faceXHasVal;
		public float _faceX;
		private bool faceZHasVal;
		public float _faceZ;
		private bool faceYHasVal;
		public float _faceY;

		/// <summary>
		/// The int id that leads this class and the other received flight messages; it is always
		/// tag 1.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int serverid
		{
			get { return this._serverid; }
			set
			{
				this._serverid = value;
				this.serveridHasVal = true;
			}
		}

		public bool serveridSpecified
		{
			get { return this.serverid != null && this.serveridHasVal; }
		}

		/// <summary>
		/// A received false still counts as assigned, so isFlySpecified stays true after isFly is
		/// set to false.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public bool isFly
		{
			get { return this._isFly; }
			set
			{
				this._isFly = value;
				this.isFlyHasVal = true;
			}
		}

		public bool isFlySpecified
		{
			get { return this.isFly != null && this.isFlyHasVal; }
		}

		/// <summary>
		/// Position tags 3, 4 and 5 keep the X, Z, Y order of the sent messages.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public float posX
		{
			get { return this._posX; }
			set
			{
				this._posX = value;
				this.posXHasVal = true;
			}
		}

		public bool posXSpecified
		{
			get { return this.posX != null && this.posXHasVal; }
		}

		[ProtoMember(4, IsRequired = true)]
		public float posZ
		{
			get { return this._posZ; }
			set
			{
				this._posZ = value;
				this.posZHasVal = true;
			}
		}

		public bool posZSpecified
		{
			get { return this.posZ != null && this.posZHasVal; }
		}

		[ProtoMember(5, IsRequired = true)]
		public float posY
		{
			get { return this._posY; }
			set
			{
				this._posY = value;
				this.posYHasVal = true;
			}
		}

		public bool posYSpecified
		{
			get { return this.posY != null && this.posYHasVal; }
		}

		/// <summary>
		/// The facing vector follows at tags 6, 7 and 8, again in X, Z, Y order.
		/// </summary>
		[ProtoMember(6, IsRequired = true)]
		public float faceX
		{
			get { return this._faceX; }
			set
			{
				this._faceX = value;
				this.faceXHasVal = true;
			}
		}

		public bool faceXSpecified
		{
			get { return this.faceX != null && this.faceXHasVal; }
		}

		[ProtoMember(7, IsRequired = true)]
		public float faceZ
		{
			get { return this._faceZ; }
			set
			{
				this._faceZ = value;
				this.faceZHasVal = true;
			}
		}

		public bool faceZSpecified
		{
			get { return this.faceZ != null && this.faceZHasVal; }
		}

		[ProtoMember(8, IsRequired = true)]
		public float faceY
		{
			get { return this._faceY; }
			set
			{
				this._faceY = value;
				this.faceYHasVal = true;
			}
		}

		public bool faceYSpecified
		{
			get { return this.faceY != null && this.faceYHasVal; }
		}
	}

	/// <summary>
	/// Flight movement received: the members of CG_FLYMOVE with serverid inserted at tag 1, which
	/// moves every later tag up by one, the position names in lower case (posx, posz, posy), and no
	/// target point. Tags 1 through 11 are required and horDir at 12 to 14 is optional.
	/// </summary>
	[Message(31)]
	[ProtoContract]
	public class GC_FLYMOVE
	{
		/// <summary>
		/// The backing fields and flags for the lower-case position members keep that spelling, so
		/// code copying values between this class and CG_FLYMOVE must match posX to posx by hand.
		/// </summary>
		private bool serveridHasVal;
		public int _serverid;
		private bool posxHasVal;
		public float _posx;
		private bool poszHasVal;
		public float _posz;
		private bool posyHasVal;
		public float _posy;
		private bool vertDirXHasVal;
		public float _vertDirX;
		private bool vertDirYHasVal;
		public float _vertDirY;
		private bool vertDirZHasVal;
		public float _vertDirZ;
		private bool speedHasVal;
		public float _speed;
		private bool animIdHasVal;
		public int _animId;
		private bool isFaceToHasVal;
		public bool _isFaceTo;
		private bool serverTimeHasVal;
		public long _serverTime;
		private bool horDirXHasVal;
		public float _horDirX;
		private bool horDirYHasVal;
		public float _horDirY;
		private bool horDirZHasVal;
		public float _horDirZ;

		[ProtoMember(1, IsRequired = true)]
		public int serverid
		{
			get { return this._serverid; }
			set
			{
				this._serverid = value;
				this.serveridHasVal = true;
			}
		}

		public bool serveridSpecified
		{
			get { return this.serverid != null && this.serveridHasVal; }
		}

		/// <summary>
		/// Tag 2 here, where CG_FLYMOVE uses tag 1 for posX; the X, Z, Y order of the position is
		/// kept.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public float posx
		{
			get { return this._posx; }
			set
			{
				this._posx = value;
				this.posxHasVal = true;
			}
		}

		public bool posxSpecified
		{
			get { return this.posx != null && this.posxHasVal; }
		}

		[ProtoMember(3, IsRequired = true)]
		public float posz
		{
			get { return this._posz; }
			set
			{
				this._posz = value;
				this.poszHasVal = true;
			}
		}

		public bool poszSpecified
		{
			get { return this.posz != null && this.poszHasVal; }
		}

		[ProtoMember(4, IsRequired = true)]
		public float posy
		{
			get { return this._posy; }
			set
			{
				this._posy = value;
				this.posyHasVal = true;
			}
		}

		public bool posySpecified
		{
			get { return this.posy != null && this.posyHasVal; }
		}

		/// <summary>
		/// vertDir X, Y, Z take tags 5 to 7, one above their tags in CG_FLYMOVE.
		/// </summary>
		[ProtoMember(5, IsRequired = true)]
		public float vertDirX
		{
			get { return this._vertDirX; }
			set
			{
				this._vertDirX = value;
				this.vertDirXHasVal = true;
			}
		}

		public bool vertDirXSpecified
		{
			get { return this.vertDirX != null && this.vertDirXHasVal; }
		}

		[ProtoMember(6, IsRequired = true)]
		public float vertDirY
		{
			get { return this._vertDirY; }
			set
			{
				this._vertDirY = value;
				this.vertDirYHasVal = true;
			}
		}

		public bool vertDirYSpecified
		{
			get { return this.vertDirY != null && this.vertDirYHasVal; }
		}

		[ProtoMember(7, IsRequired = true)]
		public float vertDirZ
		{
			get { return this._vertDirZ; }
			set
			{
				this._vertDirZ = value;
				this.vertDirZHasVal = true;
			}
		}

		public bool vertDirZSpecified
		{
			get { return this.vertDirZ != null && this.vertDirZHasVal; }
		}

		[ProtoMember(8, IsRequired = true)]
		public float speed
		{
			get { return this._speed; }
			set
			{
				this._speed = value;
				this.speedHasVal = true;
			}
		}

		public bool speedSpecified
		{
			get { return this.speed != null && this.speedHasVal; }
		}

		[ProtoMember(9, IsRequired = true)]
		public int animId
		{
			get { return this._animId; }
			set
			{
				this._animId = value;
				this.animIdHasVal = true;
			}
		}

		public bool animIdSpecified
		{
			get { return this.animId != null && this.animIdHasVal; }
		}

		[ProtoMember(10, IsRequired = true)]
		public bool isFaceTo
		{
			get { return this._isFaceTo; }
			set
			{
				this._isFaceTo = value;
				this.isFaceToHasVal = true;
			}
		}

		public bool isFaceToSpecified
		{
			get { return this.isFaceTo != null && this.isFaceToHasVal; }
		}

		/// <summary>
		/// serverTime is tag 11 here against tag 10 in CG_FLYMOVE, so the two classes cannot share
		/// one tag table.
		/// </summary>
		[ProtoMember(11, IsRequired = true)]
		public long serverTime
		{
			get { return this._serverTime; }
			set
			{
				this._serverTime = value;
				this.serverTimeHasVal = true;
			}
		}

		public bool serverTimeSpecified
		{
			get { return this.serverTime != null && this.serverTimeHasVal; }
		}

		/// <summary>
		/// horDir components are optional at tags 12 to 14; setting any of them, even to 0, raises
		/// its flag.
		/// </summary>
		[ProtoMember(12, IsRequired = false)]
		public float horDirX
		{
			get { return this._horDirX; }
			set
			{
				this._horDirX = value;
				this.horDirXHasVal = true;
			}
		}

		public bool horDirXSpecified
		{
			get { return this.horDirX != null && this.horDirXHasVal; }
		}

		[ProtoMember(13, IsRequired = false)]
		public float horDirY
		{
			get { return this._horDirY; }
			set
			{
				this._horDirY = value;
				this.horDirYHasVal = true;
			}
		}

		public bool horDirYSpecified
		{
			get { return this.horDirY != null && this.horDirYHasVal; }
		}

		[ProtoMember(14, IsRequired = false)]
		public float horDirZ
		{
			get { return this._horDirZ; }
			set
			{
				this._horDirZ = value;
				this.horDirZHasVal = true;
			}
		}

		public bool horDirZSpecified
		{
			get { return this.horDirZ != null && this.horDirZHasVal; }
		}
	}

	/// <summary>
	/// Flight stop received: the fields of CG_FLYSTOPMOVE with serverid at tag 1, which moves the
	/// position to tags 2 to 4 and the facing to 5 to 7, all required.
	/// </summary>
	[Message(32)]
	[ProtoContract]
	public class GC_FLYSTOPMOVE
	{
		private bool serveridHasVal;
		public int _serverid;
		private bool posXHasVal;
		public float _posX;
		private bool posZHasVal;
		public float _posZ;
		private bool posYHasVal;
		public float _posY;
		private bool faceXHasVal;
		public float _faceX;
		private bool faceZHasVal;
		public float _faceZ;
		private bool faceYHasVal;
		public float _faceY;

		/// <summary>
		/// Tag 1 on every received flight message in this file, so it can be read first when the id
		/// is all that is needed.
		/// </summary>
		[ProtoMember(1, IsRequired = true)]
		public int serverid
		{
			get { return this._serverid; }
			set
			{
				this._serverid = value;
				this.serveridHasVal = true;
			}
		}

		public bool serveridSpecified
		{
			get { return this.serverid != null && this.serveridHasVal; }
		}

		[ProtoMember(2, IsRequired = true)]
		public float posX
		{
			get { return this._posX; }
			set
			{
				this._posX = value;
				this.posXHasVal = true;
			}
		}

		public bool posXSpecified
		{
			get { return this.posX != null && this.posXHasVal; }
		}

		[ProtoMember(3, IsRequired = true)]
		public float posZ
		{
			get { return this._posZ; }
			set
			{
				this._posZ = value;
				this.posZHasVal = true;
			}
		}

		public bool posZSpecified
		{
			get { return this.posZ != null && this.posZHasVal; }
		}

		[ProtoMember(4, IsRequired = true)]
		public float posY
		{
			get { return this._posY; }
			set
			{
				this._posY = value;
				this.posYHasVal = true;
			}
		}

		public bool posYSpecified
		{
			get { return this.posY != null && this.posYHasVal; }
		}

		/// <summary>
		/// Facing tags 5, 6 and 7 keep the X, Z, Y order used throughout.
		/// </summary>
		[ProtoMember(5, IsRequired = true)]
		public float faceX
		{
			get { return this._faceX; }
			set
			{
				this._faceX = value;
				this.faceXHasVal = true;
			}
		}

		public bool faceXSpecified
		{
			get { return this.faceX != null && this.faceXHasVal; }
		}

		[ProtoMember(6, IsRequired = true)]
		public float faceZ
		{
			get { return this._faceZ; }
			set
			{
				this._faceZ = value;
				this.faceZHasVal = true;
			}
		}

		public bool faceZSpecified
		{
			get { return this.faceZ != null && this.faceZHasVal; }
		}

		[ProtoMember(7, IsRequired = true)]
		public float faceY
		{
			get { return this._faceY; }
			set
			{
				this._faceY = value;
				this.faceYHasVal = true;
			}
		}

		public bool faceYSpecified
		{
			get { return this.faceY != null && this.faceYHasVal; }
		}
	}

	/// <summary>
	/// Animation state received: serverid at tag 1 and animId at tag 2, both required ints.
	/// </summary>
	[Message(33)]
	[ProtoContract]
	public class GC_FLYANIMSTATE
	{
		private bool serveridHasVal;
		public int _serverid;
		private bool animIdHasVal;
		public int _animId;

		[ProtoMember(1, IsRequired = true)]
		public int serverid
		{
			get { return this._serverid; }
			set
			{
				this._serverid = value;
				this.serveridHasVal = true;
			}
		}

		public bool serveridSpecified
		{
			get { return this.serverid != null && this.serveridHasVal; }
		}

		/// <summary>
		/// The id moves to tag 2 here, where CG_FLYANIMSTATE has it at tag 1.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int animId
		{
			get { return this._animId; }
			set
			{
				this._animId = value;
				this.animIdHasVal = true;
			}
		}

		public bool animIdSpecified
		{
			get { return this.animId != null && this.animIdHasVal; }
		}
	}

	/// <summary>
	/// Stop received with an id, a position on two axes (posx and posz) and one float faceDir, all
	/// required; there is no Y coordinate and no facing vector, unlike the flight stop messages.
	/// </summary>
	[Message(34)]
	[ProtoContract]
	public class GC_STOP
	{
		private bool serveridHasVal;
		public int _serverid;
		private bool posxHasVal;
		public float _posx;
		private bool poszHasVal;
		public float _posz;
		private bool faceDirHasVal;
		public float _faceDir;

		[ProtoMember(1, IsRequired = true)]
		public int serverid
		{
			get { return this._serverid; }
			set
			{
				this._serverid = value;
				this.serveridHasVal = true;
			}
		}

		public bool serveridSpecified
		{
			get { return this.serverid != null && this.serveridHasVal; }
		}

		[ProtoMember(2, IsRequired = true)]
		public float posx
		{
			get { return this._posx; }
			set
			{
				this._posx = value;
				this.posxHasVal = true;
			}
		}

		public bool posxSpecified
		{
			get { return this.posx != null && this.posxHasVal; }
		}

		[ProtoMember(3, IsRequired = true)]
		public float posz
		{
			get { return this._posz; }
			set
			{
				this._posz = value;
				this.poszHasVal = true;
			}
		}

		public bool poszSpecified
		{
			get { return this.posz != null && this.poszHasVal; }
		}

		/// <summary>
		/// A single float at tag 4 stands in place of the three-component facing vectors in the
		/// other stop messages.
		/// </summary>
		[ProtoMember(4, IsRequired = true)]
		public float faceDir
		{
			get { return this._faceDir; }
			set
			{
				this._faceDir = value;
				this.faceDirHasVal = true;
			}
		}

		public bool faceDirSpecified
		{
			get { return this.faceDir != null && this.faceDirHasVal; }
		}
	}

	/// <summary>
	/// Skill use sent with a skill id and a target id, both required ints at tags 1 and 2.
	/// </summary>
	[Message(35)]
	[ProtoContract]
	public class CG_SKILL_USE
	{
		private bool skillIdHasVal;
		public int _skillId;
		private bool targetIdHasVal;
		public int _targetId;

		[ProtoMember(1, IsRequired = true)]
		public int skillId
		{
			get { return this._skillId; }
			set
			{
				this._skillId = value;
				this.skillIdHasVal = true;
			}
		}

		public bool skillIdSpecified
		{
			get { return this.skillId != null && this.skillIdHasVal; }
		}

		/// <summary>
		/// The target id is required, so protobuf-net writes it even when it is left at zero.
		/// </summary>
		[ProtoMember(2, IsRequired = true)]
		public int targetId
		{
			get { return this._targetId; }
			set
			{
				this._targetId = value;
				this.targetIdHasVal = true;
			}
		}

		public bool targetIdSpecified
		{
			get { return this.targetId != null && this.targetIdHasVal; }
		}
	}

	/// <summary>
	/// Cooldown update received: an int id at tag 1 and an int time at tag 2, both required; the
	/// class itself does not say what unit the time is in.
	/// </summary>
	[Message(36)]
	[ProtoContract]
	public class GC_CDTIME_UPDATE
	{
		private bool CDTimeIdHasVal;
		public int _CDTimeId;
		private bool CDTimeHasVal;
		public int _CDTime;

		[ProtoMember(1, IsRequired = true)]
		public int CDTimeId
		{
			get { return this._CDTimeId; }
			set
			{
				this._CDTimeId = value;
				this.CDTimeIdHasVal = true;
			}
		}

		public bool CDTimeIdSpecified
		{
			get { return this.CDTimeId != null && this.CDTimeIdHasVal; }
		}

		[ProtoMember(2, IsRequired = true)]
		public int CDTime
		{
			get { return this._CDTime; }
			set
			{
				this._CDTime = value;
				this.CDTimeHasVal = true;
			}
		}

		public bool CDTimeSpecified
		{
			get { return this.CDTime != null && this.CDTimeHasVal; }
		}
	}

	/// <summary>
	/// Skill result received: skill id, sender id and TargetId are required at tags 1 to 3, while
	/// skillfailType and skillname at tags 4 and 5 are optional.
	/// </summary>
	[Message(37)]
	[ProtoContract]
	public class GC_RET_USE_SKILL
	{
		private bool skillIdHasVal;
		public int _skillId;
		private bool senderIdHasVal;
		public int _senderId;
		private bool TargetIdHasVal;
		public int _TargetId;
		private bool skillfailTypeHasVal;
		public int _skillfailType;
		private bool skillnameHasVal;
		public string _skillname;

		[ProtoMember(1, IsRequired = true)]
		public int skillId
		{
			get { return this._skillId; }
			set
			{
				this._skillId = value;
				this.skillIdHasVal = true;
			}
		}

		public bool skillIdSpecified
		{
			get { return this.skillId != null && this.skillIdHasVal; }
		}

		[ProtoMember(2, IsRequired = true)]
		public int senderId
		{
			get { return this._senderId; }
			set
			{
				this._senderId = value;
				this.senderIdHasVal = true;
			}
		}

		public bool senderIdSpecified
		{
			get { return this.senderId != null && this.senderIdHasVal; }
		}

		[ProtoMember(3, IsRequired = true)]
		public int TargetId
		{
			get { return this._TargetId; }
			set
			{
				this._TargetId = value;
				this.TargetIdHasVal = true;
			}
		}

		public bool TargetIdSpecified
		{
			get { return this.TargetId != null && this.TargetIdHasVal; }
		}

		/// <summary>
		/// Optional int at tag 4; the flag is what separates an assigned zero from an unassigned
		/// field, since both read back as 0.
		/// </summary>
		[ProtoMember(4, IsRequired = false)]
		public int skillfailType
		{
			get { return this._skillfailType; }
			set
			{
				this._skillfailType = value;
				this.skillfailTypeHasVal = true;
			}
		}

		public bool skillfailTypeSpecified
		{
			get { return this.skillfailType != null && this.skillfailTypeHasVal; }
		}

		/// <summary>
		/// The only reference-typed flagged member in the file; assigning null still raises
		/// skillnameHasVal, and a new instance returns null here.
		/// </summary>
		[ProtoMember(5, IsRequired = false)]
		public string skillname
		{
			get { return this._skillname; }
			set
			{
				this._skillname = value;
				this.skillnameHasVal = true;
			}
		}

		public bool skillnameSpecified
		{
			// Here the null test matters: after skillname = null the flag is true but this returns
			// false, and after skillname = "" it returns true.
			get { return this.skillname != null && this.skillnameHasVal; }
		}
	}

	/// <summary>
	/// Item use sent with a 64-bit item guid, an int count and a confirmation flag, all required at
	/// tags 1 to 3.
	/// </summary>
	[Message(38)]
	[ProtoContract]
	public class CG_USE_ITEM
	{
		private bool ItemGuidHasVal;
		public long _ItemGuid;
		private bool ItemNumHasVal;
		public int _ItemNum;
		private bool IsConfirmedHasVal;
		public bool _IsConfirmed;

		[ProtoMember(1, IsRequired = true)]
		public long ItemGuid
		{
			get { return this._ItemGuid; }
			set
			{
				this._ItemGuid = value;
				this.ItemGuidHasVal = true;
			}
		}

		public bool ItemGuidSpecified
		{
			get { return this.ItemGuid != null && this.ItemGuidHasVal; }
		}

		[ProtoMember(2, IsRequired = true)]
		public int ItemNum
		{
			get { return this._ItemNum; }
			set
			{
				this._ItemNum = value;
				this.ItemNumHasVal = true;
			}
		}

		public bool ItemNumSpecified
		{
			get { return this.ItemNum != null && this.ItemNumHasVal; }
		}

		/// <summary>
		/// Like the other bool members, assigning false marks the field as set.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public bool IsConfirmed
		{
			get { return this._IsConfirmed; }
			set
			{
				this._IsConfirmed = value;
				this.IsConfirmedHasVal = true;
			}
		}

		public bool IsConfirmedSpecified
		{
			get { return this.IsConfirmed != null && this.IsConfirmedHasVal; }
		}
	}

	/// <summary>
	/// Item use result received: the same guid and count as CG_USE_ITEM at tags 1 and 2, with the
	/// int Resoult at tag 3 in place of the confirmation flag.
	/// </summary>
	[Message(39)]
	[ProtoContract]
	public class GC_USE_ITEM_RET
	{
		private bool ItemGuidHasVal;
		public long _ItemGuid;
		private bool ItemNumHasVal;
		public int _ItemNum;
		private bool ResoultHasVal;
		public int _Resoult;

		[ProtoMember(1, IsRequired = true)]
		public long ItemGuid
		{
			get { return this._ItemGuid; }
			set
			{
				this._ItemGuid = value;
				this.ItemGuidHasVal = true;
			}
		}

		public bool ItemGuidSpecified
		{
			get { return this.ItemGuid != null && this.ItemGuidHasVal; }
		}

		[ProtoMember(2, IsRequired = true)]
		public int ItemNum
		{
			get { return this._ItemNum; }
			set
			{
				this._ItemNum = value;
				this.ItemNumHasVal = true;
			}
		}

		public bool ItemNumSpecified
		{
			get { return this.ItemNum != null && this.ItemNumHasVal; }
		}

		/// <summary>
		/// Resoult is a required int; the class does not define what its values mean.
		/// </summary>
		[ProtoMember(3, IsRequired = true)]
		public int Resoult
		{
			get { return this._Resoult; }
			set
			{
				this._Resoult = value;
				this.ResoultHasVal = true;
			}
		}

		public bool ResoultSpecified
		{
			get { return this.Resoult != null && this.ResoultHasVal; }
		}
	}

	/// <summary>
	/// Item delete sent with a required 64-bit guid at tag 1 and an optional int count at tag 2.
	/// </summary>
	[Message(40)]
	[ProtoContract]
	public class CG_Delete_ITEM
	{
		private bool itemguidHasVal;
		public long _itemguid;
		private bool delcountHasVal;
		public int _delcount;

		[ProtoMember(1, IsRequired = true)]
		public long itemguid
		{
			get { return this._itemguid; }
			set
			{
				this._itemguid = value;
				this.itemguidHasVal = true;
			}
		}

		public bool itemguidSpecified
		{
			get { return this.itemguid != null && this.itemguidHasVal; }
		}

		/// <summary>
		/// The count is the only optional member of this class; left unassigned it reads 0 and
		/// delcountSpecified reports false.
		/// </summary>
		[ProtoMember(2, IsRequired = false)]
		public int delcount
		{
			get { return this._delcount; }
			set
			{
				this._delcount = value;
				this.delcountHasVal = true;
			}
		}

		public bool delcountSpecified
		{
			get { return this.delcount != null && this.delcountHasVal; }
		}
	}

	/// <summary>
	/// Decompose request carrying two repeated fields and no HasVal flags or Specified properties,
	/// so presence is given by list contents alone.
	/// </summary>
	[Message(41)]
	[ProtoContract]
	public class CG_DecomposeItem_Ask
	{
		/// <summary>
		/// Created at construction, so a new instance never holds a null list; an empty list puts
		/// no elements on the wire for tag 1.
		/// </summary>
		[ProtoMember(1)]
		public System.Collections.Generic.List<long> ItemGuid = new System.Collections.Generic.List<long>();

		/// <summary>
		/// Repeated ints at tag 2; nothing in this class ties its length or order to ItemGuid, so
		/// any pairing by index is kept by the code that fills and reads both lists.
		/// </summary>
		[ProtoMember(2)]
		public System.Collections.Generic.List<int> ItemCount = new System.Collections.Generic.List<int>();
	}
}
