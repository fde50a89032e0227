/// <summary>
/// Plain record of eight public fields with no methods or behavior.
/// </summary>
public class SectionItem
{
    public int index;
    public int scriptId;
    public int state;
    public int missionId;
    public string text;
    public int type;
    public int uiId;
    public int platformId;
}
