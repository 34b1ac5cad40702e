/*
 * Scroll directions; Unknown is zero, so it is the default value.
 */
namespace Utilities
{
    public enum ScrollDirection
    {
        Unknown,
        Up,
        Down
    }
}
