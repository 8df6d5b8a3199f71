/*
 * Turns callbacks from COM event interfaces into .NET delegate calls. Each sealed sink class
 * implements one event interface. When the event source calls one of its methods, the method
 * passes its arguments unchanged to the matching public delegate field, and does nothing if that
 * field is null. Code in the same assembly creates a sink through its internal constructor, then
 * assigns the delegate fields and the cookie field directly.
 */
namespace SelviZa.TALMETRA.Interop
{
  using System.Runtime.InteropServices;
  
  
  /// <summary>
  /// FHidden hides the type in type-library browsers. ClassInterfaceType.None means COM sees only
  /// the implemented event interface, not a generated class interface.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ClassInterface(ClassInterfaceType.None)]
  public sealed class ITerrainSelectionEvents_SinkHelper : ITerrainSelectionEvents
  {
    
    /// <summary>
    /// Public so the creating code can store the connection cookie here; these classes only set it
    /// to zero in the constructor.
    /// </summary>
    public int m_dwCookie;
    public ITerrainSelectionEvents_PointSelectedEventEventHandler m_PointSelectedEventDelegate;
    
    public ITerrainSelectionEvents_BreaklineSelectedEventEventHandler m_BreaklineSelectedEventDelegate;

    /// <summary>
    /// Internal, so only this assembly can create sinks. All fields start unset, and both events do
    /// nothing until a delegate is assigned.
    /// </summary>
    internal ITerrainSelectionEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_PointSelectedEventDelegate = null;
      m_BreaklineSelectedEventDelegate = null;
    }

    public void PointSelectedEvent(int dPID, double dX, double dY, double dZ, bool bSelected)
    {
      // The null check lets a sink receive events it has no handler for without throwing a
      // NullReferenceException.
      if (m_PointSelectedEventDelegate != null)
      {
        m_PointSelectedEventDelegate(dPID, dX, dY, dZ, bSelected);
      }
    }

    public void BreaklineSelectedEvent(int dPID, double dX, double dY, double dZ, Mbr2D MBR, bool bSelected)
    {
      if (m_BreaklineSelectedEventDelegate != null)
      {
        m_BreaklineSelectedEventDelegate(dPID, dX, dY, dZ, MBR, bSelected);
      }
    }
  }
  
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ClassInterface(ClassInterfaceType.None)]
  public sealed class ISysMouseTrapperEvents_SinkHelper : ISysMouseTrapperEvents
  {
    
    public int m_dwCookie;
    public ISysMouseTrapperEvents_activatedEventHandler m_activatedDelegate;

    internal ISysMouseTrapperEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_activatedDelegate = null;
    }
    
    public void activated(bool bActivated)
    {
      if (m_activatedDelegate != null)
      {
        m_activatedDelegate(bActivated);
      }
    }
  }
}
namespace SelviZa.TALMETRA.Interop
{
  using System.Runtime.InteropServices;
  
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class ILGGMPointMovedEvent_SinkHelper : ILGGMPointMovedEvent
  {
    
    public int m_dwCookie;
    public ILGGMPointMovedEvent_PointMovedEventEventHandler m_PointMovedEventDelegate;

    internal ILGGMPointMovedEvent_SinkHelper()
    {
      m_dwCookie = 0;
      m_PointMovedEventDelegate = null;
    }

    /// <summary>
    /// Unlike the terrain point event, this one carries no point ID, only the coordinates and the
    /// selection flag.
    /// </summary>
    public void PointMovedEvent(double dX, double dY, double dZ, bool bSelected)
    {
      if (m_PointMovedEventDelegate != null)
      {
        m_PointMovedEventDelegate(dX, dY, dZ, bSelected);
      }
    }
  }
}
namespace SelviZa.TALMETRA.Interop
{
  using System.Runtime.InteropServices;
  
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class IGDOEditorEvents_SinkHelper : IGDOEditorEvents
  {
    
    public int m_dwCookie;
    public IGDOEditorEvents_PointAddedEventHandler m_PointAddedDelegate;
    
    public IGDOEditorEvents_PointDeletedEventHandler m_PointDeletedDelegate;
    
    public IGDOEditorEvents_PointMovedEventHandler m_PointMovedDelegate;
    
    public IGDOEditorEvents_SnapEventEventHandler m_SnapEventDelegate;
    
    public IGDOEditorEvents_FinishedEventHandler m_FinishedDelegate;

    internal IGDOEditorEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_PointAddedDelegate = null;
      m_PointDeletedDelegate = null;
      m_PointMovedDelegate = null;
      m_SnapEventDelegate = null;
      m_FinishedDelegate = null;
    }
    
    public void PointAdded(IGDOEditor Pointer, int nIndex)
    {
      if (m_PointAddedDelegate != null)
      {
        m_PointAddedDelegate(Pointer, nIndex);
      }
    }

    public void PointDeleted(IGDOEditor Pointer, int nIndex)
    {
      if (m_PointDeletedDelegate != null)
      {
        m_PointDeletedDelegate(Pointer, nIndex);
      }
    }

    public void PointMoved(IGDOEditor Pointer, int nIndex)
    {
      if (m_PointMovedDelegate != null)
      {
        m_PointMovedDelegate(Pointer, nIndex);
      }
    }

    /// <summary>
    /// The ref parameters let the handler report a snap result back to the event source. If no
    /// delegate is set, they keep the values the source passed in. If one is set, C# out semantics
    /// force it to assign all four, so the source's incoming bSnapped, poX, poY and poZ are
    /// overwritten and never seen by the handler.
    /// </summary>
    public void SnapEvent(IGDOEditor Pointer, double dX, double dY, double dZ, ref bool bSnapped, ref double poX, ref double poY, ref double poZ)
    {
      if (m_SnapEventDelegate != null)
      {
        m_SnapEventDelegate(Pointer, dX, dY, dZ, out bSnapped, out poX, out poY, out poZ);
      }
    }

    public void Finished(IGDOEditor Pointer)
    {
      if (m_FinishedDelegate != null)
      {
        m_FinishedDelegate(Pointer);
      }
    }
  }
  
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  [ClassInterface(ClassInterfaceType.None)]
  public sealed class IDockableWinCtlEvents_SinkHelper : IDockableWinCtlEvents
  {
    
    public int m_dwCookie;
    public IDockableWinCtlEvents_OnDragEventHandler m_OnDragDelegate;
    
    public IDockableWinCtlEvents_OnDropEventHandler m_OnDropDelegate;

    internal IDockableWinCtlEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_OnDragDelegate = null;
      m_OnDropDelegate = null;
    }

    /// <summary>
    /// screenX and screenY are forwarded as given, together with the DockableWinCtl that raised the
    /// drag; OnDrop below works the same way.
    /// </summary>
    public void OnDrag(DockableWinCtl sender, int screenX, int screenY)
    {
      if (m_OnDragDelegate != null)
      {
        m_OnDragDelegate(sender, screenX, screenY);
      }
    }

    public void OnDrop(DockableWinCtl sender, int screenX, int screenY)
    {
      if (m_OnDropDelegate != null)
      {
        m_OnDropDelegate(sender, screenX, screenY);
      }
    }
  }
}
