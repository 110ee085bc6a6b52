/*
 * Holds a shared string constant whose value equals its own name.
 */
namespace SimpleTools
{
    public static class Constants
    {
        public const string PROJECT_WINDOW_TITLE = "PROJECT_WINDOW_TITLE";
    }
}
