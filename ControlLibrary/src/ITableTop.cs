/*
 * Exposes a settable FixedDocument01, the same shape as IPrint.
 */
namespace ControlLibrary
{
    public interface ITableTop
    {
        FixedDocument01 FixedDocument01 { get; set; }
    }
}
