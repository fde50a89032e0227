/*
 * Builds the answer broadcast text from the client string table. Type 0 uses string 91004 with the
 * user name and num, and type 1 uses string 91016 with only the user name. Other types send an
 * empty string, and the event fires in every case.
 */
using Garrevex;

public class GC_SysContinuousAnswerHandler
{
	public static void Execute(object msg)
	{
		GC_SysContinuousAnswer gC_SysContinuousAnswer = msg as GC_SysContinuousAnswer;
		if (gC_SysContinuousAnswer == null)
		{
			return;
		}
		string msgStrCont = "";
		switch (gC_SysContinuousAnswer.type)
		{
		case 0:
			msgStrCont = StrDictionary.GetClientDictionaryString(91004, new object[]
			{
				gC_SysContinuousAnswer.UserName,
				gC_SysContinuousAnswer.num
			});
			break;
		case 1:
			msgStrCont = StrDictionary.GetClientDictionaryString(91016, new object[]
			{
				gC_SysContinuousAnswer.UserName
			});
			break;
		default:
			msgStrCont = "";
			break;
		}
		CEventManager.Instance.FireEvent(EEventType.Event_UpdateDaTiAnswerInfo, msgStrCont);
	}
}
