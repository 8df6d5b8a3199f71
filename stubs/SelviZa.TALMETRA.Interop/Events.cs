// Stand-in for the event interfaces and delegates of the host's type library that 002's event providers
// and sink helpers implement and call. Written from those providers and sinks; compiled into the 002 assembly.
namespace SelviZa.TALMETRA.Interop
{
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAssetEvents
    {
        void SubAssetAdded(IAssetInfo a, IAssetInfo b, IEnumGUID c);
        void SubAssetRemoved(IAssetInfo a, IAssetInfo b, bool c);
        void CoordinateSystemChanged();
    }

    [ComVisible(false)]
    public interface IAssetEvents_Event
    {
        void add_SubAssetAdded(IAssetEvents_SubAssetAddedEventHandler d);
        void remove_SubAssetAdded(IAssetEvents_SubAssetAddedEventHandler d);
        void add_SubAssetRemoved(IAssetEvents_SubAssetRemovedEventHandler d);
        void remove_SubAssetRemoved(IAssetEvents_SubAssetRemovedEventHandler d);
        void add_CoordinateSystemChanged(IAssetEvents_CoordinateSystemChangedEventHandler d);
        void remove_CoordinateSystemChanged(IAssetEvents_CoordinateSystemChangedEventHandler d);
    }

    [ComVisible(false)]
    public interface IColorCtlEvents_Event
    {
        void add_Input(IColorCtlEvents_InputEventHandler d);
        void remove_Input(IColorCtlEvents_InputEventHandler d);
    }

    [ComVisible(false)]
    public interface IDeviceManagerEvents_Event
    {
        void add_deviceAdded(IDeviceManagerEvents_deviceAddedEventHandler d);
        void remove_deviceAdded(IDeviceManagerEvents_deviceAddedEventHandler d);
        void add_deviceRemoved(IDeviceManagerEvents_deviceRemovedEventHandler d);
        void remove_deviceRemoved(IDeviceManagerEvents_deviceRemovedEventHandler d);
        void add_deviceEventOccured(IDeviceManagerEvents_deviceEventOccuredEventHandler d);
        void remove_deviceEventOccured(IDeviceManagerEvents_deviceEventOccuredEventHandler d);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDeviceMouseEmulationEvents
    {
        void OnDeviceButtonUp(string a, string b, double c, double d, double e);
        void OnDeviceButtonDown(string a, string b, double c, double d, double e);
        void OnDeviceMove(string a, string b, double c, double d, double e);
    }

    [ComVisible(false)]
    public interface IDockableWinCtlEvents_Event
    {
        void add_OnDrag(IDockableWinCtlEvents_OnDragEventHandler d);
        void remove_OnDrag(IDockableWinCtlEvents_OnDragEventHandler d);
        void add_OnDrop(IDockableWinCtlEvents_OnDropEventHandler d);
        void remove_OnDrop(IDockableWinCtlEvents_OnDropEventHandler d);
    }

    [ComVisible(false)]
    public interface IDvoDisplayCtlEvents2_Event
    {
        void add_GroundCoordChanged(IDvoDisplayCtlEvents2_GroundCoordChangedEventHandler d);
        void remove_GroundCoordChanged(IDvoDisplayCtlEvents2_GroundCoordChangedEventHandler d);
        void add_OnLButtonDown(IDvoDisplayCtlEvents2_OnLButtonDownEventHandler d);
        void remove_OnLButtonDown(IDvoDisplayCtlEvents2_OnLButtonDownEventHandler d);
        void add_OnLButtonUp(IDvoDisplayCtlEvents2_OnLButtonUpEventHandler d);
        void remove_OnLButtonUp(IDvoDisplayCtlEvents2_OnLButtonUpEventHandler d);
        void add_OnMouseMove(IDvoDisplayCtlEvents2_OnMouseMoveEventHandler d);
        void remove_OnMouseMove(IDvoDisplayCtlEvents2_OnMouseMoveEventHandler d);
        void add_OnMouseWheel(IDvoDisplayCtlEvents2_OnMouseWheelEventHandler d);
        void remove_OnMouseWheel(IDvoDisplayCtlEvents2_OnMouseWheelEventHandler d);
        void add_OnRButtonDown(IDvoDisplayCtlEvents2_OnRButtonDownEventHandler d);
        void remove_OnRButtonDown(IDvoDisplayCtlEvents2_OnRButtonDownEventHandler d);
        void add_OnRButtonUp(IDvoDisplayCtlEvents2_OnRButtonUpEventHandler d);
        void remove_OnRButtonUp(IDvoDisplayCtlEvents2_OnRButtonUpEventHandler d);
        void add_OnLDblClk(IDvoDisplayCtlEvents2_OnLDblClkEventHandler d);
        void remove_OnLDblClk(IDvoDisplayCtlEvents2_OnLDblClkEventHandler d);
        void add_OnRDblClk(IDvoDisplayCtlEvents2_OnRDblClkEventHandler d);
        void remove_OnRDblClk(IDvoDisplayCtlEvents2_OnRDblClkEventHandler d);
        void add_OnMDblClk(IDvoDisplayCtlEvents2_OnMDblClkEventHandler d);
        void remove_OnMDblClk(IDvoDisplayCtlEvents2_OnMDblClkEventHandler d);
        void add_OnMButtonDown(IDvoDisplayCtlEvents2_OnMButtonDownEventHandler d);
        void remove_OnMButtonDown(IDvoDisplayCtlEvents2_OnMButtonDownEventHandler d);
        void add_OnMButtonUp(IDvoDisplayCtlEvents2_OnMButtonUpEventHandler d);
        void remove_OnMButtonUp(IDvoDisplayCtlEvents2_OnMButtonUpEventHandler d);
        void add_OnMouseLeave(IDvoDisplayCtlEvents2_OnMouseLeaveEventHandler d);
        void remove_OnMouseLeave(IDvoDisplayCtlEvents2_OnMouseLeaveEventHandler d);
        void add_OnKeyUp(IDvoDisplayCtlEvents2_OnKeyUpEventHandler d);
        void remove_OnKeyUp(IDvoDisplayCtlEvents2_OnKeyUpEventHandler d);
        void add_OnKeyDown(IDvoDisplayCtlEvents2_OnKeyDownEventHandler d);
        void remove_OnKeyDown(IDvoDisplayCtlEvents2_OnKeyDownEventHandler d);
        void add_OnCaptureChanged(IDvoDisplayCtlEvents2_OnCaptureChangedEventHandler d);
        void remove_OnCaptureChanged(IDvoDisplayCtlEvents2_OnCaptureChangedEventHandler d);
        void add_OnSizeChanged(IDvoDisplayCtlEvents2_OnSizeChangedEventHandler d);
        void remove_OnSizeChanged(IDvoDisplayCtlEvents2_OnSizeChangedEventHandler d);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IERasterError
    {
        void VerboseError(string Category, int Code, int Severity, string Message);
        void TerseError(int Code);
        void Log(int Code, string Category, int Severity, int Flags, string User, string Text);
    }

    [ComVisible(false)]
    public interface IERasterError_Event
    {
        void add_VerboseError(IERasterError_VerboseErrorEventHandler d);
        void remove_VerboseError(IERasterError_VerboseErrorEventHandler d);
        void add_TerseError(IERasterError_TerseErrorEventHandler d);
        void remove_TerseError(IERasterError_TerseErrorEventHandler d);
        void add_Log(IERasterError_LogEventHandler d);
        void remove_Log(IERasterError_LogEventHandler d);
    }

    [ComVisible(false)]
    public interface IERasterStatus_Event
    {
        void add_UpdateTaskName(IERasterStatus_UpdateTaskNameEventHandler d);
        void remove_UpdateTaskName(IERasterStatus_UpdateTaskNameEventHandler d);
        void add_QueryCancel(IERasterStatus_QueryCancelEventHandler d);
        void remove_QueryCancel(IERasterStatus_QueryCancelEventHandler d);
        void add_UpdateTaskStatus(IERasterStatus_UpdateTaskStatusEventHandler d);
        void remove_UpdateTaskStatus(IERasterStatus_UpdateTaskStatusEventHandler d);
        void add_ResetCancel(IERasterStatus_ResetCancelEventHandler d);
        void remove_ResetCancel(IERasterStatus_ResetCancelEventHandler d);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IEditUndoEvents
    {
        void EditUndo();
        void EditRedo();
    }

    [ComVisible(false)]
    public interface IEventManagerEvents_Event
    {
        void add_eventOccured(IEventManagerEvents_eventOccuredEventHandler d);
        void remove_eventOccured(IEventManagerEvents_eventOccuredEventHandler d);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IGDOEditorEvents
    {
        void PointAdded(IGDOEditor Pointer, int nIndex);
        void PointDeleted(IGDOEditor Pointer, int nIndex);
        void PointMoved(IGDOEditor Pointer, int nIndex);
        void SnapEvent(IGDOEditor Pointer, double dX, double dY, double dZ, ref bool bSnapped, ref double poX, ref double poY, ref double poZ);
        void Finished(IGDOEditor Pointer);
    }

    [ComVisible(false)]
    public interface IGDOEditorEvents_Event
    {
        void add_PointAdded(IGDOEditorEvents_PointAddedEventHandler d);
        void remove_PointAdded(IGDOEditorEvents_PointAddedEventHandler d);
        void add_PointDeleted(IGDOEditorEvents_PointDeletedEventHandler d);
        void remove_PointDeleted(IGDOEditorEvents_PointDeletedEventHandler d);
        void add_PointMoved(IGDOEditorEvents_PointMovedEventHandler d);
        void remove_PointMoved(IGDOEditorEvents_PointMovedEventHandler d);
        void add_SnapEvent(IGDOEditorEvents_SnapEventEventHandler d);
        void remove_SnapEvent(IGDOEditorEvents_SnapEventEventHandler d);
        void add_Finished(IGDOEditorEvents_FinishedEventHandler d);
        void remove_Finished(IGDOEditorEvents_FinishedEventHandler d);
    }

    [ComVisible(false)]
    public interface IImagePairEvents_Event
    {
        void add_EpipolarUpdated(IImagePairEvents_EpipolarUpdatedEventHandler d);
        void remove_EpipolarUpdated(IImagePairEvents_EpipolarUpdatedEventHandler d);
    }

    [ComVisible(false)]
    public interface ILGGMCommandManagerEvents_Event
    {
        void add_BeforeCurrentToolChange(ILGGMCommandManagerEvents_BeforeCurrentToolChangeEventHandler d);
        void remove_BeforeCurrentToolChange(ILGGMCommandManagerEvents_BeforeCurrentToolChangeEventHandler d);
        void add_AfterCurrentToolChange(ILGGMCommandManagerEvents_AfterCurrentToolChangeEventHandler d);
        void remove_AfterCurrentToolChange(ILGGMCommandManagerEvents_AfterCurrentToolChangeEventHandler d);
        void add_BeforeCommandExecute(ILGGMCommandManagerEvents_BeforeCommandExecuteEventHandler d);
        void remove_BeforeCommandExecute(ILGGMCommandManagerEvents_BeforeCommandExecuteEventHandler d);
        void add_AfterCommandExecute(ILGGMCommandManagerEvents_AfterCommandExecuteEventHandler d);
        void remove_AfterCommandExecute(ILGGMCommandManagerEvents_AfterCommandExecuteEventHandler d);
    }

    [ComVisible(false)]
    public interface ILGGMPointMovedEvent_Event
    {
        void add_PointMovedEvent(ILGGMPointMovedEvent_PointMovedEventEventHandler d);
        void remove_PointMovedEvent(ILGGMPointMovedEvent_PointMovedEventEventHandler d);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ILGGMPointMovedLinkSignal
    {
        void PointMovedLinkSignal(PointMgr pdmmPoint);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMotionDevice3DEvents
    {
        void newDataAvailable();
    }

    [ComVisible(false)]
    public interface IMotionDevice3DEvents_Event
    {
        void add_newDataAvailable(IMotionDevice3DEvents_newDataAvailableEventHandler d);
        void remove_newDataAvailable(IMotionDevice3DEvents_newDataAvailableEventHandler d);
    }

    [ComVisible(false)]
    public interface INumberCtlEvents_Event
    {
        void add_Input(INumberCtlEvents_InputEventHandler d);
        void remove_Input(INumberCtlEvents_InputEventHandler d);
        void add_Dirtied(INumberCtlEvents_DirtiedEventHandler d);
        void remove_Dirtied(INumberCtlEvents_DirtiedEventHandler d);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IProgressEvents
    {
        void ReportProgress(int a, double b);
        void QueryCancel(bool a);
    }

    [ComVisible(false)]
    public interface IProgressEvents_Event
    {
        void add_ReportProgress(IProgressEvents_ReportProgressEventHandler d);
        void remove_ReportProgress(IProgressEvents_ReportProgressEventHandler d);
        void add_QueryCancel(IProgressEvents_QueryCancelEventHandler d);
        void remove_QueryCancel(IProgressEvents_QueryCancelEventHandler d);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISysMouseTrapperEvents
    {
        void activated(bool bActivated);
    }

    [ComVisible(false)]
    public interface ISysMouseTrapperEvents_Event
    {
        void add_activated(ISysMouseTrapperEvents_activatedEventHandler d);
        void remove_activated(ISysMouseTrapperEvents_activatedEventHandler d);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITerrainEditEvents
    {
        void PointAddedEvent(TerrainPoint point, Mbr2D extent);
        void PointDeletedEvent(int id, double x, double y, double z, Mbr2D extent);
        void PointMovedEvent(int id, double x, double y, double z, Mbr2D extent);
        void PointZUpdatedEvent(int id, double x, double y, double z, double previousZ, Mbr2D extent);
        void PointPropsUpdatedEvent(int id, double x, double y, double z, TerrainPoint point);
        void BreaklineAddedEvent(TerrainBreakline breakline, Mbr2D extent);
        void BreaklineDeletedEvent(double x, double y, double z, bool flag, Mbr2D extent);
        void BreaklineVertexInsertedEvent(int index, IPoint3D vertex, IPoint3D previous, IPoint3D next, Mbr2D extent);
        void BreaklineVertexDeletedEvent(int index, double x, double y, double z, Mbr2D extent);
        void BreaklineVertexMovedEvent(int index, IPoint3D vertex, double x, double y, double z, Mbr2D extent);
        void BreaklinePropsUpdatedEvent(int id, double x, double y, double z, TerrainBreakline breakline);
    }

    [ComVisible(false)]
    public interface ITerrainEditEvents_Event
    {
        void add_PointAddedEvent(ITerrainEditEvents_PointAddedEventEventHandler d);
        void remove_PointAddedEvent(ITerrainEditEvents_PointAddedEventEventHandler d);
        void add_PointDeletedEvent(ITerrainEditEvents_PointDeletedEventEventHandler d);
        void remove_PointDeletedEvent(ITerrainEditEvents_PointDeletedEventEventHandler d);
        void add_PointMovedEvent(ITerrainEditEvents_PointMovedEventEventHandler d);
        void remove_PointMovedEvent(ITerrainEditEvents_PointMovedEventEventHandler d);
        void add_PointZUpdatedEvent(ITerrainEditEvents_PointZUpdatedEventEventHandler d);
        void remove_PointZUpdatedEvent(ITerrainEditEvents_PointZUpdatedEventEventHandler d);
        void add_PointPropsUpdatedEvent(ITerrainEditEvents_PointPropsUpdatedEventEventHandler d);
        void remove_PointPropsUpdatedEvent(ITerrainEditEvents_PointPropsUpdatedEventEventHandler d);
        void add_BreaklineAddedEvent(ITerrainEditEvents_BreaklineAddedEventEventHandler d);
        void remove_BreaklineAddedEvent(ITerrainEditEvents_BreaklineAddedEventEventHandler d);
        void add_BreaklineDeletedEvent(ITerrainEditEvents_BreaklineDeletedEventEventHandler d);
        void remove_BreaklineDeletedEvent(ITerrainEditEvents_BreaklineDeletedEventEventHandler d);
        void add_BreaklineVertexInsertedEvent(ITerrainEditEvents_BreaklineVertexInsertedEventEventHandler d);
        void remove_BreaklineVertexInsertedEvent(ITerrainEditEvents_BreaklineVertexInsertedEventEventHandler d);
        void add_BreaklineVertexDeletedEvent(ITerrainEditEvents_BreaklineVertexDeletedEventEventHandler d);
        void remove_BreaklineVertexDeletedEvent(ITerrainEditEvents_BreaklineVertexDeletedEventEventHandler d);
        void add_BreaklineVertexMovedEvent(ITerrainEditEvents_BreaklineVertexMovedEventEventHandler d);
        void remove_BreaklineVertexMovedEvent(ITerrainEditEvents_BreaklineVertexMovedEventEventHandler d);
        void add_BreaklinePropsUpdatedEvent(ITerrainEditEvents_BreaklinePropsUpdatedEventEventHandler d);
        void remove_BreaklinePropsUpdatedEvent(ITerrainEditEvents_BreaklinePropsUpdatedEventEventHandler d);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITerrainSelectionEvents
    {
        void PointSelectedEvent(int dPID, double dX, double dY, double dZ, bool bSelected);
        void BreaklineSelectedEvent(int dPID, double dX, double dY, double dZ, Mbr2D MBR, bool bSelected);
    }

    [ComVisible(false)]
    public interface ITerrainSelectionEvents_Event
    {
        void add_PointSelectedEvent(ITerrainSelectionEvents_PointSelectedEventEventHandler d);
        void remove_PointSelectedEvent(ITerrainSelectionEvents_PointSelectedEventEventHandler d);
        void add_BreaklineSelectedEvent(ITerrainSelectionEvents_BreaklineSelectedEventEventHandler d);
        void remove_BreaklineSelectedEvent(ITerrainSelectionEvents_BreaklineSelectedEventEventHandler d);
    }

    [ComVisible(false)]
    public interface IThumbWheelCtlEvents_Event
    {
        void add_OnValueChanged(IThumbWheelCtlEvents_OnValueChangedEventHandler d);
        void remove_OnValueChanged(IThumbWheelCtlEvents_OnValueChangedEventHandler d);
    }

    [ComVisible(false)]
    public interface _IApmEvents_Event
    {
        void add_BlockInitialized(_IApmEvents_BlockInitializedEventHandler d);
        void remove_BlockInitialized(_IApmEvents_BlockInitializedEventHandler d);
        void add_PointPlaced(_IApmEvents_PointPlacedEventHandler d);
        void remove_PointPlaced(_IApmEvents_PointPlacedEventHandler d);
        void add_PyramidFinished(_IApmEvents_PyramidFinishedEventHandler d);
        void remove_PyramidFinished(_IApmEvents_PyramidFinishedEventHandler d);
        void add_PercentageFinished(_IApmEvents_PercentageFinishedEventHandler d);
        void remove_PercentageFinished(_IApmEvents_PercentageFinishedEventHandler d);
        void add_ImageFinished(_IApmEvents_ImageFinishedEventHandler d);
        void remove_ImageFinished(_IApmEvents_ImageFinishedEventHandler d);
        void add_CheckCancel(_IApmEvents_CheckCancelEventHandler d);
        void remove_CheckCancel(_IApmEvents_CheckCancelEventHandler d);
    }

    [ComVisible(false)]
    public interface _IDvoLayerEvents_Event
    {
        void add_TransformChanged(_IDvoLayerEvents_TransformChangedEventHandler d);
        void remove_TransformChanged(_IDvoLayerEvents_TransformChangedEventHandler d);
    }

    [ComVisible(false)]
    public interface _IPentaviewCtlEvents_Event
    {
        void add_GroundCoordChanged(_IPentaviewCtlEvents_GroundCoordChangedEventHandler d);
        void remove_GroundCoordChanged(_IPentaviewCtlEvents_GroundCoordChangedEventHandler d);
        void add_OnLButtonDown(_IPentaviewCtlEvents_OnLButtonDownEventHandler d);
        void remove_OnLButtonDown(_IPentaviewCtlEvents_OnLButtonDownEventHandler d);
        void add_OnLButtonUp(_IPentaviewCtlEvents_OnLButtonUpEventHandler d);
        void remove_OnLButtonUp(_IPentaviewCtlEvents_OnLButtonUpEventHandler d);
        void add_OnMouseMove(_IPentaviewCtlEvents_OnMouseMoveEventHandler d);
        void remove_OnMouseMove(_IPentaviewCtlEvents_OnMouseMoveEventHandler d);
        void add_OnMouseWheel(_IPentaviewCtlEvents_OnMouseWheelEventHandler d);
        void remove_OnMouseWheel(_IPentaviewCtlEvents_OnMouseWheelEventHandler d);
        void add_OnRButtonDown(_IPentaviewCtlEvents_OnRButtonDownEventHandler d);
        void remove_OnRButtonDown(_IPentaviewCtlEvents_OnRButtonDownEventHandler d);
        void add_OnRButtonUp(_IPentaviewCtlEvents_OnRButtonUpEventHandler d);
        void remove_OnRButtonUp(_IPentaviewCtlEvents_OnRButtonUpEventHandler d);
        void add_OnLDblClk(_IPentaviewCtlEvents_OnLDblClkEventHandler d);
        void remove_OnLDblClk(_IPentaviewCtlEvents_OnLDblClkEventHandler d);
        void add_OnRDblClk(_IPentaviewCtlEvents_OnRDblClkEventHandler d);
        void remove_OnRDblClk(_IPentaviewCtlEvents_OnRDblClkEventHandler d);
        void add_OnMDblClk(_IPentaviewCtlEvents_OnMDblClkEventHandler d);
        void remove_OnMDblClk(_IPentaviewCtlEvents_OnMDblClkEventHandler d);
        void add_OnMButtonDown(_IPentaviewCtlEvents_OnMButtonDownEventHandler d);
        void remove_OnMButtonDown(_IPentaviewCtlEvents_OnMButtonDownEventHandler d);
        void add_OnMButtonUp(_IPentaviewCtlEvents_OnMButtonUpEventHandler d);
        void remove_OnMButtonUp(_IPentaviewCtlEvents_OnMButtonUpEventHandler d);
        void add_OnKeyUp(_IPentaviewCtlEvents_OnKeyUpEventHandler d);
        void remove_OnKeyUp(_IPentaviewCtlEvents_OnKeyUpEventHandler d);
        void add_OnKeyDown(_IPentaviewCtlEvents_OnKeyDownEventHandler d);
        void remove_OnKeyDown(_IPentaviewCtlEvents_OnKeyDownEventHandler d);
        void add_ViewScaleChanged(_IPentaviewCtlEvents_ViewScaleChangedEventHandler d);
        void remove_ViewScaleChanged(_IPentaviewCtlEvents_ViewScaleChangedEventHandler d);
        void add_OnMouseLeave(_IPentaviewCtlEvents_OnMouseLeaveEventHandler d);
        void remove_OnMouseLeave(_IPentaviewCtlEvents_OnMouseLeaveEventHandler d);
        void add_OnAutoToggleOn(_IPentaviewCtlEvents_OnAutoToggleOnEventHandler d);
        void remove_OnAutoToggleOn(_IPentaviewCtlEvents_OnAutoToggleOnEventHandler d);
        void add_OnAutoToggleOff(_IPentaviewCtlEvents_OnAutoToggleOffEventHandler d);
        void remove_OnAutoToggleOff(_IPentaviewCtlEvents_OnAutoToggleOffEventHandler d);
    }

    [ComVisible(false)]
    public delegate void IDeviceMouseEmulationEvents_OnDeviceButtonDownEventHandler(string a, string b, double c, double d, double e);

    [ComVisible(false)]
    public delegate void IDeviceMouseEmulationEvents_OnDeviceButtonUpEventHandler(string a, string b, double c, double d, double e);

    [ComVisible(false)]
    public delegate void IDeviceMouseEmulationEvents_OnDeviceMoveEventHandler(string a, string b, double c, double d, double e);

    [ComVisible(false)]
    public delegate void IDvoDisplayCtlEvents2_OnKeyUpEventHandler(int nKeyCode, int nFlags, DvoDisplayCtl ViewCtl);

    [ComVisible(false)]
    public delegate void IDvoDisplayCtlEvents2_OnLButtonDownEventHandler(int nFlags, int lParam, DvoDisplayCtl ViewCtl);

    [ComVisible(false)]
    public delegate void IDvoDisplayCtlEvents2_OnLButtonUpEventHandler(int nFlags, int lParam, DvoDisplayCtl ViewCtl);

    [ComVisible(false)]
    public delegate void IDvoDisplayCtlEvents2_OnLDblClkEventHandler(int nFlags, int lParam, DvoDisplayCtl ViewCtl);

    [ComVisible(false)]
    public delegate void IDvoDisplayCtlEvents2_OnMButtonDownEventHandler(int nFlags, int lParam, DvoDisplayCtl ViewCtl);

    [ComVisible(false)]
    public delegate void IDvoDisplayCtlEvents2_OnMButtonUpEventHandler(int nFlags, int lParam, DvoDisplayCtl ViewCtl);

    [ComVisible(false)]
    public delegate void IDvoDisplayCtlEvents2_OnMDblClkEventHandler(int nFlags, int lParam, DvoDisplayCtl ViewCtl);

    [ComVisible(false)]
    public delegate void IDvoDisplayCtlEvents2_OnMouseMoveEventHandler(int nFlags, int lParam, DvoDisplayCtl ViewCtl);

    [ComVisible(false)]
    public delegate void IDvoDisplayCtlEvents2_OnMouseWheelEventHandler(int nFlags, int zDelta, DvoDisplayCtl ViewCtl);

    [ComVisible(false)]
    public delegate void IDvoDisplayCtlEvents2_OnRButtonDownEventHandler(int nFlags, int lParam, DvoDisplayCtl ViewCtl);

    [ComVisible(false)]
    public delegate void IDvoDisplayCtlEvents2_OnRButtonUpEventHandler(int nFlags, int lParam, DvoDisplayCtl ViewCtl);

    [ComVisible(false)]
    public delegate void IDvoDisplayCtlEvents2_OnRDblClkEventHandler(int nFlags, int lParam, DvoDisplayCtl ViewCtl);

    [ComVisible(false)]
    public delegate void IDvoDisplayCtlEvents2_OnSizeChangedEventHandler(int cx, int cy, DvoDisplayCtl ViewCtl);

    [ComVisible(false)]
    public delegate void IERasterError_LogEventHandler(int Code, string Category, int Severity, int Flags, string User, string Text);

    [ComVisible(false)]
    public delegate void IERasterError_VerboseErrorEventHandler(string Category, int Code, int Severity, string Message);

    [ComVisible(false)]
    public delegate void IERasterStatus_UpdateTaskNameEventHandler(string taskName);

    [ComVisible(false)]
    public delegate void IERasterStatus_UpdateTaskStatusEventHandler(string status, double progress);

    [ComVisible(false)]
    public delegate void IGDOEditorEvents_FinishedEventHandler(IGDOEditor Pointer);

    [ComVisible(false)]
    public delegate void IGDOEditorEvents_PointAddedEventHandler(IGDOEditor Pointer, int nIndex);

    [ComVisible(false)]
    public delegate void IGDOEditorEvents_PointDeletedEventHandler(IGDOEditor Pointer, int nIndex);

    [ComVisible(false)]
    public delegate void IGDOEditorEvents_PointMovedEventHandler(IGDOEditor Pointer, int nIndex);

    [ComVisible(false)]
    public delegate void IGDOEditorEvents_SnapEventEventHandler(IGDOEditor Pointer, double dX, double dY, double dZ, out bool bSnapped, out double poX, out double poY, out double poZ);

    [ComVisible(false)]
    public delegate void ILGGMCommandManagerEvents_AfterCommandExecuteEventHandler(LGGMCommandManager commandManager, ILGGMCommand command);

    [ComVisible(false)]
    public delegate void ILGGMCommandManagerEvents_AfterCurrentToolChangeEventHandler(LGGMCommandManager commandManager, ILGGMTool tool);

    [ComVisible(false)]
    public delegate void ILGGMCommandManagerEvents_BeforeCommandExecuteEventHandler(LGGMCommandManager commandManager, ILGGMCommand command);

    [ComVisible(false)]
    public delegate void ILGGMCommandManagerEvents_BeforeCurrentToolChangeEventHandler(LGGMCommandManager commandManager, ILGGMTool tool);

    [ComVisible(false)]
    public delegate void ISysMouseTrapperEvents_activatedEventHandler(bool bActivated);

}
