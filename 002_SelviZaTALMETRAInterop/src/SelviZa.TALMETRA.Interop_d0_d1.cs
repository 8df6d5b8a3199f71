/*
 * Two sealed adapter classes implement event interfaces and forward each incoming call to a
 * delegate held in a matching public field, one field per interface method. Code in this assembly
 * creates a helper through the internal constructor and assigns the fields it wants handled. Every
 * field starts null, and a method whose field is null returns without doing anything. Arguments,
 * including the DvoDisplayCtl reference passed with the display events, reach the handler
 * unchanged and in the same order.
 */
using System;
using System.Runtime.InteropServices;
#pragma warning disable 1591

namespace SelviZa.TALMETRA.Interop
{
   /// <summary>
   /// ClassInterfaceType.None stops the runtime from generating a class interface, so COM clients
   /// reach this object only through IERasterError. FHidden marks the type as hidden in
   /// type-library browsers.
   /// </summary>
   [ClassInterface(ClassInterfaceType.None)]
   [TypeLibType(TypeLibTypeFlags.FHidden)]
   public sealed class IERasterError_SinkHelper : IERasterError
   {
      /// <summary>
      /// Only code in this assembly can create a sink. The assignments set the fields to their
      /// default values, so every event is dropped until a delegate is assigned.
      /// </summary>
      internal IERasterError_SinkHelper()
      {
         m_dwCookie = 0;
         m_VerboseErrorDelegate = null;
         m_TerseErrorDelegate = null;
         m_LogDelegate = null;
      }
      
      /// <summary>
      /// The four arguments go through in the same order. A multicast delegate runs each of its
      /// handlers in turn, and an exception from any handler propagates out of this method to its
      /// caller.
      /// </summary>
      public void VerboseError(string Category, int Code, int Severity, string Message)
      {
         if (m_VerboseErrorDelegate != null)
         {
            m_VerboseErrorDelegate(Category, Code, Severity, Message);
            return;
         }
      }
      
      /// <summary>
      /// The code is passed through as is, so TerseError(5) calls the handler with 5.
      /// </summary>
      public void TerseError(int Code)
      {
         if (m_TerseErrorDelegate != null)
         {
            m_TerseErrorDelegate(Code);
            return;
         }
      }
      
      /// <summary>
      /// Nothing here checks Severity, Flags or the strings, so a null User or Text reaches the
      /// handler as null.
      /// </summary>
      public void Log(int Code, string Category, int Severity, int Flags, string User, string Text)
      {
         if (m_LogDelegate != null)
         {
            m_LogDelegate(Code, Category, Severity, Flags, User, Text);
            return;
         }
      }
      
      /// <summary>
      /// These are plain public fields rather than events. Whoever holds the sink replaces a
      /// handler by assignment, which discards any delegate stored there before.
      /// </summary>
      public IERasterError_VerboseErrorEventHandler m_VerboseErrorDelegate;
      public IERasterError_TerseErrorEventHandler m_TerseErrorDelegate;
      public IERasterError_LogEventHandler m_LogDelegate;
      /// <summary>
      /// The constructor sets this to 0 and neither class reads it again. It holds a value for
      /// outside code to keep with the sink.
      /// </summary>
      public int m_dwCookie;
   }

   /// <summary>
   /// This class follows the same pattern as the one above, with seventeen methods, each paired
   /// with one delegate field.
   /// </summary>
   [ClassInterface(ClassInterfaceType.None)]
   [TypeLibType(TypeLibTypeFlags.FHidden)]
   public sealed class IDvoDisplayCtlEvents2_SinkHelper : IDvoDisplayCtlEvents2
   {
      /// <summary>
      /// All seventeen delegate fields start null, so a new sink drops every notification until its
      /// fields are assigned.
      /// </summary>
      internal IDvoDisplayCtlEvents2_SinkHelper()
      {
         m_dwCookie = 0;
         m_GroundCoordChangedDelegate = null;
         m_OnLButtonDownDelegate = null;
         m_OnLButtonUpDelegate = null;
         m_OnMouseMoveDelegate = null;
         m_OnMouseWheelDelegate = null;
         m_OnRButtonDownDelegate = null;
         m_OnRButtonUpDelegate = null;
         m_OnLDblClkDelegate = null;
         m_OnRDblClkDelegate = null;
         m_OnMDblClkDelegate = null;
         m_OnMButtonDownDelegate = null;
         m_OnMButtonUpDelegate = null;
         m_OnMouseLeaveDelegate = null;
         m_OnKeyUpDelegate = null;
         m_OnKeyDownDelegate = null;
         m_OnCaptureChangedDelegate = null;
         m_OnSizeChangedDelegate = null;
      }
      
      /// <summary>
      /// The three world coordinates pass through unrounded, so a call with (10.5, 20.0, 3.2, ctl)
      /// reaches the handler with exactly those values.
      /// </summary>
      public void GroundCoordChanged(double xWorld, double yWorld, double zWorld, DvoDisplayCtl ViewCtl)
      {
         if (m_GroundCoordChangedDelegate != null)
         {
            m_GroundCoordChangedDelegate(xWorld, yWorld, zWorld, ViewCtl);
            return;
         }
      }
      
      /// <summary>
      /// nFlags and lParam are forwarded as raw ints. This class does not unpack them, so any
      /// decoding is left to the handler.
      /// </summary>
      public void OnLButtonDown(int nFlags, int lParam, DvoDisplayCtl ViewCtl)
      {
         if (m_OnLButtonDownDelegate != null)
         {
            m_OnLButtonDownDelegate(nFlags, lParam, ViewCtl);
            return;
         }
      }
      
      public void OnLButtonUp(int nFlags, int lParam, DvoDisplayCtl ViewCtl)
      {
         if (m_OnLButtonUpDelegate != null)
         {
            m_OnLButtonUpDelegate(nFlags, lParam, ViewCtl);
            return;
         }
      }
      
      public void OnMouseMove(int nFlags, int lParam, DvoDisplayCtl ViewCtl)
      {
         if (m_OnMouseMoveDelegate != null)
         {
            m_OnMouseMoveDelegate(nFlags, lParam, ViewCtl);
            return;
         }
      }
      
      /// <summary>
      /// zDelta keeps its sign, so a negative value reaches the handler as negative.
      /// </summary>
      public void OnMouseWheel(int nFlags, int zDelta, DvoDisplayCtl ViewCtl)
      {
         if (m_OnMouseWheelDelegate != null)
         {
            m_OnMouseWheelDelegate(nFlags, zDelta, ViewCtl);
            return;
         }
      }
      
      public void OnRButtonDown(int nFlags, int lParam, DvoDisplayCtl ViewCtl)
      {
         if (m_OnRButtonDownDelegate != null)
         {
            m_OnRButtonDownDelegate(nFlags, lParam, ViewCtl);
            return;
         }
      }
      
      public void OnRButtonUp(int nFlags, int lParam, DvoDisplayCtl ViewCtl)
      {
         if (m_OnRButtonUpDelegate != null)
         {
            m_OnRButtonUpDelegate(nFlags, lParam, ViewCtl);
            return;
         }
      }
      
      public void OnLDblClk(int nFlags, int lParam, DvoDisplayCtl ViewCtl)
      {
         if (m_OnLDblClkDelegate != null)
         {
            m_OnLDblClkDelegate(nFlags, lParam, ViewCtl);
            return;
         }
      }
      
      public void OnRDblClk(int nFlags, int lParam, DvoDisplayCtl ViewCtl)
      {
         if (m_OnRDblClkDelegate != null)
         {
            m_OnRDblClkDelegate(nFlags, lParam, ViewCtl);
            return;
         }
      }
      
      public void OnMDblClk(int nFlags, int lParam, DvoDisplayCtl ViewCtl)
      {
         if (m_OnMDblClkDelegate != null)
         {
            m_OnMDblClkDelegate(nFlags, lParam, ViewCtl);
            return;
         }
      }
      
      public void OnMButtonDown(int nFlags, int lParam, DvoDisplayCtl ViewCtl)
      {
         if (m_OnMButtonDownDelegate != null)
         {
            m_OnMButtonDownDelegate(nFlags, lParam, ViewCtl);
            return;
         }
      }
      
      public void OnMButtonUp(int nFlags, int lParam, DvoDisplayCtl ViewCtl)
      {
         if (m_OnMButtonUpDelegate != null)
         {
            m_OnMButtonUpDelegate(nFlags, lParam, ViewCtl);
            return;
         }
      }
      
      /// <summary>
      /// This method passes only the control, as OnCaptureChanged does, so these handlers get no
      /// position or flag values.
      /// </summary>
      public void OnMouseLeave(DvoDisplayCtl ViewCtl)
      {
         if (m_OnMouseLeaveDelegate != null)
         {
            m_OnMouseLeaveDelegate(ViewCtl);
            return;
         }
      }
      
      /// <summary>
      /// Here the key code comes first and the flags second, the reverse of the button methods,
      /// where nFlags leads.
      /// </summary>
      public void OnKeyUp(int nKeyCode, int nFlags, DvoDisplayCtl ViewCtl)
      {
         if (m_OnKeyUpDelegate != null)
         {
            m_OnKeyUpDelegate(nKeyCode, nFlags, ViewCtl);
            return;
         }
      }
      
      public void OnKeyDown(int nKeyCode, int nFlags, DvoDisplayCtl ViewCtl)
      {
         if (m_OnKeyDownDelegate != null)
         {
            m_OnKeyDownDelegate(nKeyCode, nFlags, ViewCtl);
            return;
         }
      }
      
      public void OnCaptureChanged(DvoDisplayCtl ViewCtl)
      {
         if (m_OnCaptureChangedDelegate != null)
         {
            m_OnCaptureChangedDelegate(ViewCtl);
            return;
         }
      }
      
      /// <summary>
      /// cx and cy are forwarded as given, and nothing rejects zero or negative sizes.
      /// </summary>
      public void OnSizeChanged(int cx, int cy, DvoDisplayCtl ViewCtl)
      {
         if (m_OnSizeChangedDelegate != null)
         {
            m_OnSizeChangedDelegate(cx, cy, ViewCtl);
            return;
         }
      }
      
      /// <summary>
      /// Each field pairs with the method of the same name above. Assigning null to a field makes
      /// that notification do nothing again.
      /// </summary>
      public IDvoDisplayCtlEvents2_GroundCoordChangedEventHandler m_GroundCoordChangedDelegate;
      public IDvoDisplayCtlEvents2_OnLButtonDownEventHandler m_OnLButtonDownDelegate;
      public IDvoDisplayCtlEvents2_OnLButtonUpEventHandler m_OnLButtonUpDelegate;
      public IDvoDisplayCtlEvents2_OnMouseMoveEventHandler m_OnMouseMoveDelegate;
      public IDvoDisplayCtlEvents2_OnMouseWheelEventHandler m_OnMouseWheelDelegate;
      public IDvoDisplayCtlEvents2_OnRButtonDownEventHandler m_OnRButtonDownDelegate;
      public IDvoDisplayCtlEvents2_OnRButtonUpEventHandler m_OnRButtonUpDelegate;
      public IDvoDisplayCtlEvents2_OnLDblClkEventHandler m_OnLDblClkDelegate;
      public IDvoDisplayCtlEvents2_OnRDblClkEventHandler m_OnRDblClkDelegate;
      public IDvoDisplayCtlEvents2_OnMDblClkEventHandler m_OnMDblClkDelegate;
      public IDvoDisplayCtlEvents2_OnMButtonDownEventHandler m_OnMButtonDownDelegate;
      public IDvoDisplayCtlEvents2_OnMButtonUpEventHandler m_OnMButtonUpDelegate;
      public IDvoDisplayCtlEvents2_OnMouseLeaveEventHandler m_OnMouseLeaveDelegate;
      public IDvoDisplayCtlEvents2_OnKeyUpEventHandler m_OnKeyUpDelegate;
      public IDvoDisplayCtlEvents2_OnKeyDownEventHandler m_OnKeyDownDelegate;
      public IDvoDisplayCtlEvents2_OnCaptureChangedEventHandler m_OnCaptureChangedDelegate;
      public IDvoDisplayCtlEvents2_OnSizeChangedEventHandler m_OnSizeChangedDelegate;
      public int m_dwCookie;
   }
}

#pragma warning restore 1591
