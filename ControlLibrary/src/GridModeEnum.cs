/*
 * Four grid positions passed to IWindow.PositionGrid, numbered 0 to 3.
 */
namespace ControlLibrary
{
    public enum GridModeEnum
    {
        Lijevo = 0,
        Desno = 1,
        Top = 2,
        Bottom = 3
    }
}
