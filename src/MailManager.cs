/// <summary>
/// Mail manager that GameManager creates and hands out; nothing in the code asks it for anything yet.
/// </summary>
public class MailManager
{
}
