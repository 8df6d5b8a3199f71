/*
 * Hosts an ActiveX stereo display control inside a Windows Forms AxHost, so .NET code can place it
 * on a form, read and set its properties, call its methods and handle its events. AxHost creates
 * the COM object from the CLSID passed to the base constructor. AttachInterfaces then stores that
 * object as IPentaviewCtl in ocx, the one piece of state that every property and method shares.
 * Each public property and method first checks ocx, or a cast of it, and throws
 * InvalidActiveXStateException when nothing is attached; most then forward the call unchanged.
 * CreateSink registers an event sink with the control's _IPentaviewCtlEvents connection point, and
 * the internal RaiseOn methods fire the matching public events.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Axpentaview
{
/// <summary>
/// DefaultEvent makes GroundCoordChanged the handler a designer generates on double-click. The
/// ClsidAttribute carries the same CLSID the constructor passes to AxHost, so designer and runtime
/// both refer to the one COM class.
/// </summary>
[DefaultEvent("GroundCoordChanged")]
[System.Windows.Forms.AxHost.ClsidAttribute("{7b6e750f-212a-40c5-826f-d036ccf95592}")]
[DesignTimeVisibleAttribute(true)]
[ToolboxItem(true)]
    public class AxPentaviewCtl
        : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed reference to the hosted COM object. It is null until AttachInterfaces succeeds,
        /// and it stays null if that cast fails, which makes every guarded member below throw.
        /// </summary>
        SelviZa.TALMETRA.Interop.IPentaviewCtl ocx = null;
        /// <summary>
        /// Sink object created in CreateSink with a reference back to this instance, then
        /// registered with the control's connection point.
        /// </summary>
        AxPentaviewCtlEventMulticaster eventMulticaster = null;
        /// <summary>
        /// Handle for the connection-point registration that DetachSink uses to disconnect. It
        /// stays unassigned if registration in CreateSink throws.
        /// </summary>
        System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Uses the plain EventHandler signature, unlike the events below, whose delegate types
        /// take argument classes specific to the control's event interface.
        /// </summary>
        public event System.EventHandler OnMouseLeave;
        /// <summary>
        /// Each event declared here has a matching internal RaiseOn method near the end of the
        /// class that invokes it when it has subscribers.
        /// </summary>
        public event _IPentaviewCtlEvents_ViewScaleChangedEventHandler ViewScaleChanged;
        public event _IPentaviewCtlEvents_OnKeyDownEventHandler OnKeyDown;
        public event _IPentaviewCtlEvents_OnKeyUpEventHandler OnKeyUp;
        public event _IPentaviewCtlEvents_OnMButtonUpEventHandler OnMButtonUp;
        public event _IPentaviewCtlEvents_OnMButtonDownEventHandler OnMButtonDown;
        public event _IPentaviewCtlEvents_OnMDblClkEventHandler OnMDblClk;
        public event _IPentaviewCtlEvents_OnRDblClkEventHandler OnRDblClk;
        public event _IPentaviewCtlEvents_OnLDblClkEventHandler OnLDblClk;
        public event _IPentaviewCtlEvents_OnRButtonUpEventHandler OnRButtonUp;
        public event _IPentaviewCtlEvents_OnRButtonDownEventHandler OnRButtonDown;
        public event _IPentaviewCtlEvents_OnMouseWheelEventHandler OnMouseWheel;
        public event _IPentaviewCtlEvents_OnMouseMoveEventHandler OnMouseMove;
        public event _IPentaviewCtlEvents_OnLButtonUpEventHandler OnLButtonUp;
        public event _IPentaviewCtlEvents_OnLButtonDownEventHandler OnLButtonDown;
        public event _IPentaviewCtlEvents_GroundCoordChangedEventHandler GroundCoordChanged;
        public event _IPentaviewCtlEvents_OnAutoToggleOnEventHandler OnAutoToggleOn;
        public event _IPentaviewCtlEvents_OnAutoToggleOffEventHandler OnAutoToggleOff;
	    /// <summary>
	    /// Only hands the CLSID to AxHost, which uses it to create the COM object later in the
	    /// control's lifecycle. ocx and the event sink are wired by the AxHost overrides, not here.
	    /// </summary>
	    public AxPentaviewCtl() : base("7b6e750f-212a-40c5-826f-d036ccf95592")
	    {}

        #region Properties

        /// <summary>
        /// Every property follows one pattern. Hidden serialization keeps the designer from writing
        /// the value into generated form code, and DispId gives the dispatch id used for it. Both
        /// accessors throw InvalidActiveXStateException, naming the property and whether a get or
        /// set failed, before touching ocx.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual double ViewScale
        {
            get
            {
                // The guard is needed because ocx is assigned only in AttachInterfaces; a read
                // before the control exists would otherwise fail with a null reference instead of
                // a descriptive exception.
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ViewScale;
            }
            set
            {
                if ((this.ocx == null))
                {
                    // PropertySet, rather than PropertyGet, tells the caller which direction of
                    // access failed.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ViewScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ViewScale = value;
            }
        }

        /// <summary>
        /// Exposes the control's own mouse-mode enum directly; no mapping to a .NET type happens in
        /// between.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual SelviZa.TALMETRA.Interop.lclDisplayMouseMode MouseMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MouseMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MouseMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MouseMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MouseMode = value;
            }
        }
        
        /// <summary>
        /// Boolean option forwarded as is; no default value or validation is added on this side.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual bool ClipToImageOverlap
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClipToImageOverlap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ClipToImageOverlap;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClipToImageOverlap", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ClipToImageOverlap = value;
            }
        }
        
        /// <summary>
        /// A plain int rather than an enum, so this property does not limit which values reach the
        /// control.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual int RasterStretchType
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RasterStretchType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RasterStretchType;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RasterStretchType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RasterStretchType = value;
            }
        }

        /// <summary>
        /// Boolean flag passed straight through in both directions.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual bool UseEpipolarCorrection
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseEpipolarCorrection", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.UseEpipolarCorrection;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UseEpipolarCorrection", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.UseEpipolarCorrection = value;
            }
        }
        
        /// <summary>
        /// Boolean flag passed straight through in both directions.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual bool InvertStereo
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InvertStereo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.InvertStereo;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InvertStereo", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.InvertStereo = value;
            }
        }
        
        /// <summary>
        /// ScreenPixelSizeX, ScreenPixelSizeY and ScreenPixelSizeUnits are set by three independent
        /// calls; nothing here ties them together or enforces an order between them.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        public virtual double ScreenPixelSizeX
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScreenPixelSizeX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ScreenPixelSizeX;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScreenPixelSizeX", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ScreenPixelSizeX = value;
            }
        }
        
        /// <summary>
        /// Vertical counterpart of ScreenPixelSizeX, forwarded the same way.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual double ScreenPixelSizeY
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScreenPixelSizeY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ScreenPixelSizeY;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScreenPixelSizeY", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ScreenPixelSizeY = value;
            }
        }
        
        /// <summary>
        /// The string is forwarded unchanged; null or empty values are not checked here.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual string ScreenPixelSizeUnits
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScreenPixelSizeUnits", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ScreenPixelSizeUnits;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ScreenPixelSizeUnits", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ScreenPixelSizeUnits = value;
            }
        }

        /// <summary>
        /// LeftImageShift and RightImageShift are separate doubles; setting one does not touch the
        /// other on this side.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        public virtual double LeftImageShift
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LeftImageShift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.LeftImageShift;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LeftImageShift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.LeftImageShift = value;
            }
        }
        
        /// <summary>
        /// Right-hand counterpart of LeftImageShift, forwarded the same way.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        public virtual double RightImageShift
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RightImageShift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.RightImageShift;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RightImageShift", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.RightImageShift = value;
            }
        }

        /// <summary>
        /// Browsable(false) also hides this from the Properties window, so it can only be set from
        /// code. The value is a COM interface reference, passed through as is.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(40)]
        [Browsable(false)]
        public virtual SelviZa.TALMETRA.Interop.ISpatialReference SpatialReference
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SpatialReference", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.SpatialReference;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SpatialReference", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.SpatialReference = value;
            }
        }
        
        /// <summary>
        /// Read-only, with no setter: callers work through the returned manager object rather than
        /// replacing it.
        /// </summary>
        [Browsable(false)]
        [System.Runtime.InteropServices.DispIdAttribute(43)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public virtual SelviZa.TALMETRA.Interop.IPointMgr GroundPointManager
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GroundPointManager", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GroundPointManager;
            }
        }
        
        /// <summary>
        /// Hidden from the Properties window like SpatialReference; the getter and setter exchange
        /// a COM interface reference.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(44)]
        public virtual SelviZa.TALMETRA.Interop.IDvoGPFeedback GroundPointFeedbackObject
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GroundPointFeedbackObject", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.GroundPointFeedbackObject;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GroundPointFeedbackObject", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.GroundPointFeedbackObject = value;
            }
        }
        
        /// <summary>
        /// Kept separate from EnableCollection; nothing here links the two flags.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(45)]
        public virtual bool AutoCollectionEnabled
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoCollectionEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoCollectionEnabled;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoCollectionEnabled", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoCollectionEnabled = value;
            }
        }
        
        /// <summary>
        /// Independent of AutoCollectionEnabled on this side; each setter forwards only its own
        /// value.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(46)]
        public virtual bool EnableCollection
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableCollection", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.EnableCollection;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("EnableCollection", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.EnableCollection = value;
            }
        }
        
        /// <summary>
        /// Uses the control's collection-mode enum directly, with no translation.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(47)]
        public virtual SelviZa.TALMETRA.Interop.lclCollectionMode CollectionMode
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CollectionMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CollectionMode;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CollectionMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.CollectionMode = value;
            }
        }
        
        /// <summary>
        /// Boolean flag forwarded in both directions.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(49)]
        public virtual bool ModifyYParallax
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ModifyYParallax", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ModifyYParallax;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ModifyYParallax", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ModifyYParallax = value;
            }
        }
        
        /// <summary>
        /// A separate value from ViewScale; no conversion between the two is done here.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(50)]
        public virtual double MapScale
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MapScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.MapScale;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("MapScale", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.MapScale = value;
            }
        }
        
        /// <summary>
        /// Boolean flag forwarded in both directions; RecenterGroundPoint below is an explicit call
        /// with no link to this property on this side.
        /// </summary>
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispIdAttribute(51)]
        public virtual bool AutoRecenter
        {
            get
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoRecenter", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.AutoRecenter;
            }
            set
            {
                if ((this.ocx == null))
                {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AutoRecenter", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.AutoRecenter = value;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// The layer methods pass COM layer objects straight to the control. No list of layers is
        /// kept here, so GetStereoLayerList and GetMonoLayerList are how callers enumerate what was
        /// added.
        /// </summary>
        public virtual void RemoveLayer(SelviZa.TALMETRA.Interop.IDvoLayer layer)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RemoveLayer(layer);
        }

        /// <summary>
        /// Same guard and pass-through as RemoveLayer.
        /// </summary>
        public virtual void AddLayer(SelviZa.TALMETRA.Interop.IDvoLayer layer)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddLayer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddLayer(layer);
        }
        
        /// <summary>
        /// The COM method reports success through a third out argument, and this method turns that
        /// value into its return value. l and s are ref here but passed on as out, so their
        /// incoming values are not read and both are assigned by the call.
        /// </summary>
        public virtual bool GroundToImage(bool useLeft, double x, double y, double z, ref double l, ref double s)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GroundToImage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // Left unassigned because the out argument in the next call definitely assigns it.
            bool result;
            this.ocx.GroundToImage(useLeft, x, y, z, out l, out s, out result);
            return result;
        }
        
        /// <summary>
        /// No arguments and no result; the guard is the only logic on this side.
        /// </summary>
        public virtual void RecenterGroundPoint()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RecenterGroundPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RecenterGroundPoint();
        }

        /// <summary>
        /// No arguments and no result, like RecenterGroundPoint.
        /// </summary>
        public virtual void CenterDisplayOnGroundPoint()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CenterDisplayOnGroundPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CenterDisplayOnGroundPoint();
        }
        
        /// <summary>
        /// Removes a whole category of feature layers in one call, without taking a layer argument
        /// like RemoveLayer does.
        /// </summary>
        public virtual void RemoveAllEsriFeatureLayers()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveAllEsriFeatureLayers", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RemoveAllEsriFeatureLayers();
        }
        
        /// <summary>
        /// No-argument call forwarded after the usual guard.
        /// </summary>
        public virtual void ResetButtonState()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ResetButtonState", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ResetButtonState();
        }
        
        /// <summary>
        /// Forwards two COM objects to the control; no reference to either is kept here afterwards.
        /// </summary>
        public virtual void InitializeSystemMouseTracker(SelviZa.TALMETRA.Interop.ISystemMouseDevice mouseDevice, SelviZa.TALMETRA.Interop.ISysMouseTrapper sysMouseTrapper)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InitializeSystemMouseTracker", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.InitializeSystemMouseTracker(mouseDevice, sysMouseTrapper);
        }
        
        /// <summary>
        /// Screen coordinates go in as ints and the ground position comes back as three doubles.
        /// startingz is an extra input forwarded alongside them.
        /// </summary>
        public virtual void GetGroundPointFromScreen(double startingz, int screenx, int screeny, out double groundx, out double groundy, out double groundz)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGroundPointFromScreen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetGroundPointFromScreen(startingz, screenx, screeny, out groundx, out groundy, out groundz);
        }
        
        /// <summary>
        /// Unlike GroundToImage, this returns its answer through an out bool, not a return value.
        /// buffer is an int passed on unchanged.
        /// </summary>
        public virtual void GroundPointBeyondEdge(double groundx, double groundy, double groundz, int buffer, out bool result)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GroundPointBeyondEdge", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GroundPointBeyondEdge(groundx, groundy, groundz, buffer, out result);
        }
        
        public virtual void RereadFeatureStyles(bool force)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RereadFeatureStyles", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RereadFeatureStyles(force);
        }
        
        /// <summary>
        /// RemoveFeedback, AddFeedback and ClearFeedbackList all operate on the control's feedback
        /// list; none of them keeps a copy of that list here.
        /// </summary>
        public virtual void RemoveFeedback(SelviZa.TALMETRA.Interop.IDvoFeedbackObject pFeedback)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveFeedback", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RemoveFeedback(pFeedback);
        }
        
        /// <summary>
        /// Takes a ground position as three doubles and produces no output.
        /// </summary>
        public virtual void WarpCursorToGround(double x, double y, double z)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("WarpCursorToGround", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.WarpCursorToGround(x, y, z);
        }
        
        /// <summary>
        /// Same shape as GroundPointBeyondEdge: three ground coordinates and an int buffer in, an
        /// out bool result.
        /// </summary>
        public virtual void GroundPointNearEdge(double x, double y, double z, int buffer, out bool result)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GroundPointNearEdge", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GroundPointNearEdge(x, y, z, buffer, out result);
        }
        
        /// <summary>
        /// Opposite direction to GetGroundPointFromScreen: three ground doubles in, two int screen
        /// coordinates out.
        /// </summary>
        public virtual void ConvertGroundToScreen(double x, double y, double z, out int sx, out int sy)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConvertGroundToScreen", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ConvertGroundToScreen(x, y, z, out sx, out sy);
        }
        
        /// <summary>
        /// Like GetGroundPointFromScreen, but no screen position is passed in, only startingz.
        /// </summary>
        public virtual void GetGroundPointFromCursor(double startingz, out double x, out double y, out double z)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGroundPointFromCursor", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetGroundPointFromCursor(startingz, out x, out y, out z);
        }
        
        /// <summary>
        /// The text comes back through an out string, not a return value.
        /// </summary>
        public virtual void GetGraphicsInformation(out string graphicsInfo)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGraphicsInformation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetGraphicsInformation(out graphicsInfo);
        }
        
        /// <summary>
        /// Same out-string shape as GetGraphicsInformation.
        /// </summary>
        public virtual void GetScreenInformation(out string screenInfo)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetScreenInformation", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetScreenInformation(out screenInfo);
        }
        
        /// <summary>
        /// No-argument call forwarded after the guard.
        /// </summary>
        public virtual void FitDataToDisplay()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FitDataToDisplay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.FitDataToDisplay();
        }

        /// <summary>
        /// Returns one enumerator for stereo layers; GetMonoLayerList returns separate left and
        /// right enumerators.
        /// </summary>
        public virtual void GetStereoLayerList(out SelviZa.TALMETRA.Interop.IDvoEnumLayers layerList)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStereoLayerList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetStereoLayerList(out layerList);
        }

        /// <summary>
        /// Two out enumerators, left first and right second.
        /// </summary>
        public virtual void GetMonoLayerList(out SelviZa.TALMETRA.Interop.IDvoEnumLayers leftLayerList, out SelviZa.TALMETRA.Interop.IDvoEnumLayers rightLayerList)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMonoLayerList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetMonoLayerList(out leftLayerList, out rightLayerList);
        }
        
        /// <summary>
        /// One of the few methods that returns its result directly instead of through out
        /// parameters.
        /// </summary>
        public virtual SelviZa.TALMETRA.Interop.IPolygon GetCurrentGroundExtent()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetCurrentGroundExtent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetCurrentGroundExtent();
        }
        
        /// <summary>
        /// The window handle comes back as an int rather than an IntPtr; wrap it with new
        /// IntPtr(hWnd) before passing it to Windows Forms APIs.
        /// </summary>
        public virtual void GetActiveWindow(out int hWnd)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetActiveWindow", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetActiveWindow(out hWnd);
        }
        
        /// <summary>
        /// Nine out values in the order xx, xy, xz, yx, yy, yz, zx, zy, zz, which read as three
        /// rows of three.
        /// </summary>
        public virtual void GetMotionAxes(out double xx, out double xy, out double xz, out double yx, out double yy, out double yz, out double zx, out double zy, out double zz)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMotionAxes", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetMotionAxes(out xx, out xy, out xz, out yx, out yy, out yz, out zx, out zy, out zz);
        }
        
        /// <summary>
        /// Returns a left and a right layer through two out parameters, in that order.
        /// </summary>
        public virtual void GetStereoLayers(out SelviZa.TALMETRA.Interop.IDvoLayer pLeft, out SelviZa.TALMETRA.Interop.IDvoLayer pRight)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStereoLayers", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetStereoLayers(out pLeft, out pRight);
        }
        
        /// <summary>
        /// Same left-then-right out shape as GetStereoLayers.
        /// </summary>
        public virtual void GetMonoLayers(out SelviZa.TALMETRA.Interop.IDvoLayer pLeft, out SelviZa.TALMETRA.Interop.IDvoLayer pRight)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetMonoLayers", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetMonoLayers(out pLeft, out pRight);
        }
        
        /// <summary>
        /// Paired with PutGroundPoint; both use the same x, y, z order.
        /// </summary>
        public virtual void GetGroundPoint(out double x, out double y, out double z)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGroundPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetGroundPoint(out x, out y, out z);
        }
        
        /// <summary>
        /// Takes the three coordinates as doubles in the same order GetGroundPoint returns them.
        /// </summary>
        public virtual void PutGroundPoint(double x, double y, double z)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PutGroundPoint", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PutGroundPoint(x, y, z);
        }
        
        /// <summary>
        /// No-argument call forwarded after the guard.
        /// </summary>
        public virtual void ClearDisplay()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearDisplay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearDisplay();
        }

        /// <summary>
        /// Background color is on IPentaviewCtl4, so ocx is cast explicitly. If the control object
        /// does not implement that interface, the cast throws InvalidCastException. Each channel is
        /// a byte, so 0 to 255.
        /// </summary>
        public virtual void SetBackgroundRGB(byte red, byte green, byte blue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearDisplay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ((SelviZa.TALMETRA.Interop.IPentaviewCtl4)this.ocx).SetBackgroundRGB(red, green, blue);
			// Repaints right away so the new color shows without a separate call. UpdateDisplay
			// repeats the ocx check, which has already passed here.
			UpdateDisplay();
		}
        
        /// <summary>
        /// Same explicit IPentaviewCtl4 cast. For example, a white background reads back as 255,
        /// 255, 255.
        /// </summary>
        public virtual void GetBackgroundRGB(out byte red, out byte green, out byte blue)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearDisplay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            ((SelviZa.TALMETRA.Interop.IPentaviewCtl4)this.ocx).GetBackgroundRGB(out red, out green, out blue);
        }
        
        /// <summary>
        /// Reads the bounds through IPentaviewWindowBounds, obtained with an as cast. The outputs
        /// come in the order x, y, height, width, with height before width, so building a rectangle
        /// needs new Rectangle(x, y, width, height).
        /// </summary>
        public virtual void StereoBounds(out int x, out int y, out int height, out int width)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("StereoBounds", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			SelviZa.TALMETRA.Interop.IPentaviewWindowBounds windowBounds = this.ocx as SelviZa.TALMETRA.Interop.IPentaviewWindowBounds;
			windowBounds.StereoBounds(out x, out y, out height, out width);
        }
        
        /// <summary>
        /// Same interface and same x, y, height, width order as StereoBounds, for the left mono
        /// view.
        /// </summary>
        public virtual void LeftMonoBounds(out int x, out int y, out int height, out int width)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("LeftMonoBounds", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			SelviZa.TALMETRA.Interop.IPentaviewWindowBounds windowBounds = this.ocx as SelviZa.TALMETRA.Interop.IPentaviewWindowBounds;
			windowBounds.LeftMonoBounds(out x, out y, out height, out width);
        }
        
        /// <summary>
        /// Same interface and same x, y, height, width order as StereoBounds, for the right mono
        /// view.
        /// </summary>
        public virtual void RightMonoBounds(out int x, out int y, out int height, out int width)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RightMonoBounds", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
			}
			SelviZa.TALMETRA.Interop.IPentaviewWindowBounds windowBounds = this.ocx as SelviZa.TALMETRA.Interop.IPentaviewWindowBounds;
			windowBounds.RightMonoBounds(out x, out y, out height, out width);
        }
        
        /// <summary>
        /// There are three variants: this one, PreserveView, and AndGP, which also takes a ground
        /// point and a scale. All pass the image pair plus the left and right rasters straight
        /// through.
        /// </summary>
        public virtual void SetActiveImagePair(SelviZa.TALMETRA.Interop.IImagePair pImagePair, SelviZa.TALMETRA.Interop.IRaster pLeftImage, SelviZa.TALMETRA.Interop.IRaster pRightImage)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetActiveImagePair", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetActiveImagePair(pImagePair, pLeftImage, pRightImage);
        }
        
        /// <summary>
        /// Same three arguments as SetActiveImagePair, sent to a separate method on the control.
        /// </summary>
        public virtual void SetActiveImagePairPreserveView(SelviZa.TALMETRA.Interop.IImagePair pImagePair, SelviZa.TALMETRA.Interop.IRaster pLeftImage, SelviZa.TALMETRA.Interop.IRaster pRightImage)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetActiveImagePairPreserveView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetActiveImagePairPreserveView(pImagePair, pLeftImage, pRightImage);
        }
        
        /// <summary>
        /// Adds x, y, z and scale to the three image arguments, all forwarded in a single call.
        /// </summary>
        public virtual void SetActiveImagePairAndGP(SelviZa.TALMETRA.Interop.IImagePair pImagePair, SelviZa.TALMETRA.Interop.IRaster pLeftImage, SelviZa.TALMETRA.Interop.IRaster pRightImage, double x, double y, double z, double scale)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetActiveImagePairAndGP", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetActiveImagePairAndGP(pImagePair, pLeftImage, pRightImage, x, y, z, scale);
        }

        /// <summary>
        /// Also called at the end of SetBackgroundRGB.
        /// </summary>
        public virtual void UpdateDisplay()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("UpdateDisplay", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.UpdateDisplay();
        }
        
        /// <summary>
        /// Color components are doubles here, while the background and zoom box use byte channels.
        /// No conversion between the two forms is done on this side.
        /// </summary>
        public virtual void SetGPCursorProps(SelviZa.TALMETRA.Interop.dvoCursorTypes shape, int thickness, double size, double r, double g, double b)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetGPCursorProps", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetGPCursorProps(shape, thickness, size, r, g, b);
        }
        
        /// <summary>
        /// Uses ref rather than out, so C# requires all six variables to be assigned before the
        /// call.
        /// </summary>
        public virtual void GetGPCursorProps(ref SelviZa.TALMETRA.Interop.dvoCursorTypes shape, ref int thickness, ref double size, ref double r, ref double g, ref double b)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGPCursorProps", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.GetGPCursorProps(ref shape, ref thickness, ref size, ref r, ref g, ref b);
        }
        
        /// <summary>
        /// Zoom box settings are on IPentaviewCtl7. Testing the as-cast result covers both an
        /// unattached control (ocx null) and one that lacks that interface, and both throw
        /// InvalidActiveXStateException. The single call is split into five: color through
        /// SetZoomBoxRGB, then line width, stipple factor, stipple pattern and XOR as separate
        /// properties.
        /// </summary>
        public virtual void SetZoomboxProps(int thickness, byte r, byte g, byte b, byte stippleFactor, ushort stipplePattern, bool xor)
        {
            SelviZa.TALMETRA.Interop.IPentaviewCtl7 iface = this.ocx as SelviZa.TALMETRA.Interop.IPentaviewCtl7;
            if ((iface == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetZoomboxProps", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
			iface.SetZoomBoxRGB(r, g, b);
			// thickness is narrowed to a byte. Values 0 to 255 pass through; in the default
			// unchecked context a larger value keeps only its low 8 bits, so 300 becomes 44.
			iface.ZoomBoxLineWidth = (byte)thickness;
            iface.ZoomBoxStippleFactor = stippleFactor;
            // The stipple pattern is a 16-bit ushort, set independently of the 8-bit stipple
            // factor above.
            iface.ZoomBoxStipplePattern = stipplePattern;
            iface.ZoomBoxXOR = xor;
        }
        
        /// <summary>
        /// Reads back the five settings SetZoomboxProps writes, using the same IPentaviewCtl7 test.
        /// The byte line width widens to int, so thickness always ends between 0 and 255. All
        /// parameters are ref and must be assigned before the call.
        /// </summary>
        public virtual void GetZoomboxProps(ref int thickness, ref byte r, ref byte g, ref byte b, ref byte stippleFactor, ref ushort stipplePattern, ref bool xor)
        {
            SelviZa.TALMETRA.Interop.IPentaviewCtl7 iface = this.ocx as SelviZa.TALMETRA.Interop.IPentaviewCtl7;
            if ((iface == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetGPCursorProps", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            thickness = iface.ZoomBoxLineWidth;
            iface.GetZoomBoxRGB(out r, out g, out b);
            stippleFactor = iface.ZoomBoxStippleFactor;
            stipplePattern = iface.ZoomBoxStipplePattern;
            xor = iface.ZoomBoxXOR;
        }
        
        /// <summary>
        /// Empties the control's feedback list in one call.
        /// </summary>
        public virtual void ClearFeedbackList()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ClearFeedbackList", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ClearFeedbackList();
        }
        
        /// <summary>
        /// Adds one feedback object; RemoveFeedback takes the same interface type.
        /// </summary>
        public virtual void AddFeedback(SelviZa.TALMETRA.Interop.IDvoFeedbackObject pFeedback)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddFeedback", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddFeedback(pFeedback);
        }
        
        /// <summary>
        /// Takes an envelope COM object and forwards it unchanged.
        /// </summary>
        public virtual void SetMapExtent(SelviZa.TALMETRA.Interop.IEnvelope pMapExtent)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetMapExtent", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetMapExtent(pMapExtent);
        }
        
        /// <summary>
        /// Paired with GetStereoLayout; both use the control's layout enum directly.
        /// </summary>
        public virtual void SetStereoLayout(SelviZa.TALMETRA.Interop.PentaviewLayout layout)
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetStereoLayout", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetStereoLayout(layout);
        }
        
        /// <summary>
        /// Returns the layout enum directly rather than through an out parameter.
        /// </summary>
        public virtual SelviZa.TALMETRA.Interop.PentaviewLayout GetStereoLayout()
        {
            if ((this.ocx == null))
            {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetStereoLayout", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetStereoLayout();
        }
        #endregion
        #region ActiveX stuff
        /// <summary>
        /// AxHost calls this override to connect events. It builds the sink with a reference back
        /// to this instance, then registers it for _IPentaviewCtlEvents. Any failure is written to
        /// debug output and swallowed, so the control keeps working, but events are not delivered
        /// and cookie stays unassigned.
        /// </summary>
        protected override void CreateSink() 
        {
			try 
			{
				// Assigned before registration, so eventMulticaster exists even when the next step
				// throws.
				this.eventMulticaster = new AxPentaviewCtlEventMulticaster(this);
				// Registration is made against ocx, so AttachInterfaces must already have set it.
				this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(SelviZa.TALMETRA.Interop._IPentaviewCtlEvents));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.Write(ex.Message);
			}
        }
        
        /// <summary>
        /// Undoes the registration from CreateSink. The catch also covers a cookie that was never
        /// created because registration failed, so teardown does not throw from here.
        /// </summary>
        protected override void DetachSink()
		{
			try 
			{
				cookie.Disconnect();
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.Write(ex.Message);
			}
        }
        
        /// <summary>
        /// AxHost calls this once the COM object exists. GetOcx returns it, and the cast assigns
        /// ocx. If the object does not implement IPentaviewCtl, the cast throws, the message goes
        /// to debug output, and ocx stays null, so every guarded member throws
        /// InvalidActiveXStateException afterwards.
        /// </summary>
        protected override void AttachInterfaces()
		{
			try 
			{
				this.ocx = ((SelviZa.TALMETRA.Interop.IPentaviewCtl)(this.GetOcx()));
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.Write(ex.Message);
			}
        }
        
        /// <summary>
        /// Each RaiseOn method is internal, so code in this assembly can fire the matching public
        /// event. It does nothing when there are no subscribers and passes sender and arguments on
        /// unchanged.
        /// </summary>
        internal void RaiseOnOnMouseLeave(object sender, System.EventArgs e)
        {
            if ((this.OnMouseLeave != null))
            {
                this.OnMouseLeave(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards the control-specific argument object to ViewScaleChanged subscribers as is.
        /// </summary>
        internal void RaiseOnViewScaleChanged(object sender, _IPentaviewCtlEvents_ViewScaleChangedEvent e)
        {
            if ((this.ViewScaleChanged != null))
            {
                this.ViewScaleChanged(sender, e);
            }
        }
        
        /// <summary>
        /// Same null check and forward as the other RaiseOn methods, for key-down.
        /// </summary>
        internal void RaiseOnOnKeyDown(object sender, _IPentaviewCtlEvents_OnKeyDownEvent e)
        {
            if ((this.OnKeyDown != null))
            {
                this.OnKeyDown(sender, e);
            }
        }
        
        internal void RaiseOnOnKeyUp(object sender, _IPentaviewCtlEvents_OnKeyUpEvent e)
        {
            if ((this.OnKeyUp != null))
            {
                this.OnKeyUp(sender, e);
            }
        }
        
        internal void RaiseOnOnMButtonUp(object sender, _IPentaviewCtlEvents_OnMButtonUpEvent e)
        {
            if ((this.OnMButtonUp != null))
            {
                this.OnMButtonUp(sender, e);
            }
        }
        
        internal void RaiseOnOnMButtonDown(object sender, _IPentaviewCtlEvents_OnMButtonDownEvent e)
        {
            if ((this.OnMButtonDown != null))
            {
                this.OnMButtonDown(sender, e);
            }
        }
        
        internal void RaiseOnOnMDblClk(object sender, _IPentaviewCtlEvents_OnMDblClkEvent e)
        {
            if ((this.OnMDblClk != null))
            {
                this.OnMDblClk(sender, e);
            }
        }
        
        internal void RaiseOnOnRDblClk(object sender, _IPentaviewCtlEvents_OnRDblClkEvent e)
        {
            if ((this.OnRDblClk != null))
            {
                this.OnRDblClk(sender, e);
            }
        }
        
        internal void RaiseOnOnLDblClk(object sender, _IPentaviewCtlEvents_OnLDblClkEvent e)
        {
            if ((this.OnLDblClk != null))
            {
                this.OnLDblClk(sender, e);
            }
        }
        
        internal void RaiseOnOnRButtonUp(object sender, _IPentaviewCtlEvents_OnRButtonUpEvent e)
        {
            if ((this.OnRButtonUp != null))
            {
                this.OnRButtonUp(sender, e);
            }
        }
        
        internal void RaiseOnOnRButtonDown(object sender, _IPentaviewCtlEvents_OnRButtonDownEvent e)
        {
            if ((this.OnRButtonDown != null))
            {
                this.OnRButtonDown(sender, e);
            }
        }
        
        /// <summary>
        /// Forwards the wheel argument object unchanged; no state is kept here between calls.
        /// </summary>
        internal void RaiseOnOnMouseWheel(object sender, _IPentaviewCtlEvents_OnMouseWheelEvent e)
        {
            if ((this.OnMouseWheel != null))
            {
                this.OnMouseWheel(sender, e);
            }
        }
        
        /// <summary>
        /// Called for each move it is given; handlers run synchronously on the calling thread.
        /// </summary>
        internal void RaiseOnOnMouseMove(object sender, _IPentaviewCtlEvents_OnMouseMoveEvent e)
        {
            if ((this.OnMouseMove != null))
            {
                this.OnMouseMove(sender, e);
            }
        }
        
        internal void RaiseOnOnLButtonUp(object sender, _IPentaviewCtlEvents_OnLButtonUpEvent e)
        {
            if ((this.OnLButtonUp != null))
            {
                this.OnLButtonUp(sender, e);
            }
        }
        
        internal void RaiseOnOnLButtonDown(object sender, _IPentaviewCtlEvents_OnLButtonDownEvent e)
        {
            if ((this.OnLButtonDown != null))
            {
                this.OnLButtonDown(sender, e);
            }
        }
        
        /// <summary>
        /// Raises GroundCoordChanged, the class's default event, with the argument object
        /// unchanged.
        /// </summary>
        internal void RaiseOnGroundCoordChanged(object sender, _IPentaviewCtlEvents_GroundCoordChangedEvent e)
        {
            if ((this.GroundCoordChanged != null))
            {
                this.GroundCoordChanged(sender, e);
            }
        }
        
        /// <summary>
        /// Raises OnAutoToggleOn; OnAutoToggleOff below is its separate counterpart.
        /// </summary>
        internal void RaiseOnAutoToggleOn(object sender, _IPentaviewCtlEvents_OnAutoToggleOnEvent e)
        {
            if ((this.OnAutoToggleOn != null))
            {
                this.OnAutoToggleOn(sender, e);
            }
        }
        
        /// <summary>
        /// Last RaiseOn method; it forwards to OnAutoToggleOff subscribers the same way as the
        /// others.
        /// </summary>
        internal void RaiseOnAutoToggleOff(object sender, _IPentaviewCtlEvents_OnAutoToggleOffEvent e)
        {
            if ((this.OnAutoToggleOff != null))
            {
                this.OnAutoToggleOff(sender, e);
            }
        }
        #endregion
    }
}
