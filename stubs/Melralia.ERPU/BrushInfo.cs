// Stand-in for Melralia.ERPU.Drawing.BrushInfo (outside control library, not available here): a
// solid or two-colour gradient fill.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Melralia.ERPU.Drawing
{
    public enum GradientStyle { None, Horizontal, Vertical, ForwardDiagonal, BackwardDiagonal }

    public class BrushInfo
    {
        public BrushInfo(Color color) : this(GradientStyle.None, color, color) { }

        public BrushInfo(GradientStyle style, Color begin, Color end)
        {
            Style = style;
            BeginColor = begin;
            EndColor = end;
        }

        public GradientStyle Style { get; private set; }
        public Color BeginColor { get; private set; }
        public Color EndColor { get; private set; }

        public Brush CreateBrush(Rectangle bounds)
        {
            if (Style == GradientStyle.None || bounds.Width <= 0 || bounds.Height <= 0) return new SolidBrush(BeginColor);
            LinearGradientMode mode = Style == GradientStyle.Horizontal ? LinearGradientMode.Horizontal
                : Style == GradientStyle.Vertical ? LinearGradientMode.Vertical
                : Style == GradientStyle.BackwardDiagonal ? LinearGradientMode.BackwardDiagonal : LinearGradientMode.ForwardDiagonal;
            return new LinearGradientBrush(bounds, BeginColor, EndColor, mode);
        }
    }
}
