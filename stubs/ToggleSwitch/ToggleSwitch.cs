// Stand-in for the ToggleSwitch control library, which is not served here. The project uses a
// horizontal switch as an on/off toggle (IsChecked, Checked, Unchecked, Tag): here it is a plain
// WPF toggle button with WPF's own look.
using System.Windows.Controls.Primitives;

namespace ToggleSwitch
{
    public abstract class ToggleSwitchBase : ToggleButton
    {
    }

    public class HorizontalToggleSwitch : ToggleSwitchBase
    {
    }
}
