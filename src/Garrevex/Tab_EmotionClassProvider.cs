/*
 * Binds the generic DataInstance base to Tab_EmotionClass rows and adds no members.
 */
namespace Garrevex
{
	public class Tab_EmotionClassProvider : DataInstance<Tab_EmotionClass>
	{
	}
}
