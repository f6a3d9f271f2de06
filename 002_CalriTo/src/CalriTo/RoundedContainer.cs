/*
 * Paints a Panel in layers on every Paint. First the plain BackColor covers the whole client area,
 * then an inner shape with the chosen corners rounded is filled with BackColorInner or a linear
 * gradient, and finally the lines in Lines are drawn on top. The corner, gradient and status
 * settings are value-type fields that the paint handler reads each time. ApplySpecialRender may
 * swap a status gradient into a per-paint copy. Resizing or setting BackColorInner or Render
 * repaints at once, while changes to Rounds, GradientInner or Lines show only at the next paint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

namespace CalriTo
{
    public class RoundedContainer : Panel
    {
        /// <summary>
        /// Named list type for the painted lines; it adds only constructors that forward to
        /// List&lt;LineParameter&gt;.
        /// </summary>
        public class LineCollection : List<LineParameter>
        {
            public LineCollection() : base() { }

            public LineCollection(int capacity)
                : base(capacity)
            { }

            public LineCollection(IEnumerable<LineParameter> collection)
                : base(collection)
            { }

        }

        /// <summary>
        /// Holds which corners are rounded and the corner size. Being a struct, a value read from
        /// Rounds is a copy and must be assigned back before the change takes effect.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public struct RoundParameters
        {
            private bool round_top_left;
            private bool round_bottom_left;
            private bool round_top_right;
            private bool round_bottom_right;
            private int round_corner_size;

            public RoundParameters(bool RoundTopLeft,
                                   bool RoundBottomLeft,
                                   bool RoundTopRight,
                                   bool RoundBottomRight,
                                   int RoundCornerSize)
            {
                round_top_left = RoundTopLeft;
                round_bottom_left = RoundBottomLeft;
                round_top_right = RoundTopRight;
                round_bottom_right = RoundBottomRight;
                round_corner_size = RoundCornerSize;
            }

            [DisplayName("Corner Size"), DefaultValueAttribute(20)]
            public int RoundCornerSize
            {
                get { return round_corner_size; }
                set { round_corner_size = value; }
            }

            [DisplayName("Rounded Top Left"), DefaultValueAttribute(false)]
            public bool RoundTopLeft
            {
                get { return round_top_left; }
                set { round_top_left = value; }
            }

            [DisplayName("Rounded Bottom Left"), DefaultValueAttribute(false)]
            public bool RoundBottomLeft
            {
                get { return round_bottom_left; }
                set { round_bottom_left = value; }
            }

            [DisplayName("Rounded Top Right"), DefaultValueAttribute(false)]
            public bool RoundTopRight
            {
                get { return round_top_right; }
                set { round_top_right = value; }
            }

            [DisplayName("Rounded Bottom Right"), DefaultValueAttribute(false)]
            public bool RoundBottomRight
            {
                get { return round_bottom_right; }
                set { round_bottom_right = value; }
            }

            /* Generate GraphicPath to Round Rectangle */
            public GraphicsPath RoundRectanglePath(Rectangle rect)
            {
                // Only the rectangle's size is used and the path starts at (0, 0), which matches
                // ClientRectangle, whose location is always the origin.
                float sizeX = rect.Width;
                float sizeY = rect.Height;
                float startX = 0;
                float startY = 0;
                float roundSize = round_corner_size;
                // Each arc fits a square twice the corner size. With RoundCornerSize 20 on a
                // 200-wide area, the top-right arc lies in the 40x40 square from x = 160 to 200.
                float squareSize = round_corner_size * 2;

                GraphicsPath gPath = new GraphicsPath();

                // Edges are added clockwise (top, right, bottom, left), and inside one figure GDI+
                // joins each segment's end to the next segment's start.
                gPath.StartFigure();

                // A rounded corner shortens the edge and appends a 90-degree arc, while an
                // unrounded one keeps the full-length edge and a square corner.
                if (round_top_right)
                {
                    gPath.AddLine(startX + roundSize, startY, startX + sizeX - squareSize, startY);
                    gPath.AddArc(startX + sizeX - squareSize, startY, squareSize, squareSize, 270, 90);
                }
                else
                {
                    gPath.AddLine(startX, startY, startX + sizeX, startY);
                }

                if (round_bottom_right)
                {
                    gPath.AddLine(startX + sizeX, startY + roundSize, startX + sizeX, startY + sizeY - squareSize);
                    gPath.AddArc(startX + sizeX - squareSize, startY + sizeY - squareSize, squareSize, squareSize, 0, 90);
                }
                else
                {
                    gPath.AddLine(startX + sizeX, startY, startX + sizeX, startY + sizeY);
                }

                if (round_bottom_left)
                {
                    gPath.AddLine(startX + sizeX - squareSize, startY + sizeY, startX + roundSize, startY + sizeY);
                    gPath.AddArc(startX, startY + sizeY - squareSize, squareSize, squareSize, 90, 90);
                }
                else
                {
                    gPath.AddLine(startX + sizeX, startY + sizeY, startX, startY + sizeY);
                }

                if (round_top_left)
                {
                    gPath.AddLine(startX, startY + sizeY - squareSize, startX, startY + roundSize);
                    gPath.AddArc(startX, startY, squareSize, squareSize, 180, 90);
                }
                else
                {
                    gPath.AddLine(startX, startY + sizeY, startX, startY);
                }


                // Closing the figure joins the end of the left edge back to the start of the top
                // edge.
                gPath.CloseFigure();

                return gPath;
            }

            public override string ToString()
            {
                return string.Format("{{RoundTopLeft={0}, RoundBottomLeft={1}, RoundTopRight={2}, RoundBottomRight={3}, RoundCornerSize={4} }}",
                                        round_top_left,
                                        round_bottom_left,
                                        round_top_right,
                                        round_bottom_right,
                                        round_corner_size);
            }

        }

        /// <summary>
        /// Gradient settings for the inner fill. ColorLeft blends into ColorRight along Angle in
        /// degrees, and 0 runs left to right.
        /// </summary>
        public struct GradientParameters
        {
            private Color color1;
            private Color color2;
            private float angle;
            private bool enable;

            public GradientParameters(Color left, Color right, float grad_angle, bool grad_enable)
            {
                color1 = left;
                color2 = right;
                angle = grad_angle;
                enable = grad_enable;
            }

            [DefaultValue(0)]
            public float Angle
            {
                get { return angle; }
                set { angle = value; }
            }

            [DefaultValue(typeof(Color), "Gray")]
            public Color ColorLeft
            {
                get { return color1; }
                set { color1 = value; }
            }

            [DefaultValue(typeof(Color), "Silver")]
            public Color ColorRight
            {
                get { return color2; }
                set { color2 = value; }
            }

            [DefaultValue(false)]
            public bool Enable
            {
                get { return enable; }
                set { enable = value; }
            }

            public Brush GradientBrush(Rectangle rect)
            {
                // Returns null for zero width or height because LinearGradientBrush rejects an
                // empty rectangle; the paint handler then skips the inner fill.
                if ((rect.Width == 0) || (rect.Height == 0))
                    return null;
                return new LinearGradientBrush(rect, color1, color2, angle);
            }
        }

        /// <summary>
        /// Created once in the constructor and never replaced, so Lines always returns the same
        /// list.
        /// </summary>
        private LineCollection LineList;
        private RoundParameters RoundParams;
        private GradientParameters GradientParams;
        /// <summary>
        /// Backing field for BackColorInner, visible to derived classes, and it starts as White to
        /// match the property's DefaultValue.
        /// </summary>
        protected Color BColorInner = Color.White;
        private SpecialRender srender;

        public RoundedContainer()
            : base()
        {
            InitializeComponent();

            // new RoundParameters() leaves every corner flag false and the corner size 0, so a
            // fresh container fills a plain rectangle. The new GradientParameters is disabled, so
            // the solid inner color is used.
            RoundParams = new RoundParameters();
            GradientParams = new GradientParameters();
            LineList = new LineCollection();

            // Paint fills several layers, and double buffering composes them off-screen so the
            // intermediate fills do not flicker.
            this.DoubleBuffered = true;
        }

        private void RoundedContainer_Resize(object sender, EventArgs e)
        {
            // The path and the gradient depend on the client size, so a resize calls Refresh to
            // invalidate and redraw at once.
            this.Refresh();
        }

        private void RoundedContainer_Paint(object sender, PaintEventArgs e)
        {
            // Runs on each paint on a copy, so a status render overrides Angle, Enable and
            // ColorRight set through GradientInner only while it is set.
            GradientParameters gradient = ApplySpecialRender();

            Graphics grfx = e.Graphics;
            grfx.SmoothingMode = SmoothingMode.AntiAlias;

            /* Draw Background Color for Rectangle */
            using (Brush backColorBrush = new SolidBrush(this.BackColor))
                grfx.FillRectangle(backColorBrush, this.ClientRectangle);

            /* Draw Inner RoundRectangle with Inner Color */
            Brush backBrush = new SolidBrush(BackColorInner);
            // With the gradient on, the solid brush is disposed before the reference is replaced.
            // The gradient brush may be null for an empty client area.
            if (gradient.Enable)
            {
                backBrush.Dispose();
                backBrush = gradient.GradientBrush(this.ClientRectangle);
            }

            // A null brush skips the path fill, and the BackColor fill above still covers the
            // area.
            if (backBrush != null)
            {
                using (GraphicsPath path = RoundParams.RoundRectanglePath(this.ClientRectangle))
                    grfx.FillPath(backBrush, path);
                backBrush.Dispose();
            }

            /* Draw Lines */
            foreach (LineParameter line in LineList)
                line.Draw(grfx);
        }

        [DefaultValue(typeof(SpecialRender), "None")]
        public SpecialRender Render
        {
            get { return srender; }
            // Unlike Rounds and GradientInner, setting the render mode repaints immediately.
            set { srender = value; Refresh(); }
        }

        private GradientParameters ApplySpecialRender()
        {
            // Example: with ColorLeft Gray, StatusFailed yields a left-to-right Gray-to-Red fill.
            // ColorLeft always comes from GradientInner.
            GradientParameters gradient = GradientParams;
            switch (srender)
            {
                case SpecialRender.StatusOk:
                    gradient.Enable = true;
                    gradient.Angle = 0;
                    gradient.ColorRight = Color.Green;
                    break;
                case SpecialRender.StatusFailed:
                    gradient.Enable = true;
                    gradient.Angle = 0;
                    gradient.ColorRight = Color.Red;
                    break;
                case SpecialRender.StatusWarning:
                    gradient.Enable = true;
                    gradient.Angle = 0;
                    gradient.ColorRight = Color.Orange;
                    break;
            }
            return gradient;
        }

        [Category("Appearance"), DefaultValue(typeof(Color), "White"),
        Description("Inner Background (In Rounded Rectangle)")]
        public Color BackColorInner
        {
            get { return BColorInner; }
            // Setting the inner color repaints at once, since the fill depends on it.
            set { BColorInner = value; Refresh(); }
        }

        #region "Gradient Support"

        [Category("Appearance")]
        [Description("Gets or sets background color gradient")]
        public GradientParameters GradientInner
        {
            get { return GradientParams; }
            // The getter returns a copy, so a change must assign a whole GradientParameters. The
            // setter does not call Refresh, so the new value shows at the next paint.
            set { GradientParams = value; }
        }
        
        #endregion

        #region "Round Support"

        [Category("Round"),
        Description("Gets or sets corner round")]
        public RoundParameters Rounds
        {
            get { return RoundParams; }
            // Same copy behavior as GradientInner, and likewise no repaint on assignment.
            set { RoundParams = value; }
        }

        #endregion

        #region "Lines Support"

        public LineCollection Lines
        {
            // Returns the live list, so added or removed lines affect the next paint, but changing
            // the list does not trigger one.
            get { return LineList; }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Releases the component container only when disposing managed resources, then lets
            // Panel dispose the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called first in the constructor to wire Paint to the layered drawing and Resize to the
        /// immediate repaint.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // RoundedContainer
            // 
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RoundedContainer_Paint);
            this.Resize += new System.EventHandler(this.RoundedContainer_Resize);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
    }

    /// <summary>
    /// Status modes for Render. Each value other than None forces the gradient on, sets its angle
    /// to 0 and replaces its right color during paint.
    /// </summary>
    public enum SpecialRender : int
    {
        None,
        StatusOk,
        StatusWarning,
        StatusFailed
    }
}
