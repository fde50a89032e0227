/*
 * Binds the generic DataInstance base to Tab_EmotionBase rows and adds no members.
 */
namespace Garrevex
{
	public class Tab_EmotionBaseProvider : DataInstance<Tab_EmotionBase>
	{
	}
}
