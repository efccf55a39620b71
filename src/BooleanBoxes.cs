/*
 * Keeps one boxed object for true and one for false, and Box returns whichever matches its
 * argument instead of boxing again.
 */
namespace Quick_Dislipidemie_2
{
    static class BooleanBoxes
    {
        internal static object Box(bool value)
        {
            if (value)
            {
                return TrueBox;
            }
            return FalseBox;
        }
        internal static object TrueBox = true;
        internal static object FalseBox = false;
    }
}
