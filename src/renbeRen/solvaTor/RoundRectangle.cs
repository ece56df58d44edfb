using System.Drawing;
using System.Drawing.Drawing2D;

namespace renbeRen.solvaTor
{
    /// <summary>
    /// A rectangle with rounded corners, as a path for filling and outlining.
    /// </summary>
    public class RoundRectangle
    {
        /// <summary>
        /// Distance of a Bezier control point from its corner end, as a share of the radius, for a
        /// near-circular quarter.
        /// </summary>
        private const float Kappa = 0.5523f;

        private Rectangle _rect;
        private int _radius;

        public RoundRectangle(Rectangle rect, int radius)
        {
            this._rect = rect;
            this._radius = radius;
        }

        /// <summary>
        /// The outline with a Bezier curve at each corner; the caller disposes the path.
        /// </summary>
        public GraphicsPath ToGraphicsBezierPath()
        {
            GraphicsPath path = new GraphicsPath();
            float r = System.Math.Min(this._radius, System.Math.Min(this._rect.Width, this._rect.Height) / 2);
            if (r <= 0)
            {
                path.AddRectangle(this._rect);
                return path;
            }
            float k = r * Kappa;
            float left = this._rect.Left;
            float top = this._rect.Top;
            float right = this._rect.Right;
            float bottom = this._rect.Bottom;

            path.AddLine(left + r, top, right - r, top);
            path.AddBezier(right - r, top, right - r + k, top, right, top + r - k, right, top + r);
            path.AddLine(right, top + r, right, bottom - r);
            path.AddBezier(right, bottom - r, right, bottom - r + k, right - r + k, bottom, right - r, bottom);
            path.AddLine(right - r, bottom, left + r, bottom);
            path.AddBezier(left + r, bottom, left + r - k, bottom, left, bottom - r + k, left, bottom - r);
            path.AddLine(left, bottom - r, left, top + r);
            path.AddBezier(left, top + r, left, top + r - k, left + r - k, top, left + r, top);
            path.CloseFigure();
            return path;
        }
    }
}
