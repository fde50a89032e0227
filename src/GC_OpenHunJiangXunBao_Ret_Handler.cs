/*
 * Execute accepts any message and performs no work.
 */
using Garrevex;

public class GC_OpenHunJiangXunBao_Ret_Handler
{
	public static void Execute(object msg)
	{
	}
}
