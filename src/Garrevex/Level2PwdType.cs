/*
 * Seven operations on a second-level password, numbered 0 to 6.
 */
namespace Garrevex
{
	public enum Level2PwdType
	{
		Level2Pwd_Set,
		Level2Pwd_UnLock,
		Level2Pwd_Lock,
		Level2Pwd_Change,
		Level2Pwd_Clear,
		Level2Pwd_ForceUnLock,
		Level2Pwd_ForceLock
	}
}
