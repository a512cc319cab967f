using System.Windows.Controls;

namespace Norlero
{
    /// <summary>
    /// The header strip above a page's content.
    /// </summary>
    public class Information : UserControl
    {
    }
}
