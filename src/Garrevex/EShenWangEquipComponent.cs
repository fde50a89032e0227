/*
 * Three components 0 to 2, with emPractice as the default.
 */
namespace Garrevex
{
    public enum EShenWangEquipComponent
    {
        emPractice = 0,
        emShenBing = 1,
        emBook = 2,
    }
}
