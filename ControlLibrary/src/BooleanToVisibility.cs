/*
 * Declares converter types by handing each a fixed pair of values for the generic base MyBoolean;
 * the brush and style variants pass null for both, and the double variant passes 1 and 0.
 */
using System.Windows;

namespace ControlLibrary
{
    public sealed class BooleanToVisibility : MyBoolean<Visibility> { public BooleanToVisibility() : base(Visibility.Visible, Visibility.Collapsed) { } }
    public sealed class BooleanToBrush : MyBoolean<System.Drawing.Brush> { public BooleanToBrush() : base(null, null) { } }
    public sealed class BooleanToImage : MyBoolean<System.Windows.Style> { public BooleanToImage() : base(null, null) { } }
    public sealed class BooleanToDouble : MyBoolean<double> { public BooleanToDouble() : base(1,0) { } }

    public sealed class NegatedBoolean : MyBoolean<bool> { public NegatedBoolean() : base(false, true) { } }
}
