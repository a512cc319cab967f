/*
 * Supplies the FixedDocument01 that PrintPreview01 may print instead of Document.
 */
namespace ControlLibrary
{
    public interface IPrint
    {
        FixedDocument01 FixedDocument01 { get; set; }
    }
}
