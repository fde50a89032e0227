using Garrevex;

// Token: 0x02000C38 RID: 3128
public class GC_ChangeMenPai_RetHandler
{
	// Token: 0x060041C5 RID: 16837 RVA: 0x00257FE4 File Offset: 0x002563E4
	public static void Execute(object msg)
	{
		GC_ChangeMenPai_Ret gc_ChangeMenPai_Ret = msg as GC_ChangeMenPai_Ret;
		if (gc_ChangeMenPai_Ret == null)
		{
			return;
		}
		// Window 349 is opened with the new school and sex, in that order, as its parameters.
		UIManager.ShowUI(349, new UILoadTask.OnOpenUIDelegate(ChangeMenPaiEndUILogic.OnShowUI), new object[]
		{
			gc_ChangeMenPai_Ret.MenPai,
			gc_ChangeMenPai_Ret.Sex
		});
	}
}
