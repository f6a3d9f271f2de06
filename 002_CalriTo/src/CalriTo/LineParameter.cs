/*
 * Describes one straight line for a control to paint, with a start point, a direction, a color and
 * a pen width. The ExpandableObjectConverter lets a property grid expand it into these four
 * properties. Draw stores only the start point and runs the line to the right or bottom edge of
 * the current clip bounds, so the painted area sets the length.
 */
using System.Drawing;
using System.ComponentModel;

namespace CalriTo
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class LineParameter
    {
        private Point location = new Point(0, 0);

        private LineDirection direct = LineDirection.Horizontal;

        private Color color = Color.White;

        private float width = 1;

        public LineParameter()
        {
        }


        public LineParameter(Point location, LineDirection direct, Color color)
        {
            this.location = location;
            this.direct = direct;
            this.color = color;
            width = 1;
        }

        public LineParameter(Point location, LineDirection direct, Color color, float width)
        {
            this.location = location;
            this.direct = direct;
            this.color = color;
            this.width = width;
        }

        public Point Location
        {
            set { location = value; }
            get { return location; }
        }

        public LineDirection Direction
        {
            set { direct = value; }
            get { return direct; }
        }

        public Color Color
        {
            set { color = value; }
            get { return color; }
        }

        public float PenWidth
        {
            set { width = value; }
            get { return width; }
        }

        /// <summary>
        /// The end point comes from gfx.ClipBounds. With Location (10, 30) and a clip of 0..200 by
        /// 0..100, Horizontal ends at (200, 30) and Vertical ends at (10, 100). A Direction outside
        /// the two enum values leaves the end at (0, 0).
        /// </summary>
        public void Draw(Graphics gfx)
        {
            PointF ptStart = ((PointF)Location);
            PointF ptEnd = new PointF();

            if (Direction == LineDirection.Horizontal)
            {
                RectangleF rectClip = gfx.ClipBounds;
                ptEnd = new PointF(rectClip.Right, Location.Y);
            }
            else
                if (Direction == LineDirection.Vertical)
                {
                    ptEnd = new PointF(Location.X, gfx.ClipBounds.Bottom);
                }

            // The pen is disposed when the call returns, so each Draw creates its own GDI+ pen.
            using (Pen pen = new Pen(Color, PenWidth))
                gfx.DrawLine(pen, ptStart, ptEnd);
        }
    }

    public enum LineDirection : int
    {
        Vertical,
        Horizontal
    };
}
