// Stand-in for the host project's label text provider (UILabelStrDicDataProvider): labels on the prefabs that name a dictionary id get their text through the function the hot-fix code hands in.
using System;

public static class UILabelStrDicDataProvider
{
    public static Func<int, string> GetStrDictionFromHotFix;
}
