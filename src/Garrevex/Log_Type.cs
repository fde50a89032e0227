/*
 * Five log severities, numbered 0 to 4 from debug up to assert.
 */
namespace Garrevex
{
	public enum Log_Type
	{
		LT_Debug,
		LT_Info,
		LT_Warn,
		LT_Error,
		LT_Assert
	}
}
