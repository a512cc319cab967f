// Stand-in for Blend's Microsoft.Expression.Drawing, which is not served here. The project only
// tests whether an element is an Arc shape, so this Arc is a plain shape that draws nothing.
using System.Windows.Media;
using System.Windows.Shapes;

namespace Microsoft.Expression.Shapes
{
    public class Arc : Shape
    {
        protected override Geometry DefiningGeometry
        {
            get { return Geometry.Empty; }
        }
    }
}
