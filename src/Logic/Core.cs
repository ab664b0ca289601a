using System.Collections.Generic;
using dynsys.logic.drawing;
using dynsys.logic.drawing.Curves;
using dynsys.logic.dynamic_system;
using dynsys.logic.library;
using dynsys.logic.settings;

namespace dynsys.Logic
{
    /// <summary>
    /// The shared model: the current system and its window, the start points and their
    /// trajectories, the isoclines, the additional lines and the drawing settings.
    /// </summary>
    public class Core
    {
        public bool drawGrid { get; set; }
        public double gridStep { get; set; }
        public bool drawIsoclines { get; set; }
        public DynamicSystem currentDynamicSystem { get; set; }

        /// <summary>
        /// Where dy/dt = 0 and where dx/dt = 0, one curve per factor of a product.
        /// </summary>
        public List<QuadraticCurve> HorizontalIzoclines { get; private set; }
        public List<QuadraticCurve> VerticalIzoclines { get; private set; }

        private UISettings uiSettings = new UISettings();
        private Library library = new Library();
        private PhasePortraitBuilder phasePortraitBuilder = new PhasePortraitBuilder();
        private List<Line> lines = new List<Line>();
        private List<DoublePoint> points = new List<DoublePoint>();
        private List<Curve> curves = new List<Curve>();

        public UISettings getUISettings()
        {
            return this.uiSettings;
        }

        public Library getLibrary()
        {
            return this.library;
        }

        public PhasePortraitBuilder getPhasePortraitBuilder()
        {
            return this.phasePortraitBuilder;
        }

        public List<Line> getLines()
        {
            return this.lines;
        }

        public List<Curve> getCurves()
        {
            return this.curves;
        }

        public void addPoint(DoublePoint point)
        {
            this.points.Add(point);
            this.curves.Add(this.phasePortraitBuilder.getPhaseCurve(point));
        }

        /// <summary>
        /// Parses currentDynamicSystem again and rebuilds its isoclines.
        /// </summary>
        public void updateSystem()
        {
            this.phasePortraitBuilder.parseSystem(this.currentDynamicSystem);
            this.HorizontalIzoclines = IsoclineBuilder.buildIsoclines(this.phasePortraitBuilder.yEvaluator);
            this.VerticalIzoclines = IsoclineBuilder.buildIsoclines(this.phasePortraitBuilder.xEvaluator);
        }

        /// <summary>
        /// Traces the trajectory of every start point again for the current system and window.
        /// </summary>
        public void rebuildCurves()
        {
            this.curves.Clear();
            foreach (DoublePoint point in this.points)
            {
                this.curves.Add(this.phasePortraitBuilder.getPhaseCurve(point));
            }
        }
    }
}
