/*
 * Moves a viewport's active point automatically across an image. ImageSpacePanLineGenerator builds
 * a polyline from the chosen image's footprint envelope. Each vertex is inset by half the
 * viewport's size in image units, so the view stays over the image. AutoPanImageSpace wraps a
 * point collection supplied through setPointCollection in a densified collection. When enabled, it
 * saves the viewport's modes and switches the viewport to a mono, fixed-cursor collection view.
 * While running, a one-shot timer steps the point forward or backward on the UI thread, and
 * disabling restores the saved modes. ProjectToolsEx maps category GUIDs to interface IDs and
 * layer types, and binds paths.
 */
using System;
using System.Timers;

namespace SelviZa.ViewPlexLib
{
    public class ProjectToolsEx : TALMETRA.Interop.ProjectToolsClass, TALMETRA.Interop.IProjectTools
    {
        /// <summary>
        /// Compares cat with a fixed set of GUIDs and returns the GUID of the matching interop
        /// interface type in riid; three different categories all map to IOrientedImage. An
        /// unmatched category yields Guid.Empty and false, so callers must check the return value
        /// before using riid.
        /// </summary>
        public bool RIID_For_Category(System.Guid cat, out System.Guid riid)
        {
            string s = cat.ToString();
            if (cat.Equals(new Guid("{65190C93-02F8-41f6-BC7C-2D29E996576D}")))
            {
                riid = typeof(TALMETRA.Interop.IImagePair).GUID;
                return true;
            }
            if (cat.Equals(new Guid("{DB0F06FD-CD8F-42cf-B040-D6E08A9A7784}")))
            {
                riid = typeof(TALMETRA.Interop.IDvoLayer).GUID;
                return true;
            }
            if (cat.Equals(new Guid("{f94f7400-2b9b-4f52-b136-6510993860f5}")) ||
                cat.Equals(new Guid("{718D6823-6F2E-4c75-8CA5-E2A69174C0EC}")) ||
                cat.Equals(new Guid("{4DE6AFD9-8F2D-426b-AE32-0E02DBC15102}")))
            {
                riid = typeof(TALMETRA.Interop.IOrientedImage).GUID;
                return true;
            }
            if (cat.Equals(new Guid("{C40FBEEF-0F82-4335-9DDA-BE312BC24A4D}")))
            {
                riid = typeof(TALMETRA.Interop.ITerrainModel).GUID;
                return true;
            }
            riid = System.Guid.Empty;
            return false;
        }

        /// <summary>
        /// Pulls categories from the enumerator one at a time and returns the interface for the
        /// first one RIID_For_Category recognises. The loop continues only while Next reports
        /// exactly one element fetched; after that it ends with Guid.Empty and false.
        /// </summary>
        public bool RIID_From_Categories(TALMETRA.Interop.IEnumGUID enumer, out Guid riid)
        {
            uint cnt = 1;
            while (cnt == 1)
            {
                Guid cat;
                enumer.Next(1, out cat, out cnt);
                if (RIID_For_Category(cat, out riid))
                {
                    return true; 
                }
            }
            riid = System.Guid.Empty;
            return false;
        }

        /// <summary>
        /// Recognises only two categories, as base and floating layers. These are the same GUIDs
        /// that map to IImagePair and IDvoLayer above. The oriented-image and terrain categories,
        /// and any other, give Unknown.
        /// </summary>
        public static ViewPort.LayerType LayerType_For_Category(Guid cat)
        {
            if (cat.Equals(new Guid("{65190C93-02F8-41f6-BC7C-2D29E996576D}")))
            {
                return ViewPort.LayerType.BaseLayer;
            }
            if (cat.Equals(new Guid("{DB0F06FD-CD8F-42cf-B040-D6E08A9A7784}")))
            {
                return ViewPort.LayerType.FloatingLayer;
            }
            return ViewPort.LayerType.Unknown;
        }

        /// <summary>
        /// The bind runs inside the activator's using scope, which is disposed before the result is
        /// returned. The call asks for the IPersistFile interface on the object named by the path.
        /// </summary>
        public static object BindToMoniker(string path)
        {
            object o = null;
            using (new OBRALIA.Win32.TALMETRAContextActivator())
            {
                TALMETRA.Interop.IProjectTools pj = new ProjectToolsEx();
                Guid iid = typeof(System.Runtime.InteropServices.ComTypes.IPersistFile).GUID;
                pj.BindToString(path, ref iid, out o);
            }
            return o;
        }
    }

    public class ImageSpacePanLineGenerator
    {
        private ViewPort m_viewport;
        private ViewPort.ImageSelection m_imageSelection;

        public ImageSpacePanLineGenerator(ViewPort vp, ViewPort.ImageSelection sel)
        {
            m_viewport = vp;
            m_imageSelection = sel;
        }

        /// <summary>
        /// Starts from a new empty polyline. It uses the left image's footprint envelope for Left
        /// and the right one for any other selection, including Both. The viewport's pixel size is
        /// converted to image units by dividing by zoom before the call is dispatched by pattern.
        /// Example: an 800x600 viewport at zoom 2 gives 400x300. A pattern value outside the switch
        /// leaves the line empty and returns false.
        /// </summary>
        public bool generatePanLine(Pattern patt, out TALMETRA.Interop.IPolyline2D panLine)
        {
            panLine = new TALMETRA.Interop.Polyline2DClass();

            TALMETRA.Interop.IEnvelope imgEnv;
            if (m_imageSelection == ViewPort.ImageSelection.Left)
            {
                imgEnv = ((TALMETRA.Interop.IOrientedRasterSpace)m_viewport.LeftOrientedImage.OrientedRasterSpace).ImageFootprint.Envelope;
            }
            else
            {
                imgEnv = ((TALMETRA.Interop.IOrientedRasterSpace)m_viewport.RightOrientedImage.OrientedRasterSpace).ImageFootprint.Envelope;
            }

            bool ok = false;
            // The int cast truncates: a width of 801 at zoom 2 gives 400.5, which becomes 400.
            int vpWidth = (int)(m_viewport.Width / m_viewport.Zoom);
            int vpHeight = (int)(m_viewport.Height / m_viewport.Zoom);
            switch (patt)
            {
                case Pattern.LeftRightZigZag:
                    ok = generateLRZigZag(imgEnv, vpWidth, vpHeight, ref panLine);
                    break;
                case Pattern.TopBottomZigZag:
                    ok = generateTBZigZag(imgEnv, vpWidth, vpHeight, ref panLine);
                    break;
                case Pattern.Perimeter:
                    ok = generatePerimeter(imgEnv, vpWidth, vpHeight, ref panLine);
                    break;
                case Pattern.HourGlass:
                    ok = generateHourGlass(imgEnv, vpWidth, vpHeight, ref panLine);
                    break;
            }

            return ok;
        }

        // Viewport will pan left to right, moving down the length of its height each time,
        // ending up at the Y max of the image at the end.
        private bool generateLRZigZag(TALMETRA.Interop.IEnvelope imageEnv, int vpWidth, int vpHeight, ref TALMETRA.Interop.IPolyline2D zigzagline)
        {
            // Each pass appends a left-to-right row and then, if the next centre is still under
            // the limit, a right-to-left row one viewport height lower. Example: YMin 0, YMax 1000
            // and height 300 give rows at Y 150, 450, 750 and 1050; the next centre, 1350, fails
            // the limit of 1150.
            double vpHalfWidth = vpWidth / 2.0;
            double vpHalfHeight = vpHeight / 2.0;

            double currX = imageEnv.XMin + vpHalfWidth;
            double endX = imageEnv.XMax - vpHalfWidth;
            double currY = imageEnv.YMin + vpHalfHeight;

            do
            {
                zigzagline.AppendXY(currX, currY);
                zigzagline.AppendXY(endX, currY);
                currY += vpHeight;
                if (currY < imageEnv.YMax + vpHalfHeight)
                {
                    zigzagline.AppendXY(endX, currY);
                    zigzagline.AppendXY(currX, currY);
                    currY += vpHeight;
                }

            } while (currY < imageEnv.YMax + vpHalfHeight);

            return true;
        }

        // Viewport will pan top to bottom, moving right the length of its width each time, 
        // ending up at the X max of the image.
        private bool generateTBZigZag(TALMETRA.Interop.IEnvelope imageEnv, int vpWidth, int vpHeight, ref TALMETRA.Interop.IPolyline2D zigzagline)
        {
            // Columns alternate between downward and upward, stepping one viewport width each
            // time. Example: XMin 0, XMax 500 and width 200 give columns at X 100, 300 and 500;
            // the next centre, 700, fails the limit of 600.
            double vpHalfWidth = vpWidth / 2.0;
            double vpHalfHeight = vpHeight / 2.0;

            double currX = imageEnv.XMin + vpHalfWidth;
            double currY = imageEnv.YMin + vpHalfHeight;
            double endY = imageEnv.YMax - vpHalfHeight;

            do
            {
                zigzagline.AppendXY(currX, currY);
                zigzagline.AppendXY(currX, endY);
                currX += vpWidth;
                if (currX < imageEnv.XMax + vpHalfWidth)
                {
                    zigzagline.AppendXY(currX, endY);
                    zigzagline.AppendXY(currX, currY);
                    currX += vpWidth;
                }

            } while (currX < imageEnv.XMax + vpHalfWidth);

            return true;
        }

        // Creates figure eight clockwise then counter-clockwise
        private bool generateHourGlass(TALMETRA.Interop.IEnvelope imageEnv, int vpWidth, int vpHeight, ref TALMETRA.Interop.IPolyline2D hourglass)
        {
            // Five vertices are appended. The segment from upper right to lower left and the
            // closing segment from lower right back to upper left cross each other, which produces
            // the figure eight. Here "upper" means YMin, as in the comments below.
            double vpHalfWidth = vpWidth / 2.0;
            double vpHalfHeight = vpHeight / 2.0;

            // upper left, upper right, lower left, lower right
            hourglass.AppendXY(imageEnv.XMin + vpHalfWidth, imageEnv.YMin + vpHalfHeight);
            hourglass.AppendXY(imageEnv.XMax - vpHalfWidth, imageEnv.YMin + vpHalfHeight);
            hourglass.AppendXY(imageEnv.XMin + vpHalfWidth, imageEnv.YMax - vpHalfHeight);
            hourglass.AppendXY(imageEnv.XMax - vpHalfWidth, imageEnv.YMax - vpHalfHeight);
            // upper left
            hourglass.AppendXY(imageEnv.XMin + vpHalfWidth, imageEnv.YMin + vpHalfHeight);
            return true;
        }

        // Creates a rectangle going clockwise
        private bool generatePerimeter(TALMETRA.Interop.IEnvelope imageEnv, int vpWidth, int vpHeight, ref TALMETRA.Interop.IPolyline2D perimeter)
        {
            // The fifth vertex repeats the first, which closes the inset rectangle.
            double vpHalfWidth = vpWidth / 2.0;
            double vpHalfHeight = vpHeight / 2.0;

            // upper left, upper right, lower right, lower left
            perimeter.AppendXY(imageEnv.XMin + vpHalfWidth, imageEnv.YMin + vpHalfHeight);
            perimeter.AppendXY(imageEnv.XMax - vpHalfWidth, imageEnv.YMin + vpHalfHeight);
            perimeter.AppendXY(imageEnv.XMax - vpHalfWidth, imageEnv.YMax - vpHalfHeight);
            perimeter.AppendXY(imageEnv.XMin + vpHalfWidth, imageEnv.YMax - vpHalfHeight);
            perimeter.AppendXY(imageEnv.XMin + vpHalfWidth, imageEnv.YMin + vpHalfHeight);
            return true;
        }

        /// <summary>
        /// The generatePanLine switch dispatches on these values. LeftRightZigZag is explicitly
        /// zero, so it is the value of an unset field such as AutoPanImageSpace.m_pattern.
        /// </summary>
        public enum Pattern
        {
            LeftRightZigZag = 0, // horizontal zigzag pattern, viewport height distance between lines
            TopBottomZigZag, // vertical zigzag pattern, viewport width distance between lines
            HourGlass, // figure 8 pattern
            Perimeter, // image footprint pattern
        };
    } // end class ImageSpacePanLineGenerator


    public class AutoPanImageSpace
    {
        private ViewPlex m_viewplex;
        private IViewPort m_viewport;
        private TALMETRA.Interop.PointMgr m_point;
        /// <summary>
        /// Wraps the collection given to setPointCollection and steps through intermediate points
        /// spaced by densificationIncrement, which is in image units.
        /// </summary>
        private TALMETRA.Interop.IVirtualDensifiedPointCollection2D m_panLine;
        /// <summary>
        /// With AutoReset false the timer fires once per Start, and doTimerHandler restarts it, so
        /// ticks never overlap. Its interval is not set here, so the Timer default applies.
        /// </summary>
        private System.Timers.Timer m_timer;

        private ViewPort.ImageSelection m_imageSelection;
        private ViewPort.CollectionMode m_saveCursorMode;
        private ViewPort.MouseModeType m_saveMouseMode;
        private bool m_enabled;
        private double m_increment;
        private bool m_loop, m_paused, m_forward;
        /// <summary>
        /// The saved fields below are meaningful only while this flag is true; restoreViewportState
        /// checks it and then clears it.
        /// </summary>
        private bool m_vpStateSaved;
        private bool m_saveEpipolar;
        private TALMETRA.Interop.PentaviewMeasureMode m_saveMeasureMode;
        private ViewPort.PortLayout m_saveLayout;

        public delegate void AutoPanForceDisabledHandler(object sender);
        /// <summary>
        /// Raised only when the viewport's manager is destroyed while auto-pan is enabled.
        /// </summary>
        public event AutoPanForceDisabledHandler AutoPanForceDisabled;

        private ImageSpacePanLineGenerator.Pattern m_pattern;
        /// <summary>
        /// In display units. The constructor assigns it to the pan line unconverted, while the
        /// increment setter divides by zoom.
        /// </summary>
        private double default_increment_value = 16d;

        /// <summary>
        /// Starts disabled and paused, moving forward without looping on the left image. It
        /// subscribes to manager destruction so it can drop a viewport whose manager goes away.
        /// </summary>
        public AutoPanImageSpace(ViewPlex vplx)
        {
            m_viewplex = vplx;
            m_viewplex.ViewPortManagerDestroyed += new EventHandler(handleViewPortMgrDestroyed);
            m_enabled = false;
            m_vpStateSaved = false;
            m_panLine = new TALMETRA.Interop.VirtualDensifiedPointCollection2DClass();
            m_loop = false;
            m_forward = true;
            m_paused = true;
            m_increment = default_increment_value;
            m_panLine.densificationIncrement = m_increment;
            m_imageSelection = ViewPort.ImageSelection.Left;

            m_timer = new Timer();
            m_timer.Elapsed += new ElapsedEventHandler(handleTimerEvent);
            m_timer.AutoReset = false;
        }


        public ImageSpacePanLineGenerator.Pattern Pattern
        {
            get { return m_pattern; }
            set { m_pattern = value; }
        }

        /// <summary>
        /// While enabled, the setter restores the saved modes on the old viewport before switching,
        /// then saves and reinitialises the new one, so each viewport gets its own settings back.
        /// While disabled, it only stores the value.
        /// </summary>
        public IViewPort viewport
        {
            get { return m_viewport; }
            set 
            {
                if (m_enabled)
                    restoreViewportState();

                m_viewport = value;

                if (m_enabled)
                {
                    saveViewportState();
                    initalizeViewport();
                }
            }
        }

        /// <summary>
        /// Reinitialising applies the new side's measure mode and layout at once and jumps to the
        /// start or end. initalizeViewport does nothing while disabled.
        /// </summary>
        public ViewPort.ImageSelection imageSelection
        {
            get { return m_imageSelection; }
            set
            {
                m_imageSelection = value;                
                initalizeViewport();
            }
        }

        /// <summary>
        /// The value is in display pixels. It is clamped to at least 2, then divided by the zoom in
        /// effect at that moment. Example: 16 at zoom 4 gives a spacing of 4 image units, and 1 at
        /// zoom 1 becomes 2. Later zoom changes do not update the spacing, and the getter returns
        /// the clamped display value.
        /// </summary>
        public double increment
        {
            get { return m_increment; }
            set 
            {
                if (m_panLine != null)
                {
                    double incr = Math.Max(value, 2);
                    // convert display uint to image uint
                    double imgincr = (m_viewport != null) ? incr / m_viewport.Zoom : incr;
                    m_panLine.densificationIncrement = imgincr;
                    m_increment = incr;
                }
            }
        }

        public bool loop
        {
            get { return m_loop; }
            set { m_loop = value; }
        }

        public bool directionIsForward
        {
            get { return m_forward; }
        }

        /// <summary>
        /// The boolean results of doEnable and doDisable are discarded, so enabling without a
        /// viewport silently leaves this false.
        /// </summary>
        public bool enabled
        {
            get { return m_enabled; }
            set 
            {
                if (value)
                {
                    doEnable();
                }
                else
                {
                    doDisable();
                }
            }
        }

        public bool started
        {
            get { return !m_paused; }
        }

        /// <summary>
        /// Does the autopan into the given point collection. If no collection has been set, it does nothing
        /// </summary>
        public void setPointCollection(ref TALMETRA.Interop.IPoint2DCollection origCollection)
        {
            // Replacing the collection then jumps the point to the start or end, depending on
            // direction. That jump happens only while enabled, because moveToStart and moveToEnd
            // return false otherwise.
            if (m_panLine != null)
                m_panLine.originalCollection = origCollection;
            moveToStartOrEnd();
        }

        /// <summary>
        /// Moves the densified cursor to the first point and places the active point there.
        /// </summary>
        public bool moveToStart()
        {
            if (!m_enabled)
                return false;

            m_panLine.moveToStartPoint();
            moveToCurrent();

            return true;
        }

        public bool moveToEnd()
        {
            if (!m_enabled)
                return false;

            m_panLine.moveToEndPoint();
            moveToCurrent();

            return true;
        }

        /// <summary>
        /// Changes only the direction of later ticks and of moveToStartOrEnd; the point does not
        /// move now.
        /// </summary>
        public bool forward()
        {
            m_forward = true;
            return true;
        }

        public bool backward()
        {
            m_forward = false;
            return true;
        }

        // Assumes you've manualy set a view and point - only issues moves
        public bool pause_resume()
        {
            // When starting, m_paused is cleared before the timer is enabled, so the first tick is
            // not ignored. When stopping, the timer is disabled first, and a tick already queued
            // still returns early because doTimerHandler checks m_paused.
            if (!m_enabled)
                return false;

            if (!m_paused)
            {
                // currently running, so stop it
                m_timer.Enabled = false;
                m_paused = true;
            }
            else
            {
                // currently stopped, so start it
                m_paused = false;
                m_timer.Enabled = true;
            }

            return true;
        }

        public void resetIncrement()
        { 
            // Goes through the setter, so the default is clamped and converted by zoom just like a
            // user value.
            increment = default_increment_value;
        }

        private void saveViewportState()
        {
            if (m_viewport != null)
            {
                // Captures measure mode, layout, cursor mode and epipolar from the viewport, and
                // mouse mode from the ViewPlex. The flag marks them for restoreViewportState.
                m_saveMeasureMode = m_viewport.GetMeasureMode();
                m_saveLayout = m_viewport.ViewMode;
                m_saveCursorMode = m_viewport.CursorMode;
                m_saveMouseMode = m_viewplex.MouseMode;
                m_saveEpipolar = m_viewport.Epipolar;
                m_vpStateSaved = true;
            }
        }

        private void restoreViewportState()
        {
            if (m_vpStateSaved && m_viewport != null)
            {
                // Measure mode is set through the ViewPlex rather than on the viewport directly.
                // Clearing the flag makes a second restore do nothing.
                m_viewplex.SetViewportMeasureMode(m_viewport, m_saveMeasureMode);
                m_viewport.ViewMode = m_saveLayout;
                m_viewplex.MouseMode = m_saveMouseMode;
                m_viewport.CursorMode = m_saveCursorMode;
                m_viewport.Epipolar = m_saveEpipolar;
                m_vpStateSaved = false;
            }
        }

        private void initalizeViewport()
        {
            if (m_enabled)
            {
                // Both is treated like Left and shown mono left.
                switch (m_imageSelection)
                {
                    case ViewPort.ImageSelection.Left:
                    case ViewPort.ImageSelection.Both:
                        m_viewplex.SetViewportMeasureMode(m_viewport, TALMETRA.Interop.PentaviewMeasureMode.Left);
                        m_viewport.ViewMode = ViewPort.PortLayout.MonoLeft;
                        break;

                    case ViewPort.ImageSelection.Right:
                        m_viewplex.SetViewportMeasureMode(m_viewport, TALMETRA.Interop.PentaviewMeasureMode.Right);
                        m_viewport.ViewMode = ViewPort.PortLayout.MonoRight;
                        break;
                }

                // These overrides must follow saveViewportState, otherwise the modes they replace
                // could not be restored.
                m_viewplex.MouseMode = ViewPort.MouseModeType.MouseCollection;
                m_viewport.CursorMode = ViewPort.CollectionMode.FixedCursor;
                m_viewport.Epipolar = false; // turn off epipolar
                // The active point fetched here is the one moveToCurrent moves on every step.
                m_point = m_viewport.GetActivePoint();

                moveToStartOrEnd();
            }
        }

        private void moveToCurrent()
        {
            TALMETRA.Interop.IPoint2D pt2d = m_panLine.currentPoint;
            // The point is placed at the current densified position, with Z set to 0.
            m_point.SetPoint(pt2d.X, pt2d.Y, 0);
        }

        private void moveToStartOrEnd()
        {
            if (m_forward)
            {
                moveToStart();
            }
            else
            {
                moveToEnd();
            }
        }

        private void doTimerHandler()
        {
            if (m_paused)
                return;

            bool endOrStart = true;

            if (m_forward)
            {
                // A true result from Next or prev is treated as reaching the end or start. A false
                // result means the step succeeded and the point moves.
                endOrStart = m_panLine.Next();
            }
            else
            {
                endOrStart = m_panLine.prev();
            }
            
            // do we process another time
            if (!endOrStart)
            {
                moveToCurrent();
            }
            else if (m_loop)
            {
                // When looping, the point jumps back to the start (forward) or the end (backward).
                // Without looping it stays put, but the timer keeps restarting, so idle ticks
                // continue until paused.
                moveToStartOrEnd();
            }

            m_timer.Start();
        }

        private void handleTimerEvent(object source, ElapsedEventArgs e)
        {
            // Elapsed is raised off the UI thread; Invoke runs the step on the ViewPlex's thread
            // and waits for it to finish.
            m_viewplex.Invoke(new System.Windows.Forms.MethodInvoker(doTimerHandler));
        }

        private bool doEnable()
        {
            if (m_viewport == null || m_panLine == null)
            {
                // need viewport and densified point collection to enable
                return false;
            }

            // An already enabled instance returns without saving again, so the saved state is
            // never overwritten with auto-pan's own modes.
            if (m_enabled)
                return true;

            // m_enabled must be set before initalizeViewport, which does nothing while it is
            // false.
            m_enabled = true;
            saveViewportState();
            initalizeViewport();

            return true;
        }

        private bool doDisable()
        {
            if (!m_enabled)
                return false;

            // The timer must be stopped before m_enabled is cleared, because pause_resume does
            // nothing once auto-pan is disabled.
            if (!m_paused)
                pause_resume();

            m_enabled = false;
            restoreViewportState();
            return true;
        }

        private void handleViewPortMgrDestroyed(object sender, EventArgs e)
        {
            ViewPortManager mgr = sender as ViewPortManager;
            // Ignores the event while disabled or when the destroyed manager belongs to a
            // different viewport.
            if (!m_enabled || m_viewport.ViewPortManager != mgr)
                return;
            if (!m_paused)
                pause_resume();

            // Disables and clears the viewport directly, without the restore step that doDisable
            // performs, then notifies listeners.
            m_enabled = false;
            m_viewport = null;
            if (AutoPanForceDisabled != null)
                AutoPanForceDisabled(this);
       }


    } // end class AutoPanImageSpace

} // end namespace
