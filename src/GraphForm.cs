/*
 * Draws a phase portrait of the Core's current dynamic system and lets the user add points and
 * zoom in one level. Paint draws axes and grid, then curves with arrowheads, isoclines and lines,
 * all mapped through convertCoordinateFromSystem, which depends on the Core's minX..maxY window
 * and on the client size. A left click converts the cursor to system coordinates and hands the
 * point to the Core. A right-button drag records a rectangle that is painted over a cached bitmap
 * of the scene; the context menu item then makes that rectangle the new window and saves the old
 * one for the back button.
 */
namespace dynsys
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    using dynsys.Logic;
    using dynsys.logic.drawing;
    using dynsys.logic.drawing.Curves;
    using dynsys.logic.settings;

    public partial class GraphForm : Form
    {

        /// <summary>
        /// The Core supplies everything drawn here and owns the window bounds in
        /// currentDynamicSystem, which zooming writes back into.
        /// </summary>
        private Core m_core = null;

        /// <summary>
        /// True only between a right-button press and its release; while it is set, Paint reuses
        /// _backBuffer and draws the selection rectangle on top.
        /// </summary>
        private bool selectingRegion = false;
        /// <summary>
        /// Set by scaleGraphic and cleared by the back button; while it is true, a right-button
        /// press starts no selection and shows no menu, so only one zoom level exists.
        /// </summary>
        private bool scaled = false;
        /// <summary>
        /// Pixel corners of the selection: Begin is the press point and End follows the mouse. Both
        /// stay stored after release, so scaleGraphic can read them when the menu item is clicked.
        /// </summary>
        private PointF selectingLocationBegin;
        private PointF selectingLocationEnd;

        /// <summary>
        /// Window bounds saved before a zoom; they stay null until the first zoom, which
        /// backButton_Click checks.
        /// </summary>
        DoublePoint minBack;
        DoublePoint maxBack;

        /// <summary>
        /// Snapshot of the whole scene taken at the first paint of a drag, so each mouse move
        /// repaints one bitmap and a rectangle instead of every curve. It is set to null on press
        /// and on release, so the next snapshot shows current data.
        /// </summary>
        private Bitmap _backBuffer;


        public GraphForm(Core core) : base()
        {
            this.InitializeComponent();
            // MouseMove is attached only during a drag, by GraphForm_MouseDown.
            this.MouseDown += this.GraphForm_MouseDown;
            this.MouseMove -= this.GraphForm_MouseMove;
            // The back button appears only after a zoom.
            this.backButton.Visible = false;
            this.m_core = core;
        }

        private void GraphForm_Paint(object sender, PaintEventArgs e)
        {
            // Any exception raised by the drawing steps is swallowed here, which leaves the frame
            // partly drawn.
            try
            {
                if (this.selectingRegion)
                {
                    // Built once per drag at the client size of that moment, with the same four
                    // layers in the same order as the direct path below.
                    if (this._backBuffer == null)
                    {
                        this._backBuffer = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
                        Graphics bufferGraphics = Graphics.FromImage(this._backBuffer);
                        this.drawGrid(bufferGraphics);
                        this.drawCurves(bufferGraphics);
                        this.drawIsoclines(bufferGraphics);
                        this.drawLines(bufferGraphics);
                    }

                    e.Graphics.DrawImageUnscaled(this._backBuffer, 0, 0);
                    this.drawSelectingRegion(e.Graphics);
                }
                else
                {
                    // The grid is drawn first, so curves, isoclines and lines are painted over it.
                    Graphics graphics = e.Graphics;
                    this.drawGrid(graphics);
                    this.drawCurves(graphics);
                    this.drawIsoclines(graphics);
                    this.drawLines(graphics);
                }
            }
            catch (Exception)
            {
            }
           
        }

        /// <summary>
        /// Axes through the system origin span the whole form. When the grid is on, grid lines are
        /// spaced gridStep apart in system units and drawn outward from the origin in both
        /// directions until they leave the form.
        /// </summary>
        private void drawGrid(Graphics graphics)
        {
            // оси
            PointF origin = this.convertCoordinateFromSystem(new DoublePoint(0, 0));
            graphics.DrawLine(Pens.Black, new PointF(0, origin.Y), new PointF(this.Width, origin.Y));
            graphics.DrawLine(Pens.Black, new PointF(origin.X, 0), new PointF(origin.X, this.Height));

            // сетка
            if (this.m_core.drawGrid)
            {
                // The step value is printed once, at the point (gridStep, 0) on the x axis, as a
                // scale label.
                graphics.DrawString(Convert.ToString(this.m_core.gridStep), new Font("Arial", 10.0f),
                    new SolidBrush(Color.Black), this.convertCoordinateFromSystem(new DoublePoint(this.m_core.gridStep, 0)));


                // Vertical lines: step right from x = 0 until a line passes the right edge, then
                // restart at 0 and step left until a line passes the left edge. The walks end only
                // when gridStep is positive. Example: x from -10 to 10 on a 400-pixel client with
                // gridStep 2 draws x = 2..10, then x = -2..-10.
                float direction = 1.0f;
                Pen penGrid = new Pen(Color.FromArgb(200, 200, 200));
                DoublePoint currentPointX = new DoublePoint(0, 0);
                while (true)
                {
                    // The step is applied before drawing, so neither walk draws x = 0, where the
                    // axis already lies.
                    currentPointX.x += this.m_core.gridStep * direction;
                    PointF start = this.convertCoordinateFromSystem(currentPointX);
                    if (start.X > this.Width && direction > 0.0f)
                    {
                        currentPointX.x = 0;
                        direction = -1.0f;
                    }
                    else
                    {
                        if (start.X < 0 && direction < 0.0f)
                            break;
                        graphics.DrawLine(penGrid, start.X, this.Height, start.X, 0);
                    }
                }
                
                // Horizontal lines use the same walk on y. Subtracting first moves y down, which
                // is screen Y increasing, until a line passes the bottom; the walk then restarts
                // at 0 and moves up until a line passes the top.
                direction = 1.0f;
                currentPointX.x = 0.0;
                while (true)
                {
                    currentPointX.y -= this.m_core.gridStep * direction;
                    PointF start = this.convertCoordinateFromSystem(currentPointX);
                    if (start.Y > this.Height && direction > 0.0f)
                    {
                        currentPointX.y = 0.0;
                        direction = -1.0f;
                    }
                    else
                    {
                        if (start.Y < 0.0f && direction < 0.0)   
                            break;
                        graphics.DrawLine(penGrid, this.Width, start.Y, 0, start.Y);
                    }
                }
            }
            
        }

        /// <summary>
        /// Each Line is spanned by getLine across the current window and drawn with the configured
        /// color and width.
        /// </summary>
        private void drawLines(Graphics graphics)
        {
            UISettings settings = this.m_core.getUISettings();

            List<Line> allLines = this.m_core.getLines();
            
            // перо для рисования прямых
            Pen pen = new Pen(Color.FromArgb(settings.linesColor), settings.linesWidth);
            
            foreach (Line line in allLines)
            {
                try
                {
                    // getLine throws when both of the line's coefficients are zero; the catch
                    // below reports that case.
                    Tuple<DoublePoint, DoublePoint> linePoints = line.getLine(
                        new DoublePoint(this.m_core.currentDynamicSystem.minX, this.m_core.currentDynamicSystem.minY),
                        new DoublePoint(this.m_core.currentDynamicSystem.maxX, this.m_core.currentDynamicSystem.maxY));

                    graphics.DrawLine(pen, this.convertCoordinateFromSystem(
                        linePoints.Item1),
                        this.convertCoordinateFromSystem(linePoints.Item2));
                }
                catch (Exception ev)
                {
                    // The failing line is dropped before the message, so the repaint that
                    // follows the message does not show it again.
                    allLines.Remove(line);
                    MessageBox.Show(ev.Message);
                    // Leaving the loop is needed because removing from a List during foreach makes
                    // the enumerator throw on its next step, so at most one failing line is
                    // reported per paint.
                    break;
                }
            }
        }

        /// <summary>
        /// For each curve, draws its segments, then an arrowhead made of two barbs at the tip of
        /// its direction vector.
        /// </summary>
        private void drawCurves(Graphics graphics)
        {
            UISettings settings = this.m_core.getUISettings();
            List<Curve> curves = this.m_core.getCurves();

            // перо для рисования траекторий
            Pen pen = new Pen(Color.FromArgb(settings.curvesColor), settings.curvesWidth);
            
            Pen penArrow = new Pen(Color.Red, settings.curvesWidth);
            penArrow.SetLineCap(
                System.Drawing.Drawing2D.LineCap.NoAnchor,
                System.Drawing.Drawing2D.LineCap.Triangle,
                System.Drawing.Drawing2D.DashCap.Flat);
            

            if (curves != null)
            {
                foreach (Curve c in curves)
                {
                    List<Tuple<DoublePoint,DoublePoint>> lines = c.getLines();
                    if (lines != null)
                        foreach (Tuple<DoublePoint, DoublePoint> line in lines)
                        {
                            PointF start = this.convertCoordinateFromSystem(line.Item1);
                            PointF end = this.convertCoordinateFromSystem(line.Item2);
                            // A segment is drawn only when both of its ends lie within the form's
                            // width and height; a segment with either end outside is skipped
                            // whole, not clipped.
                            if (!(start.X > this.Width || start.Y > this.Height || end.X > this.Width || end.Y > this.Height || 
                                start.X < 0 || start.Y < 0 || end.X < 0 || end.Y < 0))
                                graphics.DrawLine(pen, start, end);
                        }

                    // The barb length is the system-space length of a 7 by 7 pixel diagonal, so it
                    // follows the zoom. Example: x and y each from -10 to 10 on a 400 by 400
                    // client give 7 px = 0.35 units per axis, so the length is about 0.495.
                    DoublePoint modelRotationPointA = this.convertCoordinateToSystem(new PointF(7, 7));
                    DoublePoint modelRotationPointB = this.convertCoordinateToSystem(new PointF(0, 0));

                    double modelVectorLength = Math.Sqrt(Math.Pow(
                        modelRotationPointA.x - modelRotationPointB.x, 2) + Math.Pow(
                        modelRotationPointA.y - modelRotationPointB.y, 2));

                    // Each barb is the direction vector rotated by plus or minus 30 degrees (π/6).
                    double alfa = Math.PI / 6;
                    Tuple<DoublePoint, DoublePoint> directionVector = c.getDirectionVector();

                    // vectorA points along the curve's direction, from Item1 to Item2.
                    DoublePoint vectorA = new DoublePoint(
                        directionVector.Item2.x - directionVector.Item1.x, directionVector.Item2.y - directionVector.Item1.y);

                    // первый вращает против часовой
                    DoublePoint vector1 = new DoublePoint(
                        vectorA.x * (Math.Cos(alfa)) - vectorA.y * (Math.Sin(alfa)),
                        vectorA.x * Math.Sin(alfa) + vectorA.y * Math.Cos(alfa));

                    // Rotation keeps the length, so this ratio equals |vectorA| divided by the
                    // model length, and dividing by it rescales vector1 to exactly
                    // modelVectorLength.
                    double currentLenVecA_A = Math.Sqrt(Math.Pow(vector1.x, 2) + Math.Pow(vector1.y, 2)) / modelVectorLength;

                    vector1.x /= currentLenVecA_A;
                    vector1.y /= currentLenVecA_A;

                    // второй вращает по часовой
                    DoublePoint vector2 = new DoublePoint(
                        vectorA.x * (Math.Cos(-alfa)) - (vectorA.y) * (Math.Sin(-alfa)),
                     vectorA.x * Math.Sin(-alfa) + vectorA.y * Math.Cos(-alfa));

                    double currentLenVecA_B = Math.Sqrt(Math.Pow(vector2.x, 2) + Math.Pow(vector2.y, 2)) / modelVectorLength;

                    vector2.x /= currentLenVecA_B;
                    vector2.y /= currentLenVecA_B;

                    // The barbs are subtracted from the tip, so they point back from Item2 on
                    // either side of the reversed direction.
                    DoublePoint end_v1 = new DoublePoint(directionVector.Item2.x - vector1.x,
                        directionVector.Item2.y - vector1.y);
                    DoublePoint end_v2 = new DoublePoint(directionVector.Item2.x - vector2.x,
                       directionVector.Item2.y - vector2.y);

                    // Both barbs start at the tip Item2 and do not pass through the bounds test
                    // used for segments.
                    graphics.DrawLine(pen, this.convertCoordinateFromSystem(directionVector.Item2),
                        this.convertCoordinateFromSystem(end_v1));
                    graphics.DrawLine(pen, this.convertCoordinateFromSystem(directionVector.Item2),
                        this.convertCoordinateFromSystem(end_v2));
               }
            }
        }

        /// <summary>
        /// Draws only when the Core has isoclines enabled. Horizontal and vertical isoclines each
        /// get their own color and share one width, and each is drawn by drawQuadraticCurve; a null
        /// or empty list draws nothing.
        /// </summary>
        private void drawIsoclines(Graphics graphics)
        {
            if (this.m_core.drawIsoclines)
            {
                UISettings settings = this.m_core.getUISettings();

                List<QuadraticCurve> hIzos = this.m_core.HorizontalIzoclines;
                List<QuadraticCurve> vIzos = this.m_core.VerticalIzoclines;

                if (hIzos != null && hIzos.Count > 0)
                {
                    Pen izoPen = new Pen(Color.FromArgb(settings.horizontalIsozlineColor), settings.isoclineWidth);

                    foreach (QuadraticCurve item in hIzos)
                    {
                        this.drawQuadraticCurve(graphics, izoPen, item);
                    }
                }


                if (vIzos != null && vIzos.Count > 0)
                {
                    Pen izoPen = new Pen(Color.FromArgb(settings.verticalIsozlineColor), settings.isoclineWidth);

                    foreach (QuadraticCurve item in vIzos)
                    {
                        this.drawQuadraticCurve(graphics, izoPen, item);
                    }
                }
                    
            }
            
            
        }

        /// <summary>
        /// Every branch solves A·x² + B·x + C·y² + D·y + E·x·y + F = 0 for one variable and draws
        /// the result across the current window. The handled cases are straight lines, y as a
        /// rational function of x, parabolas along either axis, and conics without the xy term.
        /// Other combinations, such as a nonzero E together with A or C, draw nothing. Exceptions
        /// are written to the console.
        /// </summary>
        private void drawQuadraticCurve(Graphics graphics, Pen pen, QuadraticCurve curve)
        {
            try
            {
                // Sampled curves are split into 1000 segments across the window; x from -10 to 10
                // gives a step of 0.02.
                int steps = 1000;
                
                double maxX = this.m_core.currentDynamicSystem.maxX;
                double maxY = this.m_core.currentDynamicSystem.maxY;
                
                double minX = this.m_core.currentDynamicSystem.minX;
                double minY = this.m_core.currentDynamicSystem.minY;

                if (curve.A == 0 && curve.C == 0)
                {
                    if (curve.E == 0)
                    {
                        // Straight-line branches for B·x + D·y + F = 0.
                        if (curve.B == 0 && curve.D != 0)
                        {
                            // горизонтальная прямая
                            double value = -curve.F / curve.D;
                            graphics.DrawLine(pen, 
                                this.convertCoordinateFromSystem(new DoublePoint(minX, value)),
                                this.convertCoordinateFromSystem(new DoublePoint(maxX, value)));
                        }
                        else if (curve.D == 0 && curve.B != 0)
                        {
                            // Vertical line x = -F/B, spanning the window from minY to maxY.
                            double value = -curve.F / curve.B;
                            graphics.DrawLine(pen, 
                                this.convertCoordinateFromSystem(new DoublePoint(value, minY)),
                                this.convertCoordinateFromSystem(new DoublePoint(value, maxY)));
                        }
                        else if (curve.D != 0 && curve.B != 0)
                        {
                            // Slope-intercept form y = (-B/D)·x - F/D, evaluated at the window's
                            // left and right edges. Example: B = 1, D = 2 and F = -4 give y =
                            // -0.5·x + 2.
                            double angle = -curve.B / curve.D;
                            double offset = -curve.F / curve.D;
                            
                            double firstPointX = minX;
                            double firstPointY = angle * firstPointX + offset;
                            
                            double secondPointX = maxX;
                            double secondPointY = angle * secondPointX + offset;

                            graphics.DrawLine(pen, this.convertCoordinateFromSystem(new DoublePoint(firstPointX, firstPointY)),
                                this.convertCoordinateFromSystem(new DoublePoint(secondPointX, secondPointY)));
                        }
                    }
                    else
                    {
                        // B·x + D·y + E·x·y + F = 0 gives y = (-B·x - F)/(D + E·x), which has a
                        // pole at x = -D/E.
                        double step = (maxX - minX) / steps; // делим на steps отрезков
                        double oldX = minX;
                        double oldY = (-curve.B * oldX - curve.F) / (curve.D + curve.E * oldX);

                        // Moves the start past any x where the value is infinite. Floating-point
                        // division by zero yields infinity instead of throwing.
                        while (double.IsInfinity(oldY) && oldX < maxX)
                        {
                            oldX += step;
                            try
                            {
                                oldY = (-curve.B * oldX - curve.F) / (curve.D + curve.E * oldX);
                            }
                            catch (Exception)
                            {
                            }
                        }
                          
                        // Steps across the window to maxX, carrying the previous point forward as
                        // the start of the next segment.
                        while (oldX < maxX)
                        {
                            double newX = oldX + step;
                            try
                            {
                                double newY = (-curve.B * newX - curve.F) / (curve.D + curve.E * newX);
                                // A segment is drawn only when its new end is finite and it does
                                // not cross the pole; the walk moves on either way.
                                if (!double.IsInfinity(newY) && (curve.D + curve.E * oldX) * (curve.D + curve.E * newX) > 0)
                                    graphics.DrawLine(pen, this.convertCoordinateFromSystem(new DoublePoint(oldX, oldY)),
                                        this.convertCoordinateFromSystem(new DoublePoint(newX, newY)));
                                oldX = newX;
                                oldY = newY;
                            }
                            catch (Exception)
                            {
                                 // что то пошло не так
                                oldX = newX + step;
                                // If a step throws, the walk skips one extra step and restarts
                                // from the value computed there.
                                oldY = (-curve.B * oldX - curve.F) / (curve.D + curve.E * oldX);
                                continue;
                            }
                        }
             
                    }
                }
                else if (curve.E == 0)
                {
                    // A·x² + B·x + D·y + F = 0 solved for y, which divides every term by D.
                    if (curve.A != 0 && curve.C == 0)
                    {
                        // парабола по x
                        
                        double step = (maxX - minX) / steps; // делим на steps отрезков
                        double oldX = minX;
                        double oldY = -(curve.A / curve.D) * oldX * oldX - (curve.B / curve.D) * oldX - curve.F / curve.D;

                        // The start is moved past infinite values, the same way as in the rational
                        // branch.
                        while (double.IsInfinity(oldY) && oldX < maxX)
                        {
                            oldX += step;
                            oldY = -(curve.A / curve.D) * oldX * oldX - (curve.B / curve.D) * oldX - curve.F / curve.D;
                        }

                        while (oldX < maxX)
                        {
                            double newX = oldX + step;
                            double newY = -(curve.A / curve.D) * newX * newX - (curve.B / curve.D) * newX - curve.F / curve.D;
                            if (!double.IsInfinity(newY))
                                graphics.DrawLine(pen, this.convertCoordinateFromSystem(new DoublePoint(oldX, oldY)),
                                    this.convertCoordinateFromSystem(new DoublePoint(newX, newY)));
                            oldX = newX;
                            oldY = newY;
                        }
                    }
                    else if (curve.A == 0 && curve.C != 0)
                    {
                        // парабола по y

                        double step = (maxY - minY) / steps; // делим на steps отрезков
                        // C·y² + D·y + B·x + F = 0 solved for x; the walk runs over y from minY to
                        // maxY instead of over x.
                        double oldY = minY;

                        double oldX = -(curve.C / curve.B) * oldY * oldY - (curve.D / curve.B) * oldY - curve.F / curve.B;


                        while (double.IsInfinity(oldX) && oldY < maxY)
                        {
                            oldY += step;
                            oldX = -(curve.C / curve.B) * oldY * oldY - (curve.D / curve.B) * oldY - curve.F / curve.B;
                        }

                        while (oldY < maxY)
                        {
                            double newY = oldY + step;
                            double newX = -(curve.C / curve.B) * newY * newY - (curve.D / curve.B) * newY - curve.F / curve.B;
                            if (!double.IsInfinity(newX))
                                graphics.DrawLine(pen, this.convertCoordinateFromSystem(new DoublePoint(oldX, oldY)),
                                    this.convertCoordinateFromSystem(new DoublePoint(newX, newY)));
                            oldX = newX;
                            oldY = newY;
                        }
                    }
                    else if (curve.A != 0 && curve.C != 0)
                    {
                        // эллипс

                        double step = (maxX - minX) / steps; // делим на steps отрезков
                        // Completing the square in y gives the two halves traced below.
                        double oldX = minX;

                        // Solved for y: y = ±sqrt((-A·x² - B·x - F)/C + D²/(4·C²)) - D/(2·C). The
                        // top and bottom halves are walked together. Where the radicand is
                        // negative, Math.Sqrt returns NaN, and no segment is drawn there.
                        double oldYTop = (Math.Sqrt(-curve.A * oldX * oldX / curve.C - curve.B * oldX / curve.C - curve.F / curve.C + 
                            curve.D * curve.D / (4 * curve.C * curve.C)) - curve.D / (2 * curve.C));
                        double oldYBottom = (-Math.Sqrt(-curve.A * oldX * oldX / curve.C - curve.B * oldX / curve.C - curve.F / curve.C +
                            curve.D * curve.D / (4 * curve.C * curve.C)) - curve.D / (2 * curve.C));

                        while (oldX < maxX)
                        {
                            double newX = oldX + step;

                            double newYTop = (Math.Sqrt(-curve.A * newX * newX / curve.C - curve.B * newX / curve.C - curve.F / curve.C +
                                curve.D * curve.D / (4 * curve.C * curve.C)) - curve.D / (2 * curve.C));
                            double newYBottom = (-Math.Sqrt(-curve.A * newX * newX / curve.C - curve.B * newX / curve.C - curve.F / curve.C +
                                curve.D * curve.D / (4 * curve.C * curve.C)) - curve.D / (2 * curve.C));

                            // The top and bottom halves share one radicand, so testing only the
                            // top half for NaN covers both. Example: x² + y² - 1 = 0 (A = C = 1, F
                            // = -1) gives y = ±sqrt(1 - x²), which is defined only for |x| ≤ 1.
                            if (!(double.IsInfinity(newYTop) || double.IsInfinity(newYBottom) || double.IsNaN(oldYTop) || double.IsNaN(newYTop)))
                            {
                                graphics.DrawLine(pen, this.convertCoordinateFromSystem(new DoublePoint(oldX, oldYTop)),
                                this.convertCoordinateFromSystem(new DoublePoint(newX, newYTop)));

                                graphics.DrawLine(pen, this.convertCoordinateFromSystem(new DoublePoint(oldX, oldYBottom)),
                                this.convertCoordinateFromSystem(new DoublePoint(newX, newYBottom)));
                            }

                            oldX = newX;
                            oldYTop = newYTop;
                            oldYBottom = newYBottom;
                        }

                    }
                }
            }
            catch (Exception exc)
            {
                System.Console.WriteLine("Exception while drawing quadratic curve:" + exc.Message);
            }

        }

        /// <summary>
        /// Outlines the rectangle between the two stored corners, for a drag in any direction; it
        /// draws nothing unless a selection is in progress.
        /// </summary>
        public void drawSelectingRegion(Graphics graphics ) 
        {
            if (this.selectingRegion)
            {
                System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                path.AddLine(this.selectingLocationBegin.X, this.selectingLocationBegin.Y, this.selectingLocationBegin.X, this.selectingLocationEnd.Y);
                path.AddLine(this.selectingLocationBegin.X, this.selectingLocationBegin.Y, this.selectingLocationEnd.X, this.selectingLocationBegin.Y);
                path.AddLine(this.selectingLocationEnd.X, this.selectingLocationBegin.Y, this.selectingLocationEnd.X, this.selectingLocationEnd.Y);
                path.AddLine(this.selectingLocationEnd.X, this.selectingLocationEnd.Y, this.selectingLocationBegin.X, this.selectingLocationEnd.Y);
                graphics.DrawPath(Pens.Black, path);
            }
        }

        private void GraphForm_MouseUp(object sender, MouseEventArgs e)
        {
            // поставить точку
            if (e.Button == MouseButtons.Left)
            {
                // The point is converted against the current window, so a point added while zoomed
                // lands in zoomed coordinates.
                DoublePoint convertPoint = this.convertCoordinateToSystem(e.Location);
                this.m_core.addPoint(convertPoint);
                this.Refresh();
            }
            // выделение области с изоклинами
            if (e.Button == MouseButtons.Right && !this.scaled)
            {
                // The menu offers a zoom into the selection, which reads the corners that stay
                // stored after release.
                this.selectRegionContextMenu.Show(this, e.Location);

                // Repaints when the menu opens or closes; by then selectingRegion is false, so the
                // scene is drawn without the rectangle.
                this.selectRegionContextMenu.VisibleChanged += (_sender, _e) =>
                {
                    this.Refresh();
                };

                // Ends the drag: mouse tracking stops, the snapshot is dropped, and Paint returns
                // to drawing directly.
                this.MouseMove -= this.GraphForm_MouseMove;
                this._backBuffer = null;
                this.selectingRegion = false;
            }
        }

        private void GraphForm_MouseDown(object sender, MouseEventArgs e)
        {
            // выделение области с изоклинами
            
            if (e.Button == MouseButtons.Right && !this.scaled)
            {
                // Both corners start at the press point, so a release without movement gives an
                // empty rectangle, which scaleGraphic ignores.
                this.selectingRegion = true;
                this._backBuffer = null;
                this.MouseMove += this.GraphForm_MouseMove;
                this.selectingLocationBegin = e.Location;
                this.selectingLocationEnd = e.Location;
            }
        }

        /// <summary>
        /// Attached only during a right-button drag; Refresh repaints at once from the cached
        /// snapshot.
        /// </summary>
        private void GraphForm_MouseMove(object sender, MouseEventArgs e)
        {
            this.selectingLocationEnd = e.Location;
            this.Refresh();
        }

        /// <summary>
        /// Converts a pixel to system coordinates. Screen Y grows downward and system y upward, so
        /// y is flipped. Example: x from -10 to 10 on a client width of 400 gives 0.05 per pixel,
        /// so pixel X 100 maps to -5; pixel Y 0 always maps to maxY.
        /// </summary>
        private DoublePoint convertCoordinateToSystem(PointF point)
        {
            DoublePoint result = new DoublePoint();

            double stepX = (this.m_core.currentDynamicSystem.maxX - this.m_core.currentDynamicSystem.minX) / this.ClientSize.Width;
            double stepY = (this.m_core.currentDynamicSystem.maxY - this.m_core.currentDynamicSystem.minY) / this.ClientSize.Height;

            result.x = point.X * stepX + this.m_core.currentDynamicSystem.minX;
            result.y = (this.ClientSize.Height - point.Y) * stepY + this.m_core.currentDynamicSystem.minY;

            return result;
        }

        /// <summary>
        /// Inverse of convertCoordinateToSystem. Example: x from -10 to 10 on a client width of 400
        /// maps x = 5 to X = 300; y = minY maps to the client height.
        /// </summary>
        private PointF convertCoordinateFromSystem(DoublePoint point)
        {
            PointF result = new PointF();

            double stepX = (this.m_core.currentDynamicSystem.maxX - this.m_core.currentDynamicSystem.minX) / this.ClientSize.Width;
            double stepY = (this.m_core.currentDynamicSystem.maxY - this.m_core.currentDynamicSystem.minY) / this.ClientSize.Height;

            result.X = ((float)((point.x - this.m_core.currentDynamicSystem.minX) / stepX));
            // This is the negation of (y - minY)/stepY - height, which equals height - (y -
            // minY)/stepY; y = maxY gives 0, the top edge.
            result.Y = -((float)((point.y - this.m_core.currentDynamicSystem.minY) / stepY - this.ClientSize.Height));

            return result;
        }

        /// <summary>
        /// The mapping depends on ClientSize, so every resize needs a full repaint.
        /// </summary>
        private void GraphForm_Resize(object sender, EventArgs e)
        {
            this.Refresh();
        }

        private void GraphForm_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Pixel Y grows downward, so the lower-left pixel corner (smaller X, larger Y) maps to the
        /// new minimum and the upper-right corner to the new maximum. Example: a window from -10 to
        /// 10 on 400 by 400 pixels, with a drag from (100, 100) to (300, 300), gives x and y from
        /// -5 to 5.
        /// </summary>
        private void scaleGraphic()
        {
            DoublePoint start = this.convertCoordinateToSystem(new PointF(
                Math.Min(this.selectingLocationBegin.X, this.selectingLocationEnd.X),
                Math.Max(this.selectingLocationBegin.Y, this.selectingLocationEnd.Y)));
            DoublePoint end = this.convertCoordinateToSystem(new PointF(
                Math.Max(this.selectingLocationBegin.X, this.selectingLocationEnd.X),
                Math.Min(this.selectingLocationBegin.Y, this.selectingLocationEnd.Y)));
            // A click without a drag selects no area, and the window is kept.
            if (start.x == end.x || start.y == end.y)
                return;

            // The old window is saved before it is overwritten, so backButton_Click can restore
            // it.
            this.minBack = new DoublePoint(this.m_core.currentDynamicSystem.minX, this.m_core.currentDynamicSystem.minY);
            this.maxBack = new DoublePoint(this.m_core.currentDynamicSystem.maxX, this.m_core.currentDynamicSystem.maxY);

            this.m_core.currentDynamicSystem.minX = start.x;
            this.m_core.currentDynamicSystem.maxX = end.x;

            this.m_core.currentDynamicSystem.minY = start.y;
            this.m_core.currentDynamicSystem.maxY = end.y;

            
            // updateSystem and then rebuildCurves are called after the bounds change, in the same
            // order backButton_Click uses.
            this.m_core.updateSystem();
            this.m_core.rebuildCurves();
            this.backButton.Visible = true;
            this.scaled = true;
            this.Refresh();
        }

        /// <summary>
        /// Restores the saved window and leaves zoom mode; minBack and maxBack keep their values
        /// until the next zoom overwrites them.
        /// </summary>
        private void backButton_Click(object sender, EventArgs e)
        {
            this.backButton.Visible = false;
            this.scaled = false;
            // Covers the case where no zoom has happened yet and so nothing was saved.
            if (this.minBack != null && this.maxBack != null)
            {
                this.m_core.currentDynamicSystem.minX = this.minBack.x;
                this.m_core.currentDynamicSystem.maxX = this.maxBack.x;

                this.m_core.currentDynamicSystem.minY = this.minBack.y;
                this.m_core.currentDynamicSystem.maxY = this.maxBack.y;
                this.m_core.updateSystem();
            }
            // Curves are rebuilt even when no window was restored.
            this.m_core.rebuildCurves();
            this.Refresh();
        }

        /// <summary>
        /// The context menu's only item.
        /// </summary>
        private void увеличитьToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.scaleGraphic();
        }

    }
}
