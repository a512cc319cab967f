/*
 * Three access levels, numbered 0 to 2 in declaration order.
 */
namespace ControlLibrary
{
    public enum TipEnum
    {       
        NoRights,
        ReadOnly,
        ReadWrite
    }
}
