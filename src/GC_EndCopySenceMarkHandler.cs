/*
 * Accepts the end-of-copy-scene message and does nothing with it.
 */
using Garrevex;

public class GC_EndCopySenceMarkHandler
{
	public static void Execute(object msg)
	{
	}
}
