/*
 * The callback shape for log output: it takes one message string and returns nothing.
 */
namespace Garrevex
{
	public delegate void LogSystemOutputDelegation(string msg);
}
