/*
 * Explicitly numbered animation directions and four move animation types; AnimationType skips the
 * value 6, so casting 6 gives no named member.
 */
namespace PomocniLibrary
{
    public enum AnimationType
    {
        LeftToRight = 0,

        RightToLeft = 1,

        UpToDown = 2,

        DownToUp = 3,

        LeftToRight01 = 4,

        RightToLeft01 = 5,

        UpToDown01 = 7,

        DownToUp01 = 8,

        RightAside = 9
    }

    public enum MoveAnimationType
    {
        Type01 = 1,

        Type02 = 2,

        Type03 = 3,

        Type04 = 4
    }
}
